// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the game's scripts call. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Only the name is returned; Unity's Object.ToString adds the type in parentheses after the
	/// name.
	/// </summary>
	public class Object {
		string objectName;
		internal bool destroyed, kept;

		public virtual string name { get => objectName; set => objectName = value; }
		internal virtual bool Destroyed => destroyed;

		// An object tests true while it exists, as in `if (GameObject.Find("Everyplay"))`.
		public static implicit operator bool(Object o) => o is not null && !o.Destroyed;

		public static void DontDestroyOnLoad(Object target) {
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}

		public override string ToString() => name;
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		// Newest first, so that a level built again is found before what DontDestroyOnLoad kept.
		static GameObject Last(Func<GameObject, bool> match) =>
			Enumerable.Reverse(Engine.objects).FirstOrDefault(o => !o.destroyed && o.activeInHierarchy && match(o));

		/// <summary>
		/// The name is compared whole, so a name containing '/' matches only an object named
		/// exactly that; Unity's GameObject.Find reads such a name as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Last(o => o.name == name);
		public static GameObject FindWithTag(string tag) => Last(o => o.tag == tag);

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new() {
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		// As in Unity, a destroyed object's parts can no longer be reached.
		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

		public T[] GetComponents<T>() => destroyed
			? throw new MissingReferenceException($"The object of type 'GameObject' has been destroyed but you are still trying to access it ({name}).")
			: components.OfType<T>().ToArray();

		public T GetComponentInParent<T>() {
			for (var t = transform; t != null; t = t.parent) {
				var c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default;
		}
	}

	public class MissingReferenceException : Exception {
		public MissingReferenceException(string message) : base(message) {
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool Destroyed => gameObject.destroyed;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() => gameObject.GetComponents<T>();
		public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, null);

		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

		// Called by name, the method runs; what it returns, when an IEnumerator, is the coroutine.
		public Coroutine StartCoroutine(string methodName, object value) {
			var method = Engine.Method(GetType(), methodName);
			var result = Engine.Invoke(this, method, value);
			return result is IEnumerator routine ? Engine.StartRoutine(this, routine, methodName) : null;
		}

		public void StopCoroutine(string methodName) => Engine.StopRoutines(this, methodName);

		public static void print(object message) => Debug.Log(message);
	}

	public sealed class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localAngles;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position {
			// Only the parent's position is added; Unity's Transform also applies the parent's
			// rotation and scale, so the two differ under a rotated or scaled parent.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Vector3 localEulerAngles { get => localAngles; set => localAngles = Wrap(value); }

		public Vector3 eulerAngles {
			get => parent == null ? localAngles : Wrap(parent.eulerAngles + localAngles);
			set => localEulerAngles = parent == null ? value : value - parent.eulerAngles;
		}

		public Quaternion rotation => new Quaternion { eulerAngles = eulerAngles };

		public Vector3 up {
			get {
				double z = eulerAngles.z * Math.PI / 180.0;
				return new Vector3((float)-Math.Sin(z), (float)Math.Cos(z), 0f);
			}
		}

		static float Wrap(float a) => ((a % 360f) + 360f) % 360f;
		static Vector3 Wrap(Vector3 v) => new Vector3(Wrap(v.x), Wrap(v.y), Wrap(v.z));

		public Transform Find(string path) {
			var t = this;
			foreach (var part in path.Split('/')) {
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public Transform FindChild(string path) => Find(path);
		public Transform GetChild(int index) => children[index];
	}
}
