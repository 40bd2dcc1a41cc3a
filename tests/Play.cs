// Runs a build of the example as a fresh process would: the scripts' and the engine's static
// fields back to their first values, PlayerPrefs seeded, then the typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Play {
	// prefs: "key=value" pairs split by spaces; a whole number is saved as an int, 5.0 as a
	// float. A step is either typed commands or a check that runs when the example reads the
	// next line.
	public static string Run(string build, string prefs, params object[] steps) {
		// Static fields go back to their defaults, then each static constructor is called again
		// (reflection's Invoke would skip one that has run).
		DynamicMethod reset = new DynamicMethod("reset", null, null, typeof(Play).Module, true);
		ILGenerator il = reset.GetILGenerator();
		foreach (Type t in new[] { typeof(Engine), typeof(MazeGenerator) }.SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters)) {
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer != null)
				il.Emit(OpCodes.Call, t.TypeInitializer);
		}
		il.Emit(OpCodes.Ret);
		reset.Invoke(null, null);
		foreach (string[] p in prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('='))) {
			int n;
			float f;
			if (int.TryParse(p[1], out n)) PlayerPrefs.SetInt(p[0], n);
			else if (float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out f)) PlayerPrefs.SetFloat(p[0], f);
			else PlayerPrefs.SetString(p[0], p[1]);
		}
		StringWriter output = new StringWriter();
		Engine.output = output;
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Program.Run(new[] { build, "--prefs", file }, new Steps(steps));
		File.Delete(file);
		return output.ToString();
	}

	// Opens the level grid from the main menu on the saved level's page and starts level n there.
	public static string Start(int n) {
		int slot = (n - 1) % 6;
		return "frames 2\nclick 300 150\nframes 1\nclick " + new[] { 273, 639, 1005 }[slot % 3] + " " + (slot < 3 ? 216 : 504) + "\nframes 3\n";
	}

	public static GameObject Find(string name) { return Engine.objects.Find(g => g.name == name); }
	public static bool Drawn(string text) { return Engine.drawn.Any(d => d.text == text); }
	public static HashSet<(int, int)> Walls() {
		return Engine.objects.Where(g => g.name == "Wall(Clone)").Select(g => ((int)g.transform.position.x, (int)g.transform.position.z)).ToHashSet();
	}
	public static Vector3 Ball() { return Find("Ball").transform.position; }

	class Steps : TextReader {
		Queue<object> steps = new Queue<object>();
		public Steps(object[] steps) {
			foreach (object s in steps)
				foreach (object line in s is string ? ((string)s).Split('\n') : new[] { s }) this.steps.Enqueue(line);
		}
		public override string ReadLine() {
			while (steps.Count > 0 && steps.Peek() is Action) ((Action)steps.Dequeue())();
			return steps.Count > 0 ? (string)steps.Dequeue() : null;
		}
	}
}
