// Stand-in for UnityEngine's static services: Time, Screen, Input, PlayerPrefs, Application, Debug.
// The host (example/, tests/) sets their values through Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Time {
		internal static bool inFixedUpdate;
		internal static float frameDelta = Engine.Step;	// fixed for the whole frame, as in Unity
		public static float time { get; internal set; }
		public static float timeScale = 1;
		public static float deltaTime { get { return inFixedUpdate ? Engine.Step : frameDelta; } }
	}

	public static class Screen {
		public static int width = 480, height = 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public enum KeyCode { Escape = 27 }

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		internal static Touch[] current = new Touch[0];
		internal static readonly List<KeyCode> keysDown = new List<KeyCode>();
		public static Vector3 acceleration;
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class PlayerPrefs {
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		internal static string file;

		public static int GetInt(string key) {
			int v;
			return values.TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
			Save();
		}

		public static void DeleteAll() {
			values.Clear();
			Save();
		}

		internal static void Load(string path) {
			file = path;
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				int i = line.LastIndexOf('=');
				int v;
				if (i > 0 && int.TryParse(line.Substring(i + 1), out v)) values[line.Substring(0, i)] = v;
			}
		}

		/// <summary>
		/// Every SetInt and DeleteAll rewrites the whole file at once here, while Unity holds
		/// changes until PlayerPrefs.Save or quitting.
		/// </summary>
		static void Save() {
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in values) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.level; } }
		public static string loadedLevelName { get { return Engine.level < 0 ? "" : Engine.levels[Engine.level].Key; } }
		public static void LoadLevel(string name) { Engine.pendingLevel = Engine.IndexOf(name); }
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
	}

	public static class Debug {
		/// <summary>
		/// Logs go to standard output among the host's own lines here, not to Unity's console.
		/// </summary>
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
