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
	public static void Launch() {
		MainScript.LoadData();
		MainScript.noAds = false;
		MainScript.templevel = null;
		MainMenuController.saveLoaded = false;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		output = new StringWriter();
		Console.SetOut(output);
		Scenes.Start();
		Program.Frames(2);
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
