// Starts the game as the example does, on a fresh save, and drives it with the example's commands.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Jogo
{
	static StringWriter output;

	// A first launch: no save, nothing of an earlier run left in the game's statics.
	public static void Start() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "jogo-prefs.txt"));
		PlayerPrefs.DeleteAll();
		Launch();
	}

	// A new launch of the app on the save that is there.
	public static void Launch(int frames = 2) {
		com.openfeint.unity.OpenFeintPlugin.initialized = false;
		MainScript.LoadData();
		MainScript.noAds = false;
		MainScript.templevel = null;
		MainMenuController.saveLoaded = false;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		output = new StringWriter();
		Console.SetOut(output);
		Scenes.Start();
		Program.Frames(frames);
	}

	// A level of the given mode, started from the menu.
	public static void Level(string mode) {
		Start();
		Run("press GUIButtonsMainMenu " + mode, "frames 2");
	}

	public static void Until(Func<bool> done, int maxFrames = 3000) {
		for (int i = 0; !done(); i++) {
			if (i == maxFrames) throw new Exception("not within " + maxFrames + " frames");
			Host.Frame();
		}
	}

	// Runs frames until a bear or plush that passes the test is in view, and gives its place.
	public static Vector3 InView<T>(Func<T, bool> wanted) where T : Component {
		for (int i = 0; i < 3000; i++) {
			foreach (T b in UnityEngine.Object.FindObjectsOfType(typeof(T))) {
				Vector3 p = b.transform.position;
				if (wanted(b) && p.x > 50 && p.x < 900 && p.y > 80 && p.y < 560 && p.z > -50) return p;
			}
			Host.Frame();
		}
		throw new Exception("none in view");
	}

	// A swipe up across the place, along the way bears and plushes fly.
	public static void SwipeAcross(Vector3 p) {
		Program.Swipe(new Vector2(p.x, p.y - 60), new Vector2(p.x, p.y + 60));
	}

	public static void Run(params string[] commands) {
		foreach (string c in commands) Program.Run(c);
	}

	public static string Printed { get { return output.ToString(); } }
	public static string Panel { get { return Scenes.panels.CurrentPanel.name; } }

	public static string Label(string name) {
		foreach (SpriteText t in UnityEngine.Object.FindObjectsOfType(typeof(SpriteText)))
			if (t.name == name) return t.Text;
		return null;
	}

	public static T Find<T>() where T : Component {
		return (T)UnityEngine.Object.FindObjectsOfType(typeof(T))[0];
	}
}
