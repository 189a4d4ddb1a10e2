// Stand-in for the Unity engine's runtime services: Time, Input, PlayerPrefs (a plain text file,
// path from UNITY_PLAYERPREFS, else in the home folder), Debug (standard error, the player's log),
// Application, the yield instructions, and WWW, which sends every request to the host:port that
// WWW_SERVER names on this machine (keeping the URL's path and query) and is offline without it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1f;
	}

	public enum KeyCode { Space, Escape, R, KeypadPlus, RightArrow }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) => Engine.pressed.Contains(key);
		public static bool GetKeyUp(KeyCode key) => Engine.released.Contains(key);
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> values;

		static string Path => Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") is string p && p != ""
			? p : System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".unity_playerprefs");

		internal static void Reload() => values = null;

		// One line a key: i or s, the key, the value, split by tabs.
		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object>();
					if (File.Exists(Path)) {
						foreach (var parts in File.ReadAllLines(Path).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3)) {
							values[parts[1]] = parts[0] == "i" ? int.Parse(parts[2]) : parts[2];
						}
					}
				}
				return values;
			}
		}

		static void Set(string key, object value) {
			Values[key] = value;
			Save();
		}

		static void Save() => File.WriteAllLines(Path, Values.Select(kv => (kv.Value is int ? "i\t" : "s\t") + kv.Key + "\t" + kv.Value));

		public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);

		public static void DeleteAll() {
			Values.Clear();
			Save();
		}
	}

	public static class Debug {
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application {
		public static bool hasQuit;

		public static NetworkReachability internetReachability =>
			WWW.Server == null ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void Quit() {
			hasQuit = true;
			Console.WriteLine("application quit");
		}

		public static void OpenURL(string url) => Console.WriteLine("open " + url);
		public static void LoadLevel(int index) => Engine.LoadLevel(index);
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class WaitForEndOfFrame {
	}

	public class WWW {
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		readonly byte[] bytes = new byte[0];
		readonly string file;

		public string text { get; } = "";
		public string error { get; }

		internal static string Server => Environment.GetEnvironmentVariable("WWW_SERVER") is string s && s != "" ? s : null;

		// The request is sent at once and answered before the constructor returns.
		public WWW(string url) {
			if (Server == null) {
				error = "Cannot resolve destination host";
				return;
			}
			try {
				var uri = new Uri(url);
				file = System.IO.Path.GetFileName(uri.AbsolutePath);
				using var answer = client.GetAsync("http://" + Server + uri.PathAndQuery).Result;
				bytes = answer.Content.ReadAsByteArrayAsync().Result;
				text = Encoding.UTF8.GetString(bytes);
				if (!answer.IsSuccessStatusCode) error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
			}
			catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}

		// A PNG's size is read from its header.
		public Texture2D texture => bytes.Length >= 24
			? new Texture2D(Big(16), Big(20)) { name = file }
			: new Texture2D(8, 8) { name = "?" };

		int Big(int at) => bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];

		public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
	}
}
