/*
 * Drives the game build from the main menu into a maze and the level-complete scene, then checks
 * what the engine recorded: drawn items, transforms, bodies, PlayerPrefs, Time.timeScale and the
 * returned log. Play.Start supplies the clicks that open a level. A lambda placed between command
 * strings runs when the example reads its next line, so it sees the state mid-run, while asserts
 * after Run see where the commands ended.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The game build's maze and level-complete scenes.
public class GameTests {
	/// <summary>
	/// The tilt is held for 80 frames and then set back to 0 0, so any frames added after it run
	/// with a level board.
	/// </summary>
	const string ToFinish = "tilt -0.8406 -1\nframes 80\ntilt 0 0\n"; // a straight roll into level 1's finish
	const string Go = "LET'S GO \n & Have fun!";

	static Rigidbody Body() { return Play.Find("Ball").GetComponent<Rigidbody>(); }

	[Fact]
	public void AccelAndButtPushTheBallAndItSpins() {
		string output = Play.Run("game", "", Play.Start(1) + "axis 1 0\nframes 10");
		// The ball begins at x -1.81, z -1.86, so the axis that was not pushed is checked by exact
		// equality and the pushed one must pass -1.9.
		Assert.True(Play.Ball().x < -1.9f && Play.Ball().z == -1.86f);
		Assert.Contains("Debug.Log Timer Start", output);
		Assert.NotEqual(System.Numerics.Quaternion.Identity, Play.Find("Ball").transform.rotation);
		Play.Run("game", "", Play.Start(1) + "tilt 0 1\nframes 10");
		Assert.True(Play.Ball().z < -1.9f && Play.Ball().x == -1.81f);
		// butt: up, down, the right-hand arrow and the left-hand arrow, each held one frame
		foreach (var (touch, push) in new[] { ("900 500", new Vector3(0, 0, -0.6f)), ("900 200", new Vector3(0, 0, 0.6f)), ("1100 360", new Vector3(-0.6f, 0, 0)), ("100 360", new Vector3(0.6f, 0, 0)) }) {
			// Each point is held for one frame and three frames run; the velocity must then be
			// exactly 0.6 on one axis and zero on the other two.
			Play.Run("game", "control=butt", Play.Start(1) + "touch " + touch + " 1\nframes 3");
			Assert.Equal(push, Body().velocity);
		}
	}

	[Fact]
	public void TimerCountsDownFromTheFirstMoveAndTheFinishSavesTheResult() {
		// With no input for 50 frames, the level 1 limit of 12 seconds stays drawn and the banner
		// is absent, because only the first move starts the countdown.
		Play.Run("game", "", Play.Start(1) + "frames 50",
			() => Assert.True(Play.Drawn("Timeleft 12 sec.") && !Play.Drawn(Go)),
			"tilt -0.01849 -0.022\nframes 25",
			() => Assert.True(Play.Drawn(Go)),
			"frames 80",
			() => Assert.True(Play.Drawn("Timeleft 10 sec.") && !Play.Drawn(Go)), // just past 2 s
			"frames 470",
			() => {
				Assert.Equal(2, Application.loadedLevel);
				// The first finish of level 1 raises level to 2 and saves stars1 as 10 with
				// nstars1 at 1.
				Assert.Equal((2, 10f, 1), (PlayerPrefs.GetInt("level"), PlayerPrefs.GetFloat("stars1"), PlayerPrefs.GetInt("nstars1")));
			});
	}

	[Fact]
	public void MapsMiniOnSmallMazesFullMapAndBoughtOverviewOnBigOnes() {
		Play.Run("game", "", Play.Start(1));
		Camera map = Play.Find("Map").GetComponent<Camera>();
		// On level 1 a 320 by 180 box at y 540 frames the minimap, and the map camera covers a
		// quarter of the width and height from the viewport origin.
		Assert.Contains(Engine.drawn, d => d.kind == "Box" && d.rect.Equals(new Rect(0, 540, 320, 180)));
		Assert.Equal((new Rect(0, 0, 0.25f, 0.25f), CameraClearFlags.SolidColor), (map.rect, map.clearFlags));
		Assert.False(Play.Drawn("mapImg"));
		Play.Run("game", "level=56 summStars=1 buy=1", Play.Start(56) + "click 100 150\nframes 2"); // no spare star
		Assert.False(Play.Drawn("Buy a mode\n for 1 star") || PlayerPrefs.HasKey("buyMap56"));

		// With no buy pref, buy reads 0, so summStars 1 counts as a spare star and the buy prompt
		// opens later in this run.
		Play.Run("game", "level=56 summStars=1 control=butt", Play.Start(56) + "click 100 650\nframes 1",
			() => {
				map = Play.Find("Map").GetComponent<Camera>();
				// Clicking 100 650 opens the full map: time stops, the map camera replaces GameCam
				// and both steering components are off.
				Assert.Equal((0f, true, false), (Time.timeScale, map.enabled, Play.Find("GameCam").GetComponent<Camera>().enabled));
				Assert.Equal(new Rect(0, 0, 1, 1), map.rect);
				Assert.False(Play.Find("Ball").GetComponent<butt>().enabled || Play.Find("Ball").GetComponent<accel>().enabled);
			},
			"click 100 650\nframes 1",
			() => Assert.Equal((1f, false, true), (Time.timeScale, map.enabled, Play.Find("Ball").GetComponent<butt>().enabled)),
			"click 100 150\nframes 2",
			() => Assert.True(Play.Drawn("Buy a mode\n for 1 star")),
			"click 640 360\nframes 1",
			() => Assert.Equal((1, 1, true), (PlayerPrefs.GetInt("buyMap56"), PlayerPrefs.GetInt("buy"), map.enabled)),
			"click 100 150\nframes 1",
			() => Assert.False(map.enabled));
		// bought while the full map is open, with no saved control: the overview map steers by tilt
		Play.Run("game", "level=56 summStars=1", Play.Start(56) + "click 100 650\nframes 1\nclick 100 150\nframes 2\nclick 640 360\nframes 1");
		Assert.True(Play.Find("Ball").GetComponent<accel>().enabled);
	}

	[Fact]
	public void PauseMenuResumesSetsControlAsksBeforeLeavingAndCountsStars() {
		// The 3 drawn in the pause menu matches summStars minus buy, 5 - 2.
		string output = Play.Run("game", "summStars=5 buy=2", Play.Start(1) + "click 1250 30\nframes 2",
			() => Assert.True(Time.timeScale == 0 && Play.Drawn("MENU") && Play.Drawn("3")),
			"click 600 280\nframes 2",
			() => Assert.True(Time.timeScale == 1 && !Play.Drawn("MENU")),
			"click 1250 30\nframes 1\nclick 600 420\nframes 1\nclick 600 350\nframes 2",
			() => {
				Assert.Equal("butt", PlayerPrefs.GetString("control"));
				Assert.True(Play.Find("Ball").GetComponent<butt>().enabled && !Play.Find("Ball").GetComponent<accel>().enabled);
			},
			"click 1250 30\nframes 1\nclick 600 420\nframes 1\nclick 600 280\nframes 2",
			() => Assert.True(PlayerPrefs.GetString("control") == "accel" && !Play.Find("Ball").GetComponent<butt>().enabled && Play.Find("Ball").GetComponent<accel>().enabled),
			"click 1250 30\nframes 1\nclick 600 490\nframes 1\nclick 600 350\nframes 1\nclick 600 560\nframes 1\nclick 600 350\nframes 2",
			() => Assert.True(Play.Drawn("MENU") && !Play.Drawn("Leave the game?")),
			"click 600 490\nframes 1\nclick 600 280\nframes 2",
			() => Assert.Equal(0, Application.loadedLevel));
		// Only sounds from the GameCam source are counted; the level-grid clicks made by
		// Play.Start play through Menu instead.
		Assert.Equal(14, Regex.Matches(output, "AudioSource.Play GameCam click").Count);
		// With no prefs, 600 350 in the pause menu reloads scene 1, and 600 560 then 600 280 quit,
		// which must be the last log line.
		output = Play.Run("game", "", Play.Start(1) + "click 1250 30\nframes 1\nclick 600 350\nframes 2\nclick 1250 30\nframes 1\nclick 600 560\nframes 1\nclick 600 280\nframes 1\nframes 1");
		Assert.Matches("scene 1 loaded\n(.*\n)*.*scene 1 loaded\n(.*\n)*.*Interstitial_1 loaded\n(.*\n)*.*Interstitial_1 loaded\n(.*\n)*.*Application.Quit\n$", output);
		Play.Run("game", "", "frames 2\nclick 300 150\nframes 1\nclick 250 200\nframes 1\nscreen 800 600\nframes 2\nclick 780 20\nframes 2"); // the screen set as the maze starts
		Assert.True(Play.Drawn("MENU"));
	}

	[Fact]
	public void LevelCompleteShowsTheResultAndATapAdvancesThroughTheLoadingDots() {
		Play.Run("game", "", Play.Start(1) + ToFinish + "frames 110",
			() => {
				Assert.True(Play.Drawn("CONGRATULATIONS! You WIN!") && Play.Drawn("1") && Play.Drawn("0"));
				// Skip(1) drops the first stars-textured item; the three result stars sit at x
				// 576, 736 and 896, 160 apart.
				Assert.Equal(new[] { 576f, 736f, 896f }, Engine.drawn.Where(d => d.text == "stars").Skip(1).Select(d => d.rect.x));
				Assert.Contains(Engine.drawn, d => d.text == "Tap the screen to continued..." && d.rect.y < Screen.height);
			},
			"click 600 600\nframes 40",
			() => {
				// The tap adds three stars to summStars and moves lvl to 2, while ads2 stays
				// false.
				Assert.Equal((3, 2, false), (PlayerPrefs.GetInt("summStars"), MazeGenerator.lvl, CollisionDetector.ads2));
				Assert.True(Play.Drawn("3") && Engine.drawn.Any(d => d.text.StartsWith("Loading....") && d.rect.y < Screen.height));
				Assert.Equal(4, Engine.drawn.Count(d => d.text == "stars" && d.rect.x == 1152 && d.rect.y == 0)); // the icon and three stars
			},
			"click 600 600\nframes 120", // a second tap while loading skips nothing
			() => Assert.Equal((1, 2, 1), (Application.loadedLevel, MazeGenerator.lvl, PlayerPrefs.GetInt("ads"))),
			"tilt -0.996 -1\nframes 80\ntilt 0 0\nframes 50\nclick 600 600\nframes 1",
			() => Assert.True(CollisionDetector.ads2)); // the second advance
		// Finishing level 104 and tapping returns to scene 0, with both progress bars at 100% and
		// the hard button drawn.
		Play.Run("game", "level=104", Play.Start(104) + "tilt -1 -0.4957\nframes 400\nclick 600 600\nframes 3",
			() => Assert.True(Application.loadedLevel == 0 && Engine.drawn.Count(d => d.text == "100%") == 2 && Play.Drawn("engHard")));
	}

	[Fact]
	public void InterstitialIsShownOncePerLoadAndReloadedWhenFlaggedAndTheBannerSitsAtTheBottom() {
		string output = Play.Run("game", "", Play.Start(1) + "frames 50");
		Assert.Contains("Admob Banner_1 banner shown: SMART_BANNER HORIZONTAL BOTTOM 80", output);
		// Every interstitial show follows its own loaded line, in this order.
		Assert.Equal(new[] { "prepared", "created", "loaded", "interstitial shown: interstitial-unit-1", "loaded", "interstitial shown: interstitial-unit-1" },
			Regex.Matches(output, "Interstitial_1 (.*)").Select(m => m.Groups[1].Value));
	}
}
