// The host's part: picks a build, registers its scenes by index, loads scene 0 and reads the typed
// commands, as the engine's player would run the game.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		Run(args, Console.In);
	}

	// game (the default), ads or classic; --prefs FILE keeps PlayerPrefs in FILE.
	public static void Run(string[] args, TextReader input) {
		// Arguments are read left to right. "--prefs" takes the next one as the file, and any
		// other argument names the build, with the last one winning; so "classic --prefs p.txt"
		// runs classic with p.txt.
		string build = "game";
		PlayerPrefs.path = "prefs.txt";
		for (int i = 0; i < args.Length; i++) {
			if (args[i] == "--prefs") PlayerPrefs.path = args[++i]; else build = args[i];
		}
		// Prefs are read before scene 0 is built and before any frame runs, so scripts starting in
		// the first frame see the saved values.
		PlayerPrefs.Load();
		Builds.Register(build);
		Engine.Load(0);
		string line;
		// Reading stops at the end of input or once Application.Quit has set Engine.quit; prefs
		// are saved in either case.
		while (!Engine.quit && (line = input.ReadLine()) != null)
			Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Invariant culture makes "0.5" parse the same under any system locale.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Command(string[] c) {
		TextWriter o = Engine.output;
		if (c.Length == 0)
			return;
		switch (c[0]) {
			case "frames":
				for (int i = 0; i < int.Parse(c[1]) && !Engine.quit; i++) Engine.Frame();
				break;
			// The point is kept until the next frame's OnGUI, where the first button whose rect
			// holds it takes it; the frame then clears it.
			case "click": Engine.click = new Vector2(F(c[1]), F(c[2])); break;
			case "touch": Input.touches.Add(new Touch { position = new Vector2(F(c[1]), F(c[2])), frames = int.Parse(c[3]) }); break;
			case "tilt":
				Input.acceleration = new Vector3(F(c[1]), F(c[2]), 0);
				Application.platform = RuntimePlatform.Android;
				break;
			case "axis": Input.horizontal = F(c[1]); Input.vertical = F(c[2]); break;
			case "screen": Screen.width = int.Parse(c[1]); Screen.height = int.Parse(c[2]); break;
			case "mouse":
				// The event word is capitalised, so "mouse Play up" sends OnMouseUp to every
				// script on the first object named Play.
				Engine.Send(Engine.objects.Find(g => g.name == c[1]), "OnMouse" + char.ToUpper(c[2][0]) + c[2].Substring(1));
				break;
			case "gui":
				foreach (Draw d in Engine.drawn) o.WriteLine("  " + d);
				break;
			case "objects":
				foreach (GameObject g in Engine.objects) {
					o.WriteLine(g.name + " " + g.transform.position);
					foreach (Component comp in g.components) o.WriteLine("  " + Describe(comp));
				}
				break;
			case "prefs":
				foreach (var e in PlayerPrefs.values) o.WriteLine("  " + e.Key + " = " + string.Format(CultureInfo.InvariantCulture, "{0}", e.Value));
				break;
			default: o.WriteLine("unknown command: " + c[0]); break;
		}
	}

	/// <summary>
	/// The checks are not exclusive: a default Camera passes both the Behaviour and the Camera
	/// checks and gives "Camera on rect (0, 0, 1, 1) Skybox size 5".
	/// </summary>
	static string Describe(Component c) {
		string s = c.GetType().Name;
		if (c is Behaviour) s += ((Behaviour)c).enabled ? " on" : " off";
		if (c is Transform) s += " rotation " + ((Transform)c).rotation + " scale " + ((Transform)c).localScale;
		if (c is Rigidbody) s += " velocity " + ((Rigidbody)c).velocity;
		if (c is Collider) s += ((Collider)c).isTrigger ? " trigger" : " box";
		if (c is Renderer) s += " color " + ((Renderer)c).material.color;
		if (c is AudioSource) s += " clip " + ((AudioSource)c).clip;
		Camera cam = c as Camera;
		if (cam != null) s += " rect " + cam.rect + " " + cam.clearFlags + " size " + cam.orthographicSize;
		return s;
	}
}
