/*
 * Menu tests follow button clicks, the Escape key and device pauses through the panel stack
 * reported in the state map's panels entry, from the main menu and pause screen through the win
 * and lose menus to name entry and the high-score screen. Each block after Launch.Won or
 * Launch.Lost is checked from the YouWon or YouLost panel it leaves. They also check the banner
 * counters and where the game's sounds play.
 */
using System.Collections.Generic;
using Admob;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TheBackKeyInTheMainMenuTogglesTheExitPanel()
	{
		Launch.Fresh(Launch.NewPrefs());
		Assert.Equal("Exit", Launch.Do("key Escape", "state")["panels"]);
		Assert.Equal("MainMenuPanel", Launch.Do("key Escape", "state")["panels"]);
	}

	[Fact]
	public void PauseResumeHelpAndQuitFollowTheirButtonsAndTheBackKey()
	{
		Assert.Equal("MainMenuPanel, PanelScreen", Launch.Play()["panels"]);
		// Pausing is checked at once, but each resume below runs 0.1 s before the paused flag is
		// read as false.
		Dictionary<string, string> _state = Launch.Do("click OnPauseCLick", "state");
		Assert.Equal("MainMenuPanel, PauseScreen", _state["panels"]);
		Assert.Equal("true", _state["paused"]);
		_state = Launch.Do("click ContinueInPauseClicked", "run 0.1", "state");
		Assert.Equal("MainMenuPanel, PanelScreen", _state["panels"]);
		Assert.Equal("false", _state["paused"]);

		_state = Launch.Do("key Escape", "state");
		Assert.Equal("MainMenuPanel, PauseScreen", _state["panels"]);
		Assert.Equal("true", _state["paused"]);
		_state = Launch.Do("key Escape", "run 0.1", "state");
		Assert.Equal("MainMenuPanel, PanelScreen", _state["panels"]);
		Assert.Equal("false", _state["paused"]);

		// Help opens from the pause screen and its back button returns there; quitting asks first,
		// No goes back to pause and Yes loads the Manager scene.
		Assert.Equal("MainMenuPanel, InGameControlInfo", Launch.Do("key Escape", "click OnHelpClicked", "state")["panels"]);
		Assert.Equal("MainMenuPanel, PauseScreen", Launch.Do("click OpenPauseScreenBack", "state")["panels"]);
		Assert.Equal("MainMenuPanel, YouWantToQuit", Launch.Do("click OnMainMenuClicked", "state")["panels"]);
		Assert.Equal("MainMenuPanel, PauseScreen", Launch.Do("click NoClicked", "state")["panels"]);
		_state = Launch.Do("click OnMainMenuClicked", "click YesClicked", "state");
		Assert.Equal("Manager", _state["scene"]);
		Assert.Equal("MainMenuPanel", _state["panels"]);
		Launch.NoScriptFailed();
	}

	[Fact]
	public void TheWinMenusContinueToTheNextStageRetreatOrGoToTheHangar()
	{
		Launch.Won();
		// Clicking the YouWon panel itself moves on to the ContinueQuit choice.
		Assert.Equal("MainMenuPanel, ContinueQuit", Launch.Do("click YouWon", "state")["panels"]);

		Launch.Won();
		// Continue starts stage 2 with health reset to 100 and has already saved stage 2 with the
		// 300 points the win earned.
		Dictionary<string, string> _state = Launch.Do("click ContinueInLostClicked", "run 0.1", "state");
		Assert.Equal("MainMenuPanel, PanelScreen", _state["panels"]);
		Assert.Equal("2", _state["stage"]);
		Assert.Equal("100", _state["health"]);
		Assert.Equal("level 1, stage 2, star points 300", _state["saved progress"]);

		Launch.Won();
		Assert.Equal("MainMenuPanel, ConfirmationMessageWin", Launch.Do("click RetreatClickedInWin", "state")["panels"]);
		Assert.Equal("MainMenuPanel, YouWon", Launch.Do("click noClickedInConfirmationWin", "state")["panels"]);
		// Retreat asks for confirmation: No returns to YouWon, Yes loads Manager.
		Assert.Equal("Manager", Launch.Do("click RetreatClickedInWin", "click YesClickedInConfirmationWin", "state")["scene"]);

		Launch.Won();
		// The hangar button loads Manager with the Buy panel open, after saving stage 2.
		_state = Launch.Do("click OnHangerClickedFromYouWon", "state");
		Assert.Equal("Manager", _state["scene"]);
		Assert.Equal("MainMenuPanel, Buy", _state["panels"]);
		Assert.Equal("level 1, stage 2, star points 300", _state["saved progress"]);
		Launch.NoScriptFailed();
	}

	[Fact]
	public void AfterTheFifthStageContinueMovesToTheNextLevel()
	{
		Launch.Won("LevelAt=2", "StageAt=5");
		// After stage 5, Continue moves to level 3 stage 1, shows that level's objective and
		// skybox and saves the new position.
		Dictionary<string, string> _state = Launch.Do("click ContinueInLostClicked", "state");
		Assert.Equal("3", _state["level"]);
		Assert.Equal("1", _state["stage"]);
		Assert.Contains("LevelObjective3", _state["panels"]);
		Assert.Equal("level 3, stage 1, star points 300", _state["saved progress"]);
		Assert.Equal("Skybox3", RenderSettings.skybox.name);
	}

	[Fact]
	public void TheLoseMenusRetryQuitRetreatOrGoToTheHangar()
	{
		Assert.Equal("MainMenuPanel, YouLost", Launch.Lost()["panels"]);
		// Quit from RetryQuit, once confirmed, opens Input for a name rather than leaving the
		// scene.
		Assert.Equal("MainMenuPanel, RetryQuit", Launch.Do("click YouLost", "state")["panels"]);
		Assert.Equal("MainMenuPanel, ConfirmationMessage", Launch.Do("click QuitInRetry", "state")["panels"]);
		Assert.Equal("MainMenuPanel, Input", Launch.Do("click YesClickedInConfirmation", "state")["panels"]);

		Launch.Lost();
		// Retry restarts the stage with health 100, a full 3 : 00 clock and play resumed.
		Dictionary<string, string> _state = Launch.Do("click RetryInRetry", "run 0.1", "state");
		Assert.Equal("MainMenuPanel, PanelScreen", _state["panels"]);
		Assert.Equal("100", _state["health"]);
		Assert.Equal("3 : 00", _state["clock"]);
		Assert.Equal("false", _state["paused"]);

		Launch.Lost();
		Assert.Equal("MainMenuPanel, ConfirmationMessageLost", Launch.Do("click RetreatClickedInLost", "state")["panels"]);
		Assert.Equal("MainMenuPanel, YouLost", Launch.Do("click noClickedInConfirmationLost", "state")["panels"]);
		Assert.Equal("Manager", Launch.Do("click RetreatClickedInLost", "click YesClickedInConfirmationLost", "state")["scene"]);

		Launch.Lost();
		_state = Launch.Do("click OnHangerClickedFromYouLost", "state");
		Assert.Equal("Manager", _state["scene"]);
		Assert.Equal("MainMenuPanel, Buy", _state["panels"]);
		Launch.NoScriptFailed();
	}

	[Fact]
	public void SubmittingANameRefusesEmptyAndListedWordsThenKeepsTheHighScore()
	{
		Launch.Won();
		string _prefs = Launch.m_Prefs;
		// Submitting with nothing typed shows EnableLabel and stays on Input.
		Dictionary<string, string> _state = Launch.Do("click SubmitClickedInYouWon", "click SubmitName", "state");
		Assert.Equal("MainMenuPanel, Input, EnableLabel", _state["panels"]);

		// hell on its own is refused with the bad-words alert and saves nothing, while Hellcat
		// below, which contains it, is accepted.
		_state = Launch.Do("type hell", "click SubmitName", "state");
		Assert.Equal("MainMenuPanel, Input, EnableLabelAlertBadWords", _state["panels"]);
		Assert.Equal("", _state["high scores"]);

		_state = Launch.Do("type Hellcat", "click SubmitName", "state");
		Assert.Equal("Manager", _state["scene"]);
		Assert.Equal("MainMenuPanel, HighScorePanel", _state["panels"]);
		Assert.Equal("300", _state["leaderboard scores"]);
		Assert.Equal("Hellcat", MenuControllerHighScoreSCreen.highscore[0].name);

		// m_Prefs is kept from the win, so relaunching on it proves the score was written to the
		// preference file.
		Launch.Fresh(_prefs);
		Assert.Equal("Hellcat 300", Launch.Do("state")["high scores"]);
		Launch.NoScriptFailed();
	}

	[Fact]
	public void SubmittingWithNoScoreGoesStraightToTheMenu()
	{
		Launch.Lost();
		// With no score the YouLost submit button is off, so name entry is reached only through
		// Quit, and submitting from there saves nothing.
		Assert.False(GameObject.Find("SubmitClickedInYouLost").GetComponent<UIButtonMessage>().enabled);
		Dictionary<string, string> _state = Launch.Do("click YouLost", "click QuitInRetry", "click YesClickedInConfirmation", "type Ace", "click SubmitName", "state");
		Assert.Equal("Manager", _state["scene"]);
		Assert.Equal("MainMenuPanel, HighScorePanel", _state["panels"]);
		Assert.Equal("", _state["high scores"]);
		Assert.Equal("", _state["leaderboard scores"]);
	}

	[Fact]
	public void TheDeviceInterruptOpensThePauseScreenInPlay()
	{
		Launch.Play();
		// Going to the background and back opens the pause screen during play, and Escape resumes.
		Dictionary<string, string> _state = Launch.Do("apppause true", "apppause false", "state");
		Assert.Equal("MainMenuPanel, PauseScreen", _state["panels"]);
		Assert.Equal("true", _state["paused"]);
		_state = Launch.Do("key Escape", "run 0.1", "state");
		Assert.Equal("MainMenuPanel, PanelScreen", _state["panels"]);
		Assert.Equal("false", _state["paused"]);
	}

	[Fact]
	public void TheBackKeyAndInterruptsAreIgnoredOnTheInfoObjectiveAndWinScreens()
	{
		Launch.Fresh(Launch.NewPrefs());
		// On the info screen, the objective and YouWon, neither Escape nor an interrupt changes
		// the panels.
		Assert.Equal("MainMenuPanel, GameInfoScreen", Launch.Do("scene GameLevel", "key Escape", "apppause true", "state")["panels"]);
		Assert.Equal("MainMenuPanel, LevelObjective1", Launch.Do("click OnSkipClicked", "key Escape", "apppause true", "state")["panels"]);
		Launch.Won();
		Assert.Equal("MainMenuPanel, YouWon", Launch.Do("key Escape", "apppause true", "state")["panels"]);
	}

	[Fact]
	public void TheBannerAndIconShowWhileAnOverlayIsUpOncePerChange()
	{
		Launch.Fresh(Launch.NewPrefs());
		// The counters count changes, not frames: hidden at the menu, shown on the objective,
		// hidden in play and shown on pause make two shows and one hide, so the hidden state at
		// start counts no hide.
		Assert.Equal("banner hidden, leaderboard icon hidden", Launch.Do("state")["ads"]);
		Assert.Equal("banner shown, leaderboard icon shown", Launch.Do("scene GameLevel", "click OnSkipClicked", "state")["ads"]);
		Assert.Equal("banner hidden, leaderboard icon hidden", Launch.Do("run 6", "state")["ads"]);
		Assert.Equal("banner shown, leaderboard icon shown", Launch.Do("click OnPauseCLick", "run 0.1", "state")["ads"]);
		Assert.Equal(2, AdvertisementHandler.m_ShowCount);
		Assert.Equal(1, AdvertisementHandler.m_HideCount);
	}

	[Fact]
	public void WithSoundOnTheGameSoundsPlayThroughSoundManager()
	{
		Launch.Play();
		AudioSource _sound = GameObject.FindGameObjectWithTag("AudioManager").audio;
		Launch.Do("press FireButton");
		// The sound source on the AudioManager object plays each clip in turn: the laser on
		// firing, the destruction on a kill and WIN at the end.
		Launch.Until(() => _sound.clip != null && _sound.clip.name == "laser_gun", 1f);
		Launch.Until(() => _sound.clip.name == "enemies_unit_destroyed", 10f);
		Launch.Until(() => _sound.clip.name == "WIN", 10f);

		// A clip played through AudioManager.PlaySound goes on the main camera's object, looping
		// and playing.
		AudioSource _music = AudioManager.PlaySound(new AudioClip("Music", 30f), 0.5f, 1f);
		Assert.Same(Camera.main.gameObject, _music.gameObject);
		Assert.True(_music.loop && _music.isPlaying);
	}

	[Fact]
	public void WithSoundOffNoGameSoundPlays()
	{
		Launch.Won("SoundEnabled=1");
		// SoundEnabled=1 keeps a whole won stage silent and is not overwritten by the first-launch
		// value of 2.
		Assert.Null(GameObject.FindGameObjectWithTag("AudioManager").audio.clip);
		Assert.Equal(1, PlayerPrefs.GetInt("SoundEnabled"));
	}
}
