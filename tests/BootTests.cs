/*
 * Start-up and persistence tests: each builds a preference file with Launch.NewPrefs, boots on it
 * with Launch.Fresh and checks what the game reads or writes. Relaunching with the same string
 * from NewPrefs is how they prove values survive. The checks cover the menu scene at boot, the
 * settings seeded on a first launch, saved progress, the high-score list and the gate on player
 * damage.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void TheMenuSceneBootsWithSeededSettingsSoundBannerAndAnalytics()
	{
		Launch.Fresh(Launch.NewPrefs());
		Dictionary<string, string> _state = Launch.Do("state");

		Assert.Equal("Manager", _state["scene"]);
		Assert.Equal("MainMenuPanel", _state["panels"]);
		Assert.Equal("level 1, stage 1, star points 0", _state["saved progress"]);
		Assert.Equal("session started, last event ", _state["analytics"]);
		Assert.True(Admob.AdvertisementHandler.m_Instantiated);
		Assert.Equal("MENU", GameObject.Find("One shot audio").audio.clip.name);
		Launch.NoScriptFailed();
	}

	[Fact]
	public void AFirstLaunchSeedsTheSettingsAndTheNextLoadsWhatWasSaved()
	{
		string _prefs = Launch.NewPrefs();
		Launch.Fresh(_prefs);
		// A first launch seeds SoundEnabled with 2; MenuTests boots with SoundEnabled=1 to get
		// silence, and the seeded cool-downs match the GameManager getters.
		Assert.Equal(2, PlayerPrefs.GetInt("SoundEnabled"));
		Assert.Equal(1.5f, PlayerPrefs.GetFloat("Sensitivity"));
		Assert.Equal(1.5f, GameManager.GetSensitivity());
		Assert.Equal(8f, GameManager.GetSecondaryCoolDown());
		Assert.Equal(3f, GameManager.GetShieldCoolDown());
		Assert.Equal(new int[] { 10, 50, 80, 50 }, new int[] { PlayerPrefs.GetInt("PrimaryWeaponDamage"), PlayerPrefs.GetInt("PrimaryWeaponSpeed"), PlayerPrefs.GetInt("SecondaryWeaponDamage"), PlayerPrefs.GetInt("SecondaryWeaponSpeed") });
		Assert.Equal(new float[] { 3f, 8f, 3f }, new float[] { PlayerPrefs.GetFloat("PrimaryWeaponCoolDownTime"), PlayerPrefs.GetFloat("SecondaryWeaponCoolDown"), PlayerPrefs.GetFloat("ShieldWeaponCoolDown") });
		// The equipped ids start at -1; ShopAndHudTests shows SecondaryId -1 leaves no hangar row
		// greyed.
		Assert.Equal(new int[] { -1, -1, -1 }, new int[] { PlayerPrefs.GetInt("PrimaryId"), PlayerPrefs.GetInt("SecondaryId"), PlayerPrefs.GetInt("ShieldId") });

		Launch.Fresh(_prefs);
		Assert.Equal(1.5f, GameManager.GetSensitivity());
		Assert.Equal(0.5f, GameManager.GetSliderValue());

		// The asserts below tie 3 to the level, 7 to StageAt, 0.8 to sensitivity, 1200 to
		// StarPoints, 20 to primary damage, and 7 and 2 to the secondary and shield cool-downs;
		// after the relaunch m_StageInfo reads 1 while StageAt holds 7.
		SavingGameProgressionManager._instance.SaveGameProgression(3, 7, 2, 0.8f, 1200, 20, 60, 2.5f, 90, 55, 7f, 2f);
		Launch.Fresh(_prefs);

		Assert.Equal(3, GameManager.m_LevelInfo);
		Assert.Equal(1, GameManager.m_StageInfo);
		Assert.Equal(7, PlayerPrefs.GetInt("StageAt"));
		Assert.Equal(0.8f, GameManager.GetSensitivity());
		Assert.Equal(7f, GameManager.GetSecondaryCoolDown());
		Assert.Equal(2f, GameManager.GetShieldCoolDown());
		Assert.Equal(1200, PlayerPrefs.GetInt("StarPoints"));
		Assert.Equal(20, PlayerPrefs.GetInt("PrimaryWeaponDamage"));
	}

	[Fact]
	public void HighScoresKeepTheBestTenHighestFirstAcrossLaunches()
	{
		string _prefs = Launch.NewPrefs();
		Launch.Fresh(_prefs);
		// Eleven scores go in and ten are kept: the tied 300s stay in the order they were saved,
		// and the lowest, low0 at 100, drops out.
		HighScoreManager._instance.SaveHighScore("ann", 300);
		HighScoreManager._instance.SaveHighScore("bob", 900);
		HighScoreManager._instance.SaveHighScore("cid", 300);
		for(int i = 0; i < 8; i++)
			HighScoreManager._instance.SaveHighScore("low" + i, 100 + i);

		Launch.Fresh(_prefs);
		List<string> _names = HighScoreManager._instance.GetHighScore().ConvertAll(s => s.name + " " + s.score);

		Assert.Equal(10, _names.Count);
		Assert.Equal(new string[] { "bob 900", "ann 300", "cid 300", "low7 107" }, _names.GetRange(0, 4));
		Assert.DoesNotContain("low0 100", _names);
	}

	[Fact]
	public void ThePlayerLosesHealthOnlyWhileItsHealthIsActive()
	{
		Launch.Fresh(Launch.NewPrefs());
		Launch.Do("scene GameLevel");
		GameObject _turret = GameObject.FindGameObjectWithTag("Turret");

		// From full health a 2.5 hit reads back as 97, and any hit raises the player's alert.
		_turret.SendMessage("ApplyDamagePlayer", 2.5f);
		Assert.Equal(97, GUIManager.GetHealth());
		Assert.True(Player.GetAlert());

		Player.m_PlayerHealthActive = false;
		_turret.SendMessage("ApplyDamagePlayer", 50f);
		Assert.Equal(97, GUIManager.GetHealth());

		Player.m_PlayerHealthActive = true;
		// A hit larger than what is left stops at 0 rather than going negative, and switches the
		// health gate off.
		_turret.SendMessage("ApplyDamagePlayer", 500f);
		Assert.Equal(0, GUIManager.GetHealth());
		Assert.False(Player.m_PlayerHealthActive);
	}
}
