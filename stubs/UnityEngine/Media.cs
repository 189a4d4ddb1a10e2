// Stand-in for the Unity engine's rendering and sound, which are not rebuilt: renderers, sprites,
// textures and clips are plain holders with names; the camera and screen hold their sizes; a sound
// played prints `sound <clip> (<object>)` on standard output while its source is enabled.
using System;

namespace UnityEngine {

	public class Sprite : Object {
		public Sprite(string name) => this.name = name;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public bool enabled { get; set; } = true;
	}

	public class Camera : Behaviour {
		public float orthographicSize { get; set; } = 5f;
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public class AudioClip : Object {
		public AudioClip(string name) => this.name = name;
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip) {
			if (enabled) Console.WriteLine($"sound {clip?.name} ({name})");
		}
	}

	public class Texture2D : Object {
		public int width { get; }
		public int height { get; }

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class Shader : Object {
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object {
		public Material(Shader shader) => name = shader.name;
	}

	public class AnimationCurve {
	}
}
