// Stand-in for the Unity engine's value types and maths (Vector2, Vector3, Vector4, Color,
// Quaternion, Bounds, Mathf, Random): only what the game's scripts use.
using System;
using System.Globalization;

namespace UnityEngine {

	static class Format {
		internal static string F(float v) => v.ToString("0.###", CultureInfo.InvariantCulture);
	}

	public record struct Vector2(float x, float y) {
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
		public static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		public override string ToString() => $"({Format.F(x)}, {Format.F(y)})";
	}

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public override string ToString() => $"({Format.F(x)}, {Format.F(y)}, {Format.F(z)})";
	}

	public record struct Vector4(float x, float y, float z, float w);

	public record struct Color(float r, float g, float b, float a) {
		public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
		public override string ToString() => $"({Format.F(r)}, {Format.F(g)}, {Format.F(b)}, {Format.F(a)})";
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public struct Bounds {
		public Vector3 extents;

		/// <summary>
		/// The center argument is ignored and only half the size is kept; Unity's Bounds keeps the
		/// center as well.
		/// </summary>
		public Bounds(Vector3 center, Vector3 size) => extents = size / 2f;
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random {
		/// <summary>
		/// Seeded with 0, so every run draws the same sequence; Unity seeds its Random differently
		/// at each start.
		/// </summary>
		static System.Random random = new System.Random(0);

		internal static void Reset() => random = new System.Random(0);

		// The maximum is left out.
		public static int Range(int min, int max) => min >= max ? min : random.Next(min, max);

		// Both ends can be drawn; min may be above max.
		public static float Range(float min, float max) => min + (max - min) * (random.Next(0, 1000001) / 1000000f);
	}
}
