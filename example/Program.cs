// The start: does the host's part of Unity. It builds level 0, runs its first frame, then reads
// commands from standard input, one a line, and runs one frame after each (see README.md).
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	public static void Main() {
		Engine.RegisterLevel(0, Level0.Build);
		Engine.LoadLevel(0);
		Engine.Frame();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			try {
				Command(line.Trim());
			}
			catch (Exception e) {
				Console.WriteLine("? " + e.Message);
			}
		}
	}

	// A name, or a path from a named object down its children: "Puppet/Head".
	public static GameObject Find(string path) {
		var parts = path.Split('/', 2);
		var go = GameObject.Find(parts[0]);
		if (go != null && parts.Length == 2) go = go.transform.Find(parts[1])?.gameObject;
		return go ?? throw new ArgumentException("no object " + path);
	}

	public static void Command(string line) {
		var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string Arg(int i) => words.Length > i ? words[i] : throw new ArgumentException("usage: see README.md");
		switch (words[0]) {
			case "click": Click(Find(Arg(1)), Arg(2)); break;
			case "type": Find(Arg(1)).GetComponent<UILabel>().text = words.Length > 2 ? words[2] : ""; break;
			case "key":
				Engine.Press(Key(Arg(1)));
				Engine.Frame();
				Engine.Release(Key(Arg(1)));
				break;
			case "hold": Engine.Press(Key(Arg(1))); break;
			case "release": Engine.Release(Key(Arg(1))); break;
			case "hit": Engine.Collide(Find(Arg(1)), Find(Arg(2)), true); break;
			case "unhit": Engine.Collide(Find(Arg(1)), Find(Arg(2)), false); break;
			case "enter": Engine.Trigger(Find(Arg(1)), Find(Arg(2)), "OnTriggerEnter2D"); break;
			case "stay": Engine.Trigger(Find(Arg(1)), Find(Arg(2)), "OnTriggerStay2D"); break;
			case "leave": Engine.Trigger(Find(Arg(1)), Find(Arg(2)), "OnTriggerExit2D"); break;
			case "wait": Engine.Run(float.Parse(Arg(1), CultureInfo.InvariantCulture)); return;
			case "look": Look(Find(Arg(1))); return;
			default: throw new ArgumentException("unknown command " + words[0]);
		}
		Engine.Frame();
	}

	static KeyCode Key(string name) => Enum.Parse<KeyCode>(name, true);

	// A UI button's On Click: the public method of that name on the object's component that has it.
	public static void Click(GameObject go, string method) {
		var target = go.GetComponents<MonoBehaviour>().Select(c => (c, m: c.GetType().GetMethod(method, Type.EmptyTypes)))
			.FirstOrDefault(x => x.m != null && x.m.IsPublic);
		if (target.m == null) throw new ArgumentException($"no public {method} on {go.name}");
		Engine.Invoke(target.c, target.m, null);
	}

	static void Look(GameObject go) {
		var t = go.transform;
		Console.WriteLine($"{go.name}: {(go.activeInHierarchy ? "active" : "inactive")}, position {t.position}, angles {t.eulerAngles}");
		foreach (var c in go.GetComponents<Component>().Where(c => !(c is Transform))) {
			Console.WriteLine("  " + c.GetType().Name);
			var type = c.GetType();
			bool script = type.Assembly != typeof(Component).Assembly;
			for (; type != typeof(Component) && type != typeof(MonoBehaviour) && type != typeof(object); type = type.BaseType) {
				var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
				var members = type.GetFields(flags).Select(f => (f.Name, v: f.GetValue(c)));
				if (!script) members = members.Concat(type.GetProperties(flags).Select(p => (p.Name, v: p.GetValue(c))));
				foreach (var (name, v) in members) Console.WriteLine($"    {name} {Show(v)}");
				if (script) break;
			}
		}
	}

	static string Show(object v) => v switch {
		null => "null",
		string s => "\"" + s + "\"",
		float f => f.ToString("0.###", CultureInfo.InvariantCulture),
		UnityEngine.Object o => o.name,
		IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]",
		_ => v.ToString(),
	};
}
