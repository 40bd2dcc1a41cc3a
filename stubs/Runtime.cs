// Stand-in for the Unity engine's runtime classes: time, screen, input, application, log and
// PlayerPrefs. Not the engine: written for this project. The host sets the input, the screen and
// the PlayerPrefs file through the public fields.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {
	public static class Time {
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public struct Touch {
		public Vector2 position; // pixels from the bottom left
		public int frames; // frames the touch is still held, for the host
	}

	public static class Input {
		public static Vector3 acceleration;
		public static float horizontal, vertical;
		public static List<Touch> touches = new List<Touch>();
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static float GetAxis(string axisName) {
			return axisName == "Horizontal" ? horizontal : axisName == "Vertical" ? vertical : 0;
		}
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel;
		// The load takes place at the end of the frame.
		public static void LoadLevel(int index) { Engine.pending = index; }
		public static void Quit() {
			Engine.Print("Application.Quit");
			Engine.quit = true;
		}
		public static void OpenURL(string url) { Engine.Print("Application.OpenURL " + url); }
	}

	public static class Debug {
		public static void Log(object message) { Engine.Print("Debug.Log " + message); }
	}

	// Keeps ints, floats and strings in a plain text file: one "key<TAB>type<TAB>value" a line.
	public static class PlayerPrefs {
		public static string path;
		public static SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static void Load() {
			if (path == null || !File.Exists(path))
				return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] p = line.Split('\t');
				values[p[0]] = p[1] == "int" ? int.Parse(p[2]) : p[1] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
			}
		}
		public static void Save() {
			if (path == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> e in values)
				lines.Add(e.Key + "\t" + (e.Value is int ? "int" : e.Value is float ? "float" : "string") + "\t" + string.Format(CultureInfo.InvariantCulture, "{0}", e.Value));
			File.WriteAllLines(path, lines);
		}
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
	}
}
