// What every test does first: a cleared engine, seeded Random and PlayerPrefs, then a scene as the start builds it.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All tests share one engine and one set of PlayerPrefs, hence no parallel runs.
/// </summary>
static class Pomoc {
	// Loads a level from cleared PlayerPrefs plus the given "key", value pairs.
	public static void Nalozi(string level, params object[] prefs) {
		// A fixed seed makes Random-driven results repeat.
		Engine.Reset(7);
		// Prefs come as key, value pairs; values must be boxed ints.
		for (int i = 0; i < prefs.Length; i += 2) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
		Sceni.Registriraj();
		Engine.LoadLevel(level);
	}

	// A flight: the menu's defaults (Prvic) with the tutorial done, then the given prefs.
	public static void Let(params object[] prefs) {
		// The given prefs are set last, so they override these defaults.
		Nalozi("Igra", new object[] { "Prvic", 1, "Izbira", 1, "Vertikala", 1, "Obcutljivost", 20, "Tutorial", 1, "ScitTutorial", 1, "GunsTutorial", 1 }.Concat(prefs).ToArray());
	}

	// A tap at fractions of the screen: 0.1 s down, 0.1 s up.
	public static void Tap(float x, float y) {
		Engine.Touch(x * Screen.width, y * Screen.height);
		Engine.Run(0.1f);
		Engine.Release();
		Engine.Run(0.1f);
	}

	// A scene object by name, active or not.
	public static GameObject O(string name) { return Engine.Objects.First(o => o.name == name); }

	public static T K<T>() where T : Component { return Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null); }

	/// <summary>
	/// An unset key reads as 0.
	/// </summary>
	public static int P(string key) { return PlayerPrefs.GetInt(key); }
}
