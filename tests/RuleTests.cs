using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The rules the game build rests on.
public class RuleTests {
	[Theory]
	[InlineData(3, 12)]
	[InlineData(4, 17)]
	[InlineData(56, 90)]
	[InlineData(104, 200)]
	public void TimeLimitFollowsTheLevelRange(int level, int seconds) {
		Play.Run("game", "level=" + level, Play.Start(level));
		Assert.True(Play.Drawn("Timeleft " + seconds + " sec."));
	}

	// Level 1 has 12 seconds; the tilt sets the finishing time. A record only moves nstars when
	// it is beaten; a first finish also raises "level".
	[Theory]
	[InlineData("-0.04203 -0.05", "", 6, 3, 3)]
	[InlineData("-0.02102 -0.025", "", 9, 2, 2)]
	[InlineData("-0.03362 -0.04", "stars1=5.0 nstars1=3", 5, 3, 2)]
	[InlineData("-0.04203 -0.05", "stars1=8.0 nstars1=2", 6, 3, 3)]
	public void FinishRatesTheTimeAgainstTheLimit(string tilt, string record, int best, int nstars, int stars) {
		Play.Run("game", record, Play.Start(1) + "tilt " + tilt + "\nframes 700");
		Assert.Equal((best, nstars, stars), ((int)PlayerPrefs.GetFloat("stars1"), PlayerPrefs.GetInt("nstars1"), CollisionDetector.stars));
		Assert.Equal(record == "" ? 2 : 0, PlayerPrefs.GetInt("level"));
	}

	// At zero a spare star (summStars > buy) freezes the game on Continue, else the level reloads.
	[Fact]
	public void AtZeroASpareStarOffersContinueElseTheLevelReloads() {
		const string TimeOut = "axis 0.1 0\nframes 600";
		string output = Play.Run("game", "summStars=2 buy=1", Play.Start(1) + TimeOut,
			() => Assert.True(Time.timeScale == 0 && Play.Drawn("Сontinue\n for 1 star?") && Play.Drawn("Timeleft 0 sec.")),
			"click 640 360\nframes 2",
			() => Assert.True(Time.timeScale == 1 && Play.Drawn("Timeleft 5 sec.") && PlayerPrefs.GetInt("buy") == 2),
			"frames 250");
		Assert.Equal(2, Regex.Matches(output, "scene 1 loaded").Count); // no spare star left
		output = Play.Run("game", "summStars=3 buy=1", Play.Start(1) + TimeOut + "\nclick 900 250\nframes 2");
		Assert.Equal((2, 1), (Regex.Matches(output, "scene 1 loaded").Count, PlayerPrefs.GetInt("buy")));
		Assert.Matches("scene 1 loaded\n(.*\n)*.*Interstitial_1 loaded\n(.*\n)*.*Interstitial_1 loaded", output.Substring(output.LastIndexOf("scene 1 loaded")));
	}

	// Six levels a page, as many pages as the saved level needs; the grid opens on the last.
	[Fact]
	public void LevelGridPagesRoundUpToTheSavedLevel() {
		Play.Run("game", "level=12", "frames 2\nclick 300 150\nframes 2");
		Assert.Equal("7 8 9 10 11 12 ", string.Concat(Engine.drawn.Take(6).Select(d => d.text + " ")));
		Assert.Equal(new[] { "Minus", "MainMenu" }, Engine.drawn.Skip(6).Select(d => d.background));
	}
}
