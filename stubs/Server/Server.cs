// Stand-in for the game's server (arabaoyunu/import.php: openGame, saveName, getBoard, getUsers)
// and for the two ad servers (ads/tennis2.php, the ad unit id; export.php, a cross-promotion ad
// and its images), answering what the scripts send with what they read. It listens on 127.0.0.1
// only and keeps everything in memory: devices by hash, and users, seven made-up ones at first.
using System.Net;
using System.Text;
using System.Text.Json;

public class GameServer {
	// A blank 1x1 PNG: the placeholder for the ad's images.
	static readonly byte[] Blank = Convert.FromBase64String(
		"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/x8AAwMCAO+ip1sAAAAASUVORK5CYII=");

	readonly HttpListener listener = new HttpListener();
	readonly HashSet<string> devices = new HashSet<string>();
	readonly Dictionary<string, int> userOfDevice = new Dictionary<string, int>();
	readonly List<(int id, string name, int score)> users = new List<(int, string, int)> {
		(1, "Kaptan", 420), (2, "Roketci", 385), (3, "Duvar", 350), (4, "Sekerim", 310),
		(5, "Firtina", 275), (6, "Kedi", 240), (7, "Yavas", 90),
	};

	public int Port { get; }

	public GameServer(int port) {
		Port = port;
		listener.Prefixes.Add($"http://127.0.0.1:{port}/");
	}

	public static void Main(string[] args) {
		var server = new GameServer(args.Length > 0 ? int.Parse(args[0]) : 8080);
		server.Start();
		Console.WriteLine($"server on 127.0.0.1:{server.Port}");
		Thread.Sleep(Timeout.Infinite);
	}

	public void Start() {
		listener.Start();
		new Thread(() => {
			while (listener.IsListening) {
				try {
					Answer(listener.GetContext());
				}
				catch (HttpListenerException) {
				}
				catch (ObjectDisposedException) {
				}
			}
		}) { IsBackground = true }.Start();
	}

	public void Stop() => listener.Close();

	void Answer(HttpListenerContext context) {
		var q = context.Request.QueryString;
		var path = context.Request.Url.AbsolutePath;
		var keys = q.AllKeys.Concat(q.GetValues(null) ?? new string[0]).ToHashSet();
		byte[] body;
		lock (users) {
			if (path.EndsWith(".png")) body = Blank;
			else if (path == "/ads/tennis2.php") body = Json(new[] { "ca-app-pub-1111111111111111/2222222222" });
			else if (path == "/export.php") body = Json(new Dictionary<string, string> {
				{ "status", "1" }, { "name", "Dunk Street" }, { "store", "com.example.dunkstreet" },
				{ "portrait", $"http://127.0.0.1:{Port}/ads/portrait.png" },
				{ "landscape", $"http://127.0.0.1:{Port}/ads/landscape.png" },
			});
			else if (path == "/arabaoyunu/import.php") body = Json(Import(keys, q));
			else {
				context.Response.StatusCode = 404;
				body = new byte[0];
			}
		}
		context.Response.OutputStream.Write(body);
		context.Response.Close();
	}

	object Import(HashSet<string> keys, System.Collections.Specialized.NameValueCollection q) {
		var hash = q["hash"] ?? "";
		if (keys.Contains("openGame")) {
			if (hash == "") return new { status = 0 };
			devices.Add(hash);
			return new { status = 1 };
		}
		if (keys.Contains("saveName")) {
			var name = (q["username"] ?? "").Trim();
			if (name == "" || !devices.Contains(hash) || users.Any(u => u.name == name)) return new { status = 0 };
			int id = users.Max(u => u.id) + 1;
			users.Add((id, name, 0));
			userOfDevice[hash] = id;
			return new { status = 1, user_id = id };
		}
		if (keys.Contains("getBoard")) {
			int page = int.TryParse(q["page"], out var p) && p > 0 ? p : 1;
			return new { status = 1, users = users.OrderByDescending(u => u.score).Skip((page - 1) * 7).Take(7)
				.Select(u => new object[] { u.id, u.name, u.score }) };
		}
		if (keys.Contains("getUsers")) {
			userOfDevice.TryGetValue(hash, out var caller);
			return new { status = 1, users = users.Where(u => u.id != caller).Select(u => new object[] { u.id, u.name }) };
		}
		return new { status = 0 };
	}

	static byte[] Json(object value) => Encoding.UTF8.GetBytes(JsonSerializer.Serialize(value));
}
