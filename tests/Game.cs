// The harness: each test starts the engine's world afresh with PlayerPrefs in a file of its own,
// builds level 0 as the start does, and drives it with the start's own commands.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game : IDisposable {
	static GameServer server;
	readonly TextWriter console = Console.Out;
	readonly StringWriter screen = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	// The server stand-in, started once on a free port.
	protected static string Server {
		get {
			if (server == null) {
				server = new GameServer(FreePort());
				server.Start();
			}
			return "127.0.0.1:" + server.Port;
		}
	}

	protected static int FreePort() {
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	protected Game(string wwwServer = null) {
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
		Environment.SetEnvironmentVariable("WWW_SERVER", wwwServer);
		Console.SetOut(screen);
		Launch();
	}

	// A new run of the game: the world afresh, PlayerPrefs read again from the same file.
	protected void Launch() {
		Engine.Reset();
		Engine.RegisterLevel(0, Level0.Build);
		Engine.LoadLevel(0);
		Engine.Frame();
	}

	public void Dispose() {
		Console.SetOut(console);
		File.Delete(prefs);
	}

	protected static void Do(params string[] commands) {
		foreach (var c in commands) Program.Command(c);
	}

	protected static T Get<T>(string path) => Program.Find(path).GetComponent<T>();
	protected static MainScript Main => Get<MainScript>("MainObj");
	protected static string Text(string path) => Get<UILabel>(path).text;
	protected static Vector3 Position(string path) => Program.Find(path).transform.position;
	protected static Vector2 Velocity(string path) => Get<Rigidbody2D>(path).velocity;
	protected static float LegMotor(string player) => Get<HingeJoint2D>(player + "/RightLeg").motor.motorSpeed;

	protected static float Alpha(string path) {
		var widget = Get<UIWidget>(path);
		return widget != null ? widget.alpha : Get<TweenAlpha>(path).value;
	}

	// What a player saw and heard since the last call.
	protected string Seen() {
		var s = screen.ToString();
		screen.GetStringBuilder().Clear();
		return s;
	}

	protected static void OnePlayerMatch() => Do("wait 0.2", "click MainMenuButtonsPanel onePlayerStart", "wait 2");

	protected static void Goal(string trigger = "blueGoalTrigger") => Do($"enter Top {trigger}", $"enter Top {trigger}", "wait 8");
}
