// Stand-in for the Unity engine's services, written from the scripts' calls (not Unity's code): saved preferences
// in one file, the log, input and immediate-mode buttons as the host sets them, time scale and scene loading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public static class PlayerPrefs {
		static Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;

		// Keeps the preferences in this file from now on, reading what it holds.
		public static void Open(string path) {
			file = path;
			values = new Dictionary<string, string>();
			if (File.Exists(path)) {
				foreach (string line in File.ReadAllLines(path)) {
					int tab = line.IndexOf('\t');
					if (tab > 0) {
						values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
				}
			}
		}

		public static void Save() {
			if (file != null) {
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, string> v in values) {
					lines.Add(v.Key + "\t" + v.Value);
				}
				File.WriteAllLines(file, lines);
			}
		}

		public static int GetInt(string key, int defaultValue = 0) {
			string v;
			return values.TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue = 0) {
			string v;
			return values.TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetFloat(string key, float value) {
			values[key] = value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static string GetString(string key, string defaultValue = "") {
			string v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public enum KeyCode {
		Pause = 19,
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		// Keys let go since the last frame, cleared at the end of the next.
		public static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) {
			return held.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key) {
			return released.Contains(key);
		}
	}

	public static class GUI {
		// The caption the host pressed for the coming frame, and whether a button took it.
		public static string pressed;
		public static bool taken;

		public static bool Button(Rect position, string text) {
			if (text == pressed) {
				taken = true;
				return true;
			}
			return false;
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Application {
		public static bool quitting;

		public static void Quit() {
			quitting = true;
		}

		public static void LoadLevel(string name) {
			Engine.pendingLevel = name;
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class ContextMenuAttribute : Attribute {
		public ContextMenuAttribute(string itemName) {
		}
	}
}

namespace UnityEngine.UI {
}
