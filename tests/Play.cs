// Runs a build of the example as a fresh process would: the scripts' and the engine's static
// fields back to their first values, PlayerPrefs seeded, then the typed commands.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Play {
	public static string Run(string build, string commands, Action seed = null) {
		foreach (Assembly a in new[] { typeof(MazeGenerator).Assembly, typeof(Engine).Assembly })
			foreach (Type t in a.GetTypes().Where(t => !t.ContainsGenericParameters))
				t.TypeInitializer?.Invoke(null, null);
		if (seed != null) seed();
		StringWriter output = new StringWriter();
		Engine.output = output;
		string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Program.Run(new[] { build, "--prefs", prefs }, new StringReader(commands));
		File.Delete(prefs);
		return output.ToString();
	}

	public static GameObject Find(string name) { return Engine.objects.Find(g => g.name == name); }
}
