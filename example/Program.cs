// Plays the game from typed commands, one a line (coordinates are fractions of the screen from the bottom left):
// tap X Y | hold X Y S | tilt X Y | key escape | pause | resume | wait S | show | prefs | # comment
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Invariant culture makes "0.5" parse and numbers print with a dot whatever the system locale
	/// is.
	/// </summary>
	static readonly CultureInfo C = CultureInfo.InvariantCulture;

	public static void Main(string[] args) {
		string prefs = "PlayerPrefs.txt";
		// The bound i + 1 < args.Length ignores a trailing "--prefs" that has no path, and a later
		// "--prefs" overrides an earlier one.
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == "--prefs") prefs = args[i + 1];
		// Prefs are read before any level loads, so scripts woken by the first level already see
		// the stored settings.
		Engine.UsePrefsFile(prefs);
		Sceni.Registriraj();
		// Throws ArgumentException unless a level named "Meni" was added through Engine.AddLevel
		// before this line.
		Engine.LoadLevel("Meni");
		string line;
		while ((line = Console.ReadLine()) != null) {
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			// A null separator splits on any whitespace, and RemoveEmptyEntries drops the gaps
			// left by repeated spaces.
			if (!Run(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)))
				Console.WriteLine("unknown command: " + line);
		}
	}

	// Runs one command; false when it is unknown or its arguments are wrong.
	static bool Run(string[] w) {
		// Holds every word after the command as a float, or becomes null as soon as one does not
		// parse; commands without numbers ignore it.
		float[] a = new float[w.Length - 1];
		for (int i = 1; i < w.Length; i++)
			if (a != null && !float.TryParse(w[i], NumberStyles.Float, C, out a[i - 1])) a = null;
		switch (w[0]) {
		case "tap":
			if (a == null || a.Length != 2) return false;
			// Fractions become pixels, so "tap 0.5 0.25" on a 480 by 800 screen touches (240,
			// 200); 0.1 s is 5 frames held, then 5 frames released.
			Engine.Touch(a[0] * Screen.width, a[1] * Screen.height);
			Engine.Run(0.1f);
			Engine.Release();
			Engine.Run(0.1f);
			return true;
		case "hold":
			if (a == null || a.Length != 3) return false;
			Engine.Touch(a[0] * Screen.width, a[1] * Screen.height);
			// Run rounds seconds to whole frames, so "hold 0.5 0.5 1" holds for 50 frames; the
			// extra frame after Release lets scripts see the touch end.
			Engine.Run(a[2]);
			Engine.Release();
			Engine.Frame();
			return true;
		case "tilt":
			if (a == null || a.Length != 2) return false;
			// No frame runs here, so scripts see the new tilt only from the next tap, hold, key or
			// wait.
			Engine.Tilt(a[0], a[1]);
			return true;
		case "key":
			if (w.Length != 2 || w[1] != "escape") return false;
			Engine.Key(KeyCode.Escape);
			// The key is cleared at the end of this frame, so exactly one frame sees GetKeyDown.
			Engine.Frame();
			return true;
		case "pause":
		case "resume":
			if (w.Length != 1) return false;
			Engine.Pause(w[0] == "pause");
			return true;
		case "wait":
			if (a == null || a.Length != 1) return false;
			Engine.Run(a[0]);
			return true;
		case "show":
			if (w.Length != 1) return false;
			Show();
			return true;
		case "prefs":
			if (w.Length != 1) return false;
			// Ordinal ordering keeps the listing in the same order on every machine.
			foreach (KeyValuePair<string, int> p in Engine.Prefs.OrderBy(p => p.Key, StringComparer.Ordinal))
				Console.WriteLine(p.Key + " = " + p.Value);
			return true;
		}
		return false;
	}

	static void Show() {
		Console.WriteLine("level " + Application.loadedLevelName);
		foreach (GameObject go in Engine.Objects) {
			// Inactive objects, and those under an inactive parent, are left out.
			if (!go.activeInHierarchy) continue;
			string s = "  " + go.name + " " + V(go.transform.position) + " scale " + V(go.transform.localScale);
			TextMesh tm = go.GetComponent<TextMesh>();
			if (tm != null) s += " text \"" + tm.text + "\"";
			GUIText gt = go.GetComponent<GUIText>();
			if (gt != null) s += " text \"" + gt.text + "\"";
			Light l = go.GetComponent<Light>();
			if (l != null) s += " light " + N(l.intensity) + (l.enabled ? " on" : " off");
			Console.WriteLine(s);
		}
	}

	static string V(Vector3 v) {
		return "(" + N(v.x) + ", " + N(v.y) + ", " + N(v.z) + ")";
	}

	// two decimals, without "-0.00"
	static string N(float f) {
		// Adding 0f turns a negative zero into positive zero, so -0.004 rounds to -0 and prints as
		// 0.00.
		return ((float)Math.Round(f, 2) + 0f).ToString("0.00", C);
	}
}
