/*
 * Checks the ads build and the classic build's three scenes by passing Play.Run a build name, an
 * empty string, and then host command text and assertions in turn. The assertions read engine
 * state such as Application.loadedLevel, Engine.drawn, which cameras are enabled, and PlayerPrefs.
 * A click is a GUI point taken by the next frame's button, while "mouse NAME up" sends OnMouseUp
 * straight to the scripts of the named menu object. Some tests also match the returned text
 * against the lines printed by the stubs.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The ads sample and the classic scenes.
public class ClassicTests {
	/// <summary>
	/// The assertions expect only one of camera1 to camera7 to be enabled at a time.
	/// </summary>
	static bool On(string name) { return Play.Find(name).GetComponent<Camera>().enabled; }

	[Fact]
	public void AdsSampleEntersReloadsAndLeavesTheGameFlaggingInterstitials() {
		string output = Play.Run("ads", "", "frames 2",
			() => Assert.True(Play.Drawn("Main Menu") && Play.Drawn("Enter to Game")),
			"click 100 100\nframes 3",
			() => Assert.True(Application.loadedLevel == 1 && Play.Drawn("Game Mode") && !Game.ads2),
			"click 100 500\nframes 3\nclick 100 100\nframes 1",
			() => Assert.Equal(0, Application.loadedLevel));
		// The text is cut at scene 1's first load, so the menu's output is left out. The regex
		// turns each scene load into "| " and each Interstitial_1 line into its event word; for
		// example, "Admob Interstitial_1 interstitial shown: ..." gives "shown " because the
		// optional "interstitial " is skipped.
		string game = output.Substring(output.IndexOf("scene 1 loaded"));
		Assert.Equal("| prepared created loaded shown loaded shown | prepared created loaded shown loaded shown | ",
			string.Concat(Regex.Matches(game, @"Interstitial_1 (?:interstitial )?(\w+)|scene \d loaded").Select(m => m.Groups[1].Success ? m.Groups[1].Value + " " : "| ")));
	}

	[Fact]
	public void TitleLoadsTheMenuOnATapOutsideItsOtherButtons() {
		// The clicks at (100, 50) and (600, 150) land on the title's other buttons and must leave
		// scene 0 loaded; only the tap at (1000, 600) loads scene 2.
		Play.Run("classic", "", "frames 1\nclick 100 50\nframes 1\nclick 600 150\nframes 1",
			() => {
				Assert.Equal(0, Application.loadedLevel);
				// The backgrounds gs1 and gs are the placeholders that Builds.Add names after each
				// GUIStyle field.
				Assert.Contains(Engine.drawn, d => d.text == "Button" && d.background == "gs1");
				Assert.Contains(Engine.drawn, d => d.kind == "Label" && d.background == "gs");
				// At the default 1280 by 720 screen, the ratio in the label is 720 / 1280 =
				// 0.5625.
				Assert.True(Play.Drawn("Ширина: 1280Высота: 720wid/heig - 0.5625") && Play.Drawn("v 1.0"));
			},
			"click 1000 600\nframes 1",
			() => Assert.Equal(2, Application.loadedLevel));
	}

	[Fact]
	public void MenuInThreeDTintsOnHoverAndItsFlagsSwitchCamerasQuitOrStartALevel() {
		string[] cameras = Enumerable.Range(1, 7).Select(i => "camera" + i).ToArray();
		// Tapping the title loads scene 2 (Menu3D), and the two further frames run its scripts'
		// Start.
		Play.Run("classic", "", "frames 1\nclick 1000 600\nframes 2",
			() => Assert.Equal(new[] { "camera1" }, cameras.Where(On)),
			"mouse Play enter",
			() => Assert.Equal(Color.blue, Play.Find("Play").GetComponent<Renderer>().material.color),
			"mouse Play exit",
			() => Assert.Equal(Color.white, Play.Find("Play").GetComponent<Renderer>().material.color),
			"mouse Play up", () => Assert.Equal(new[] { "camera7" }, cameras.Where(On)),
			"mouse backMenu up", () => Assert.Equal(new[] { "camera1" }, cameras.Where(On)),
			"mouse Settings up", () => Assert.Equal(new[] { "camera2" }, cameras.Where(On)),
			"mouse Language up", () => Assert.Equal(new[] { "camera3" }, cameras.Where(On)),
			"mouse backSet up\nmouse Quality up", () => Assert.Equal(new[] { "camera4" }, cameras.Where(On)),
			"mouse backSet up\nmouse Control up", () => Assert.Equal(new[] { "camera5" }, cameras.Where(On)),
			"mouse backSet up\nmouse Camera up", () => Assert.Equal(new[] { "camera6" }, cameras.Where(On)),
			"mouse backSet up", () => Assert.Equal(new[] { "camera2" }, cameras.Where(On)),
			"mouse lvl1 up\nframes 2", () => Assert.Equal(1, Application.loadedLevel));
		// The largest wall coordinates must be one less than the sizes; for example, lvl3 gives 30
		// and 12 for 31 by 13.
		foreach (var (button, height, width) in new[] { ("lvl3", 31, 13), ("lvl4", 127, 61) }) {
			Play.Run("classic", "", "frames 1\nclick 1000 600\nframes 2\nmouse " + button + " up\nframes 2");
			Assert.Equal((height - 1, width - 1), (Play.Walls().Max(w => w.Item1), Play.Walls().Max(w => w.Item2)));
		}
		string output = Play.Run("classic", "", "frames 1\nclick 1000 600\nframes 2\nmouse Quit up\nframes 1");
		// Quit sets Engine.quit, so the host reads no more commands and Application.Quit is the
		// last line printed.
		Assert.EndsWith("Application.Quit\n", output);
	}

	[Fact]
	public void OldTimerCountsDownFromTheFirstMoveTimesOutAndSavesTheFinish() {
		const string ToMaze = "frames 1\nclick 1000 600\nframes 2\nmouse lvl1 up\nframes 3";
		// The counter holds at 30 until the ball is moved. After the tilt, 100 frames of 0.02 s
		// are 2 s, so it reads 30 - 2 = 28.
		Play.Run("classic", "", ToMaze + "\nframes 50",
			() => Assert.True(Play.Drawn("Осталось30sec") && !Play.Drawn("dfgdfgfdg")),
			"tilt -0.02102 -0.025\nframes 100",
			() => Assert.True(Play.Drawn("Осталось28sec") && Play.Drawn("dfgdfgfdg")),
			"frames 50",
			() => Assert.False(Play.Drawn("dfgdfgfdg")),
			"frames 400",
			() => Assert.Equal((2, 2), (Application.loadedLevel, PlayerPrefs.GetInt("level"))));
		// 1500 frames of 0.02 s are 30 s, the timeLvl that Builds gives the classic ball, after
		// which scene 0 is the last load.
		string output = Play.Run("classic", "", ToMaze + "\naxis 0.01 0\nframes 1500");
		Assert.Matches("Stopped Timer at 30 seconds.\n.*scene 0 loaded\n$", output);
	}

	[Fact]
	public void CameraMoveStepsEachFrameAndCameraSettingsFollowsTheScreenHeight() {
		// CameraMove runs in each of the 5 frames at speed 2, giving x = 5 * 2 = 10. The
		// orthographic size is half the screen height: 720 / 2 = 360, then 600 / 2 = 300.
		Play.Run("classic", "", "frames 5",
			() => Assert.Equal(10, Play.Find("Camera").transform.position.x),
			"click 1000 600\nframes 2",
			() => Assert.Equal(360, Play.Find("camera1").GetComponent<Camera>().orthographicSize),
			"screen 800 600\nframes 1",
			() => Assert.Equal(300, Play.Find("camera1").GetComponent<Camera>().orthographicSize));
	}
}
