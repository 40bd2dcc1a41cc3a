/*
 * Drives the game build's main menu from a fresh start, two frames and then clicks, and checks
 * drawn items, saved PlayerPrefs, static text fields and the URL and quit lines in the log. Most
 * runs start with no prefs; level, lang and star prefs are seeded to reach the progress, language
 * and level-grid cases.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The game build's main menu, authors, settings and the level grid.
public class MenuTests {
	[Fact]
	public void MainMenuSavesTheTogglesOpensTheLinksAndQuits() {
		// Along the top row, clicks at 1200 and 1080 turn two toggles off and the other four open
		// share and store links; 900 550 quits.
		string output = Play.Run("game", "", "frames 2\nclick 1200 30\nframes 1\nclick 1080 30\nframes 2\nclick 100 30\nframes 1\nclick 300 30\nframes 1\nclick 520 30\nframes 1\nclick 980 30\nframes 1\nclick 900 550\nframes 1\nprefs");
		Assert.True(Play.Drawn("v 1.1") && Play.Drawn("0%"));
		Assert.Contains(Engine.drawn, d => d.background == "soundoff");
		Assert.Contains(Engine.drawn, d => d.background == "musicOff");
		Assert.Equal("off", PlayerPrefs.GetString("sound"));
		Assert.Equal("off", PlayerPrefs.GetString("music"));
		Assert.False(Play.Find("Music").audio.enabled);
		Assert.Contains("OpenURL http://vk.com/share.php?url=", output);
		Assert.Contains("OpenURL https://www.facebook.com/sharer/", output);
		Assert.Contains("OpenURL https://twitter.com/home?status=", output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output);
		Assert.EndsWith("Application.Quit\n", output); // nothing runs after it
		Play.Run("game", "", "screen 800 600\nframes 2"); // the columns follow the width the menu starts with
		// At 800 pixels wide, the Easy button sits at x 40 and Settings at x 440.
		Assert.True(Engine.drawn.Any(d => d.text == "engEasy" && d.rect.x == 40) && Engine.drawn.Any(d => d.text == "engSettings" && d.rect.x == 440));
	}

	// The easy bar follows the saved level; the hard button opens only past level 55.
	[Fact]
	public void ProgressBarsAndTheHardButtonFollowTheSavedLevel() {
		Play.Run("game", "level=55", "frames 2\nclick 300 500\nframes 2");
		// 98.18% is 54 of 55; with level 55 the hard button is still the disabled picture after
		// the click.
		Assert.True(Play.Drawn("98.18%") && Play.Drawn("enghardDisable"));
		Assert.False(Play.Drawn("engHard"));
		Play.Run("game", "level=81", "frames 2\nclick 300 500\nframes 2");
		Assert.False(Play.Drawn("engEasy")); // the hard button opened the grid
		Play.Run("game", "level=81", "frames 2");
		// With level 81 the easy bar is full, and 51.02% is 25 of 49.
		Assert.True(Play.Drawn("100%") && Play.Drawn("51.02%") && Play.Drawn("engHard"));
	}

	[Fact]
	public void AuthorsOpenWithCreditsAndLinksAndATapReturns() {
		string output = Play.Run("game", "", "frames 2\nclick 900 350\nframes 2\nclick 1200 500\nframes 1\nclick 1200 650\nframes 1");
		Assert.True(Play.Drawn("Unity C# Game Developer: Alex Sample") && Play.Drawn("Contacts: developer@mail.example"));
		Assert.False(Play.Drawn("engEasy"));
		Assert.Contains("OpenURL https://www.facebook.com/sample.developer", output);
		Assert.Contains("OpenURL https://vk.com/sample.developer", output);
		// A click at 500 300, away from the two links, closes the authors screen.
		Play.Run("game", "", "frames 2\nclick 900 350\nframes 2\nclick 500 300\nframes 2");
		Assert.True(Play.Drawn("engEasy") && !Play.Drawn("Unity C# Game Developer: Alex Sample"));
	}

	// Russian switches the menu pictures and the texts of the maze scene; English switches back.
	[Fact]
	public void SettingsSwitchLanguageAndControlAndBackRestoresTheMenu() {
		// Starting in English, the click pairs in settings save rus and butt, and 900 550 leaves
		// settings.
		Play.Run("game", "", "frames 2\nclick 900 150\nframes 1\nclick 300 150\nframes 1\nclick 900 350\nframes 1\nclick 300 500\nframes 1\nclick 900 350\nframes 1\nclick 900 550\nframes 2");
		Assert.True(Play.Drawn("rusEasy") && Play.Drawn("rusSettings"));
		Assert.Equal("rus", PlayerPrefs.GetString("lang"));
		Assert.Equal("butt", PlayerPrefs.GetString("control"));
		// The maze scene's static texts change as soon as the language is set in the menu, before
		// any maze loads.
		Assert.Equal("Купить карту\n за 1 звезду", MazeGenerator.buying);
		Assert.Equal("ПОЗДРАВЛЯЕМ! Вы выиграли", tapScreen.text1);
		Play.Run("game", "lang=rus", Play.Start(1) + "click 1250 30\nframes 2");
		Assert.True(Play.Drawn("Осталось 12 сек.") && Play.Drawn("МЕНЮ") && Play.Drawn("Продолжить"));
		// From Russian, the same pairs use 900 150 instead of 900 350 to return to eng and accel.
		Play.Run("game", "lang=rus", "frames 2\nclick 900 150\nframes 1\nclick 300 150\nframes 1\nclick 900 150\nframes 1\nclick 300 500\nframes 1\nclick 900 150\nframes 1\nclick 900 550\nframes 2");
		Assert.True(Play.Drawn("engEasy"));
		Assert.Equal("eng", PlayerPrefs.GetString("lang"));
		Assert.Equal("accel", PlayerPrefs.GetString("control"));
		Assert.Equal("Resume", pmenu.Text1);
	}

	[Fact]
	public void LevelGridShowsStarsPagesAndStartsOnlyUnlockedLevels() {
		string output = Play.Run("game", "level=8 nstars7=2", "frames 2\nclick 300 150\nframes 4");
		// With level 8 the grid opens on the page for levels 7 to 12: level 7 shows its two saved
		// stars, level 8 shows none and level 9 a lock.
		Assert.Equal(new[] { "stars2", "stars0", "butLock" }, new[] { 0, 1, 2 }.Select(i => Engine.drawn[i].background));
		Assert.Equal("7", Engine.drawn[0].text);
		// A click at 50 350 turns back a page to levels 1 and 2 and their seeded star counts.
		Play.Run("game", "level=8 nstars1=3 nstars2=1", "frames 2\nclick 300 150\nframes 2\nclick 50 350\nframes 4");
		Assert.Equal(new[] { "stars3", "stars1" }, new[] { 0, 1 }.Select(i => Engine.drawn[i].background));
		Play.Run("game", "level=8", "frames 2\nclick 300 150\nframes 2\nclick 50 350\nframes 2\nclick 1150 350\nframes 2");
		Assert.True(Play.Drawn("12"));
		Play.Run("game", "level=8", "frames 2\nclick 300 150\nframes 2\nclick 50 600\nframes 2");
		Assert.True(Play.Drawn("engEasy"));
		// Clicking locked level 9 plays the menu click but stays in scene 0.
		output = Play.Run("game", "level=8", "frames 2\nclick 300 150\nframes 2\nclick 1005 216\nframes 3");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Contains("AudioSource.Play Menu click", output);
		Play.Run("game", "level=8", "frames 2\nclick 300 150\nframes 2\nclick 273 216\nframes 3");
		// Starting the page's first slot loads scene 1 with lvl set to 7.
		Assert.Equal((1, 7), (Application.loadedLevel, MazeGenerator.lvl));
	}
}
