// The builds' scenes, by index as in the engine's build settings, made in code with the objects,
// their components and the Inspector values that the scripts need. Every picture, font and sound
// is a blank placeholder named after its field.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Builds {
	public static void Register(string build) {
		Engine.scenes = new Dictionary<string, List<Action>> {
			{ "game", new List<Action> { MainMenu, () => Maze(false), LevelComplete } },
			{ "ads", new List<Action> { AdsMenu, AdsGame } },
			{ "classic", new List<Action> { Title, () => Maze(true), Menu3D } },
		}[build];
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	// Adds the component with a named placeholder for each empty picture, font and sound, and a
	// named background for each style.
	static T Add<T>(GameObject g) where T : Component, new() {
		T c = g.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields()) {
			if (f.GetValue(c) != null && f.FieldType != typeof(GUIStyle))
				continue;
			if (f.FieldType == typeof(Texture2D)) f.SetValue(c, new Texture2D { name = f.Name });
			if (f.FieldType == typeof(Font)) f.SetValue(c, new Font { name = f.Name });
			if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
			if (f.FieldType == typeof(GUIStyle)) ((GUIStyle)f.GetValue(c)).normal.background = new Texture2D { name = f.Name };
		}
		return c;
	}

	static AudioSource Sound(GameObject g, string clip) {
		AudioSource a = Add<AudioSource>(g);
		a.clip = new AudioClip { name = clip };
		return a;
	}

	static void MainMenu() {
		GameObject music = Obj("Music");
		Sound(music, "track1");
		GameObject menu = Obj("Menu");
		Add<Camera>(menu);
		Sound(menu, "click");
		gui_menu m = Add<gui_menu>(menu);
		m.misc = music;
		m.FontForWidth1000 = 30;
		Add<Banner>(Obj("Banner"));
	}

	static void Maze(bool classic) {
		GameObject wall = Obj("Wall");
		Add<Renderer>(wall);
		Add<Collider>(wall);
		Engine.objects.Remove(wall); // a prefab, out of the scene

		GameObject ball = Obj("Ball", -1.81f, 0.25f, -1.86f);
		Add<Rigidbody>(ball);
		Add<Collider>(ball).size = new Vector3(0.5f, 0.5f, 0.5f);
		Add<butt>(ball);
		Add<accel>(ball).speed = 5;
		if (classic)
			Add<none>(ball).timeLvl = 30;
		else
			Add<CollisionDetector>(ball).FontForWidth1000 = 30;
		Sound(ball, "music");

		GameObject gameCam = Obj("GameCam", 0, 10, 0);
		Camera cam = Add<Camera>(gameCam);
		Add<pmenu>(gameCam).ball = ball;
		Sound(gameCam, "click");
		Camera map = Add<Camera>(Obj("Map", 0, 20, 0));
		map.rect = new Rect(0, 0, 0.25f, 0.25f);
		map.clearFlags = CameraClearFlags.Depth;

		MazeGenerator g = Add<MazeGenerator>(Obj("MazeGenerator"));
		g.wallGo = wall;
		g.PlatformPart1 = Obj("PlatformPart1");
		g.PlatformPart2 = Obj("PlatformPart2");
		g.PlatformPart3 = Obj("PlatformPart3");
		g.PlatformPart4 = Obj("PlatformPart4");
		g.PlatformHead1 = Obj("PlatformHead1", 0, -0.5f, 0);
		g.PlatformHead2 = Obj("PlatformHead2", 0, -0.5f, 0);
		g.PlatformFinish = Obj("PlatformFinish", 0, -0.5f, 0);
		g.finish = Obj("Finish");
		Collider trigger = Add<Collider>(g.finish);
		trigger.isTrigger = true;
		trigger.size = new Vector3(2, 2, 2);
		g.Map = map;
		g.GameCam = cam;
		g.ball1 = ball;
		Interstitial();
	}

	static void LevelComplete() {
		GameObject screen = Obj("LevelComplete");
		Sound(screen, "music");
		tapScreen t = Add<tapScreen>(screen);
		t.animSpeed = 20;
		t.c = 1;
		t.d = 1;
		t.FontForWidth1000 = 40;
		t.vis = -47; // the prompt and loading text on the loading runner's row
	}

	static InterstitialBanner Interstitial() {
		InterstitialBanner i = Add<InterstitialBanner>(Obj("Interstitial"));
		i.InterstitialID = "interstitial-unit-1";
		return i;
	}

	static void AdsMenu() {
		Add<Menu>(Obj("Menu"));
		Add<Banner>(Obj("Banner"));
		Interstitial();
	}

	static void AdsGame() {
		Add<Game>(Obj("Game"));
		Interstitial();
	}

	// menu1 and auto_resolution draw their buttons before endlevel's full-screen one.
	static void Title() {
		GameObject camera = Obj("Camera");
		Add<Camera>(camera);
		Add<CameraMove>(camera).speed = 2;
		Add<menu1>(Obj("menu1"));
		Add<auto_resolution>(Obj("auto_resolution"));
		Add<endlevel>(Obj("endlevel"));
	}

	// One menu button per handled flag, named after it, with a renderer and a box for the mouse.
	static void Menu3D() {
		Camera[] cameras = new Camera[7];
		for (int i = 0; i < 7; i++)
			cameras[i] = Add<Camera>(Obj("camera" + (i + 1), 0, 0, -10 * i));
		Add<CameraSettings>(cameras[0].gameObject).camera = cameras[0];
		foreach (string flag in new[] { "Play", "Settings", "Quit", "Language", "Quality", "Control", "Camera", "backMenu", "backSet", "lvl1", "lvl2", "lvl3", "lvl4" }) {
			GameObject button = Obj(flag);
			Add<Renderer>(button);
			Add<Collider>(button);
			menu m = Add<menu>(button);
			typeof(menu).GetField(flag).SetValue(m, true);
			for (int i = 0; i < 7; i++)
				typeof(menu).GetField("camera" + (i + 1)).SetValue(m, cameras[i]);
		}
	}
}
