// The start: a console host for the game. It loads the menu, then reads the player's commands from
// standard input, one a line, until input ends or the game quits:
//   frames N | key Escape | press OBJECT METHOD | swipe X1 Y1 X2 Y2 | offers N | show
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// How many Moved steps a swipe is split into, one frame each; a swipe from (0, 0) to (100, 50)
	/// moves by (20, 10) five times.
	/// </summary>
	const int SwipeMoves = 5;

	public static void Main() {
		Scenes.Start();
		string line;
		// Stops at end of input, where ReadLine returns null, or as soon as a command or frame has
		// set Host.quit.
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string line) {
		// A null separator splits on any whitespace, and empty entries are dropped, so a blank or
		// all-space line gives no words and is ignored. Arguments are read by position, so a
		// command missing one throws when it is indexed.
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
			case "frames": Frames(int.Parse(w[1])); break;
			// The name must match a KeyCode member exactly; Enum.Parse throws on any other.
			case "key": Input.keyDown = (KeyCode)Enum.Parse(typeof(KeyCode), w[1]); break;
			case "press":
				GameObject target = GameObject.Find(w[1]);
				// SendMessage calls the method named by the third word on the object's components,
				// which is how scene buttons are pressed without a pointer.
				if (target) target.SendMessage(w[2]);
				else Console.WriteLine("no object " + w[1]);
				break;
			case "swipe":
				// InvariantCulture makes "1.5" parse the same whatever the machine's locale.
				Swipe(new Vector2(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture)),
					new Vector2(float.Parse(w[3], CultureInfo.InvariantCulture), float.Parse(w[4], CultureInfo.InvariantCulture)));
				break;
			case "offers": TapjoyManager.GetInstance().CompleteOffers(int.Parse(w[1])); break;
			case "show": Console.Write(Show()); break;
			default: Console.WriteLine("unknown command " + w[0]); break;
		}
	}

	public static void Frames(int count) {
		// Checks Host.quit before each frame, so frames stop early once the game quits.
		for (int i = 0; i < count && !Host.quit; i++) Host.Frame();
	}

	// One finger down at a, moved to b over a few frames, then lifted; the phone's mouse follows it.
	public static void Swipe(Vector2 a, Vector2 b) {
		// The first frame has the finger down with no movement, and mouseDown marks the press.
		Touch(a, new Vector2(0, 0), TouchPhase.Began);
		Input.mouseDown = true;
		Frames(1);
		for (int i = 1; i <= SwipeMoves; i++) {
			Vector2 step = new Vector2((b.x - a.x) / SwipeMoves, (b.y - a.y) / SwipeMoves);
			// The position is a + step * i rather than a running sum, so the last step lands on b.
			Touch(a + new Vector2(step.x * i, step.y * i), step, TouchPhase.Moved);
			Frames(1);
		}
		Touch(b, new Vector2(0, 0), TouchPhase.Ended);
		// Touch has just set mouseHeld to true, so this must come after it for the lift frame to
		// report the button released.
		Input.mouseHeld = false;
		Input.mouseUp = true;
		Frames(1);
		// Cleared after the lift frame, so later frames see no finger at all.
		Input.touches = new Touch[0];
	}

	static void Touch(Vector2 position, Vector2 delta, TouchPhase phase) {
		// Replaces the whole array, so only one finger is ever down.
		Input.touches = new[] { new Touch { position = position, deltaPosition = delta, phase = phase } };
		Input.mousePosition = position;
		Input.mouseHeld = true;
	}

	public static string Show() {
		StringBuilder s = new StringBuilder();
		// Formats with the invariant culture, so floats print with a dot whatever the locale.
		Action<string, object> line = (name, value) => s.AppendLine(name + ": " + Convert.ToString(value, CultureInfo.InvariantCulture));
		line("scene", Application.loadedLevelName);
		line("panel", Scenes.panels.CurrentPanel ? Scenes.panels.CurrentPanel.name : "");
		line("banner", AdWhirlBanner.GetInstance().visible ? "shown" : "hidden");
		foreach (SpriteText t in UnityEngine.Object.FindObjectsOfType(typeof(SpriteText)))
			line(t.name, t.Text.Replace("\n", " "));
		line("coins", MainScript.totalCoins);
		line("arrows", MainScript.totalShurikens);
		line("teslas", MainScript.totalTeslas);
		line("twisters", MainScript.totalTwisters);
		line("extra lives", MainScript.extraLifes);
		line("sword level", MainScript.swordLevel);
		line("noAds", MainScript.noAds);
		// Level values are printed only in scenes whose name starts with "Level".
		if (Application.loadedLevelName.StartsWith("Level")) {
			line("mode", MainScript.GameMode);
			line("lives", MainScript.lives);
			line("score", MainScript.score);
			line("combo", MainScript.combocounter);
			line("max combo", MainScript.maxcombo);
			line("kills", MainScript.deadbears);
			line("missed", MainScript.missedbears);
			// Rounds to one decimal, so 12.347 seconds prints as 12.3.
			line("time left", Math.Round(MainScript.timegame, 1));
			line("end of level", MainScript.endoflevel);
		}
		StringBuilder set = new StringBuilder();
		// Reads only fields, so the int properties are skipped; each true bool field adds " Name",
		// and Trim drops the leading space, leaving an empty value when none is set.
		foreach (FieldInfo f in typeof(ListaConquistas).GetFields())
			if (f.FieldType == typeof(bool) && (bool)f.GetValue(null)) set.Append(" " + f.Name);
		line("achievements", set.ToString().Trim());
		foreach (VidadeUrso u in UnityEngine.Object.FindObjectsOfType(typeof(VidadeUrso))) s.AppendLine("urso " + Position(u));
		foreach (VidadePlush p in UnityEngine.Object.FindObjectsOfType(typeof(VidadePlush))) s.AppendLine("plush " + Position(p));
		return s.ToString();
	}

	static string Position(Component c) {
		Vector3 p = c.transform.position;
		// F0 rounds each coordinate to a whole unit.
		return string.Format(CultureInfo.InvariantCulture, "{0:F0} {1:F0} {2:F0}", p.x, p.y, p.z);
	}
}
