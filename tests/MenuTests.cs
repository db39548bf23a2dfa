/*
 * Drives the start menu, main menu, level intros and sound settings with clicks, keys and presses
 * at screen points. Results are read from logged lines, the draw list and PlayerPrefs. The tests
 * cover store links and scene loads, the Escape quit dialog, music and sound toggles stored as
 * "True" or "False", a help screen that swallows the next touch, and a badge hidden while pressed.
 * They also cover intros that load two seconds after next or back, and music-off pausing the
 * listener.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartMenuPlayLoadsTheMainMenuAndMoreGamesOpensTheStore()
	{
		Setups.Build("startmenu");
		Engine.Frame();
		Engine.Click(950, 170);
		Assert.False(Find<Menuesd>().closeDialog);
		Engine.Click(288, 399);
		Assert.Single(Lines("OpenURL https://play.google.com/store/apps/dev?id=DEVELOPER_ID"));
		Engine.Click(275, 298);
		Assert.Single(Lines("StartActivityIndicator"));
		Assert.Single(Lines("LoadLevel 1"));
		// Of the three clicks, exactly two log the button sound.
		Assert.Equal(2, Lines("PlayOneShot buttonClick").Length);
	}

	[Fact]
	public void StartMenuEscapeTogglesTheQuitDialogWhoseButtonsQuitOrClose()
	{
		Setups.Build("startmenu");
		Engine.Key(KeyCode.Escape);
		Assert.True(Drawn("texQuit"));
		Engine.Click(870, 470);
		Engine.Frame();
		Assert.False(Drawn("texQuit"));
		// Escape toggles the dialog, so pressing it twice in a row opens it and shuts it again.
		Engine.Key(KeyCode.Escape);
		Engine.Key(KeyCode.Escape);
		Assert.False(Drawn("texQuit"));
		Engine.Key(KeyCode.Escape);
		Engine.Click(390, 470);
		Assert.Single(Lines("Quit"));
	}

	[Fact]
	public void MainMenuSwitchesMusicAndSoundAndPlayLoadsTheMission()
	{
		Setups.Build("menu");
		GameObject musicOff = GameObject.Find("musicOff");
		Engine.Click(1094, 298);
		// MusicOn flips between "True" and "False" on each click, and the musicOff object is
		// active only while it is "False".
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.False(musicOff.activeSelf);
		Engine.Click(1094, 298);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.True(musicOff.activeSelf);
		Engine.Click(1094, 457);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.False(MainMenuUI.isSoundOff);
		Engine.Click(1094, 457);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.True(MainMenuUI.isSoundOff);
		Engine.Click(200, 298);
		Assert.Single(Lines("OpenURL https://play.google.com/store/search?q=sampledeveloper"));
		Engine.Click(646, 342);
		Assert.Single(Lines("StartActivityIndicator"));
		Assert.Single(Lines("LoadLevel 2"));
	}

	[Fact]
	public void MainMenuShowsTheStoredMusicState()
	{
		PlayerPrefs.SetString("MusicOn", "True");
		Setups.Build("menu");
		Engine.Frame();
		// The drawn button follows the stored value from frame to frame without a rebuild:
		// musicOff while "True", musicOn while "False".
		Assert.True(Drawn("musicOff 1"));
		PlayerPrefs.SetString("MusicOn", "False");
		Engine.Frame();
		Assert.True(Drawn("musicOn 1"));
	}

	[Fact]
	public void MainMenuHelpStaysUntilAnyKeyOrTouchWithoutPressingTheMenuBelow()
	{
		Setups.Build("menu");
		Engine.Click(640, 600);
		Engine.Wait(1);
		Assert.True(Drawn("Helpscreen"));
		Engine.Key(KeyCode.Space);
		Engine.Frame();
		Assert.False(Drawn("Helpscreen"));
		Engine.Click(640, 600);
		// The touch that closes help lands on the play button, yet it must not press it, so no
		// LoadLevel 2 is logged.
		Engine.Click(646, 342);
		Engine.Frame();
		Assert.False(Drawn("Helpscreen"));
		Assert.Empty(Lines("LoadLevel 2"));
	}

	[Fact]
	public void MainMenuTryMeBadgeHidesWhilePressed()
	{
		Setups.Build("menu");
		Engine.Frame();
		Assert.True(Drawn("texTryme"));
		Engine.Press(50, 50);
		Engine.Frame();
		Assert.False(Drawn("texTryme"));
		Engine.Release();
		Engine.Frame();
		Assert.True(Drawn("texTryme"));
	}

	[Fact]
	public void MainMenuEscapeOpensTheQuitDialogWhoseButtonsQuitOrCancel()
	{
		Setups.Build("menu");
		Engine.Key(KeyCode.Escape);
		Engine.Click(865, 468);
		Engine.Frame();
		Assert.False(Drawn("quit"));
		Engine.Key(KeyCode.Escape);
		Assert.True(Drawn("quit"));
		Engine.Click(441, 468);
		Assert.Single(Lines("Quit"));
	}

	[Fact]
	public void MainMenuOnTheMissionSceneDrawsOnlyTheBackground()
	{
		Setups.Build("menu");
		Application.loadedLevel = 2;
		Engine.Frame();
		// On scene 2, the main menu draws nothing but the full-screen background.
		Assert.Equal(new[] { "DrawTexture (0, 0, 1280, 720) menuScreen" }, Engine.Draws);
	}

	/// <summary>
	/// Each row gives the intro setup, its image, the line that next logs and the line that back
	/// logs. Level 3's next logs "Log no" instead of a load. Next is at x 1190 and back at x 128.
	/// </summary>
	[Theory]
	[InlineData("intro1", "Level-1", "LoadLevel 2", "LoadLevel 0")]
	[InlineData("intro2", "Level-2", "LoadLevel 3", "LoadLevel 1")]
	[InlineData("intro3", "Level-3", null, "LoadLevel 2")]
	[InlineData("intro4", "Level-4", "LoadLevel 6", "LoadLevel 4")]
	[InlineData("intro5", "Level-5", "LoadLevel 7", "LoadLevel 5")]
	public void LevelIntroDrawsItsImageAndLoadsTwoSecondsAfterNextOrBack(string setup, string image, string next, string back)
	{
		Setups.Build(setup);
		Engine.Click(1190, 540);
		Assert.True(Drawn(image));
		Assert.True(Drawn("next"));
		Assert.True(Drawn("previous"));
		// At 1.9 seconds nothing has loaded; by 2.1 seconds the load is logged.
		Engine.Wait(1.9f);
		Assert.DoesNotContain("LoadLevel", log.ToString());
		Engine.Wait(0.2f);
		if (next == null)
			Assert.Single(Lines("Log no"));
		else
			Assert.Single(Lines(next));
		Setups.Build(setup);
		Engine.Click(128, 540);
		Engine.Wait(2.1f);
		Assert.Single(Lines(back));
	}

	[Fact]
	public void SoundSettingsDefaultOnAndMusicOffPausesTheListener()
	{
		Setups.Build("settings");
		Engine.Frame();
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Engine.Click(646, 313);
		Engine.Frame();
		// Turning music off pauses the listener and makes no button sound; turning it back on
		// resumes and sounds once. Of the two sound-toggle clicks, only one adds a sound.
		Assert.True(AudioListener.pause);
		Assert.Empty(Lines("PlayOneShot buttonClick"));
		Engine.Click(646, 313);
		Engine.Frame();
		Assert.False(AudioListener.pause);
		Assert.Single(Lines("PlayOneShot buttonClick"));
		Engine.Click(646, 450);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Engine.Click(646, 450);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(2, Lines("PlayOneShot buttonClick").Length);
	}
}
