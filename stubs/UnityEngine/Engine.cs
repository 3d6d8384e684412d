// Stand-in for the game engine's services (UnityEngine): Time, Input, Application, PlayerPrefs,
// Debug and their enums. The host sets Input between frames; PlayerPrefs lives in a plain text
// file, one key=value a line, named by the environment variable PLAYERPREFS_FILE.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static bool multiTouchEnabled = true;
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		// Set by the host for the next frame: a key going down, the first mouse button.
		public static KeyCode keyDown;
		public static bool mouseHeld, mouseDown, mouseUp;

		public static int touchCount { get { return touches.Length; } }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}

	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The scene loads at the end of the frame, as in the engine.
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void LoadLevel(int index) { LoadLevel(Host.Scenes[index]); }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void Quit() {
			Debug.Log("Application.Quit");
			Host.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;
		static string loadedFrom;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, int> Prefs {
			get {
				if (prefs == null || loadedFrom != FilePath) {
					loadedFrom = FilePath;
					prefs = new Dictionary<string, int>();
					if (File.Exists(loadedFrom))
						foreach (string line in File.ReadAllLines(loadedFrom)) {
							int eq = line.LastIndexOf('=');
							if (eq > 0) prefs[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
						}
				}
				return prefs;
			}
		}

		static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> p in prefs) lines.Add(p.Key + "=" + p.Value);
			File.WriteAllLines(loadedFrom, lines);
		}

		public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
		public static int GetInt(string key) { int v; return Prefs.TryGetValue(key, out v) ? v : 0; }
		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}
}
