// Stand-in for the Everyplay replay service: it keeps the recording state and prints what the
// player would see as `replay: ...` lines on standard output.
using System;

public static class Everyplay {
	static bool recording, recorded;

	public static bool IsRecording() => recording;

	public static void StartRecording() {
		if (!recording) Console.WriteLine("replay: recording");
		recording = true;
	}

	public static void StopRecording() {
		if (recording) Console.WriteLine("replay: recording stopped");
		recorded |= recording;
		recording = false;
	}

	public static void PlayLastRecording() => Console.WriteLine(recorded ? "replay: playing the last recording" : "replay: nothing recorded yet");

	public static void Show() => Console.WriteLine("replay: panel shown");
}
