/*
 * Gameplay tests drive the GameLevel scene: they reach play, a win or a loss through Launch.Play,
 * Won and Lost, run scripted steps (scene, run, click, press, mouse) with Launch.Do, which returns
 * the state map, and wait with Launch.Until for a condition. The helpers count tagged enemies and
 * formations, and LaunchedInOneCycle measures a launcher's firing rate by marking a prefab so that
 * each clone counts itself on Start.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameplayTests
{
	static List<GameObject> Enemies()
	{
		return new List<GameObject>(GameObject.FindGameObjectsWithTag("Enemy"));
	}

	static int Formations()
	{
		return GameObject.FindGameObjectsWithTag("Formation").Length;
	}

	/// <summary>Counts the clones of a rocket prefab that start during one a_Rate-second cycle, begun mid-cycle.</summary>
	static int LaunchedInOneCycle(string a_Prefab, float a_Rate)
	{
		((GameObject)Resources.Load(a_Prefab)).AddComponent<Launched>();
		// Counting starts between a third and a half of the way into a cycle, away from its edge,
		// so one a_Rate-second run crosses exactly one firing point: with a rate of 0.5 it begins
		// when Time.time % 0.5 lies between about 0.167 and 0.25.
		Launch.Until(() => Time.time % a_Rate > a_Rate / 3f && Time.time % a_Rate < a_Rate / 2f, a_Rate);
		// m_Count is static and shared by every marked prefab, so it is reset just before the
		// measured run, after any clones that started while waiting.
		Launched.m_Count = 0;
		Launch.Do("run " + a_Rate);
		return Launched.m_Count;
	}

	class Launched : MonoBehaviour
	{
		public static int m_Count;

		void Start()
		{
			m_Count++;
		}
	}

	[Fact]
	public void ALevelStartsPausedOnTheInfoScreenThenShowsItsObjectiveForFiveSeconds()
	{
		Launch.Fresh(Launch.NewPrefs("LevelAt=2", "StageAt=1", "StarPoints=250"));
		Dictionary<string, string> _state = Launch.Do("scene GameLevel", "state");
		Assert.Equal("GAMEINFOACTIVE", _state["game state"]);
		Assert.Equal("true", _state["paused"]);
		Assert.Equal("MainMenuPanel, GameInfoScreen", _state["panels"]);
		Assert.Equal("2", _state["level"]);
		Assert.Equal("250", _state["score"]);
		Assert.Equal("Skybox2", RenderSettings.skybox.name);

		// The objective panel lasts five seconds: 4.5 s after skipping it is still up and paused,
		// and one more second brings play, unpaused, with the clock at 3 : 00.
		_state = Launch.Do("run 10", "click OnSkipClicked", "run 4.5", "state");
		Assert.Equal("MainMenuPanel, LevelObjective2", _state["panels"]);
		Assert.Equal("true", _state["paused"]);

		_state = Launch.Do("run 1", "state");
		Assert.Equal("MainMenuPanel, PanelScreen", _state["panels"]);
		Assert.Equal("false", _state["paused"]);
		Assert.Equal("3 : 00", _state["clock"]);
		Launch.NoScriptFailed();
	}

	[Fact]
	public void ALaterStageSkipsStraightIntoPlay()
	{
		Launch.Fresh(Launch.NewPrefs("LevelAt=3", "StageAt=4"));
		Dictionary<string, string> _state = Launch.Do("scene GameLevel", "click OnSkipClicked", "run 0.1", "state");
		Assert.Equal("MainMenuPanel, PanelScreen", _state["panels"]);
		Assert.Equal("false", _state["paused"]);
		Assert.Equal("4", _state["stage"]);
	}

	[Fact]
	public void EnteringFromTheObjectiveWorksOnTheLastLevel()
	{
		Launch.Fresh(Launch.NewPrefs("LevelAt=5", "StageAt=1"));
		Launch.Do("scene GameLevel");
		// Setting the objective flag by hand on level 5 checks that entering play from the
		// objective still works there.
		GameObject.Find("InGame").GetComponent<InGameMenu>().m_InGameLevelObjectiveEnabled = true;
		Dictionary<string, string> _state = Launch.Do("click OnSkipClicked", "run 6", "state");
		Assert.Equal("MainMenuPanel, PanelScreen", _state["panels"]);
		Assert.Equal("false", _state["paused"]);
		Launch.NoScriptFailed();
	}

	[Fact]
	public void WavesOfTheStageSpawnAndFlyIntoTheRegion()
	{
		Launch.Play();
		// GetWave already reads 2 while the wave label shows 1; the six enemies come in two
		// formations that start at z = 30.
		Assert.Equal(2, GUIManager.GetWave());
		Assert.Equal(6, EnemyManager.GetNumberOfEnemies());
		Assert.Equal("1", GameObject.FindGameObjectWithTag("Wave").GetComponent<UILabel>().text);
		Assert.Equal(2, Formations());
		foreach(GameObject go in GameObject.FindGameObjectsWithTag("Formation"))
			Assert.Equal(30f, go.transform.position.z, 3);

		Vector3 _region = GameObject.Find("Region").transform.position;
		Launch.Do("run 4");
		List<GameObject> _enemies = Enemies();
		Assert.Equal(6, _enemies.Count);
		foreach(GameObject enemy in _enemies)
			Assert.True(Vector3.Distance(enemy.transform.position, _region) < 2f);
	}

	[Fact]
	public void RocketsFlyAlongTheCameraAndAKillScoresItsStarPoints()
	{
		Launch.Play();
		Launch.Do("mouse 4 2", "press FireButton");
		Launch.Until(() => GameObject.Find("Rocket(Clone)") != null, 1f);
		Rigidbody _rocket = GameObject.Find("Rocket(Clone)").rigidbody;
		Assert.True(Vector3.Distance(_rocket.velocity.normalized, Camera.main.transform.TransformDirection(Vector3.forward)) < 1e-3f);
		// Each 0.5 s cycle fires once: the launch and the rocket its coroutine adds a frame later.
		Assert.Equal(2, LaunchedInOneCycle("Rocket", 0.5f));

		Launch.Until(() => EnemyManager.m_EnemiesDestroyed > 0, 10f);
		// The first kill of the six adds 50 to the score.
		Assert.Equal(50, GUIManager.GetScore());
		Assert.Equal(5, Enemies().Count);
		Launch.NoScriptFailed();
	}

	[Fact]
	public void TheStageIsWonOnlyWhenEverySpawnedEnemyIsDestroyed()
	{
		Launch.Play();
		List<GameObject> _enemies = Enemies();
		// All but the last enemy take 100 damage; five destroyed with one left must neither show
		// YouWon nor remove the last formation.
		for(int i = 0; i < _enemies.Count - 1; i++)
			_enemies[i].SendMessage("ApplyDamageEnemy", 100f);
		Dictionary<string, string> _state = Launch.Do("run 1", "state");
		Assert.Equal("5", _state["enemies destroyed"]);
		Assert.DoesNotContain("YouWon", _state["panels"]);
		Assert.Equal(1, Formations());

		_enemies[_enemies.Count - 1].SendMessage("ApplyDamageEnemy", 100f);
		_state = Launch.Do("run 1", "state");
		Assert.Equal("MainMenuPanel, YouWon", _state["panels"]);
		Assert.Equal(0, Formations());
	}

	[Fact]
	public void ClearingAStageByFireShowsTheWinPanelAndSavesTheScore()
	{
		Dictionary<string, string> _state = Launch.Won("StarPoints=40");
		Assert.Equal("MainMenuPanel, YouWon", _state["panels"]);
		Assert.Equal("true", _state["paused"]);
		// Clearing a stage adds 300: 40 from the prefs plus 300 gives 340, and that total is what
		// is saved.
		Assert.Equal("340", _state["score"]);
		Assert.Equal("level 1, stage 1, star points 340", _state["saved progress"]);
		Assert.False(GameObject.FindGameObjectWithTag("ShootFrom").GetComponent<MissileLauncher>().m_FireMissile);
		Launch.NoScriptFailed();
	}

	[Fact]
	public void EnemyRocketsHitThePlayer()
	{
		Launch.Play();
		Launch.Do("run 1");
		Assert.NotNull(GameObject.Find("RocketEnemy(Clone)"));
		// One second is enough for an enemy rocket, flying toward negative z, to lower health and
		// raise the alert.
		Assert.True(GameObject.Find("RocketEnemy(Clone)").rigidbody.velocity.z < 0f);
		Assert.True(GUIManager.GetHealth() < 100);
		Assert.True(Player.GetAlert());
		int _launchers = Enemies().FindAll(e => e.GetComponentInChildren<EnemyMissileLauncher>() != null).Count;
		// Each enemy with a launcher among its children fires once per 3 s cycle, so one cycle
		// counts as many launches as there are such enemies.
		Assert.Equal(_launchers, LaunchedInOneCycle("RocketEnemy", 3f));
	}

	[Fact]
	public void TheCentreRayLocksAnEnemyAndEnemiesOutOfViewRaiseAlerts()
	{
		Launch.Play();
		Launch.Do("run 2");
		Camera _camera = Camera.main;
		RaycastHit _hit;
		// The ray from the screen centre is limited to 500 units and to layer 11 (mask 1 << 11);
		// only the enemy it hits may have its HUD marker active.
		Assert.True(Physics.Raycast(_camera.ScreenPointToRay(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f)), out _hit, 500f, 1 << 11));
		foreach(GameObject enemy in Enemies())
			Assert.Equal(enemy == _hit.collider.gameObject, enemy.GetComponentInChildren<EnemyHud>().m_Active);

		Player _player = GameObject.FindGameObjectWithTag("Turret").GetComponent<Player>();
		_player.m_LeftAlert.SetActive(false);
		// Turning the view with mouse 40 0 leaves no enemy under the centre, so every HUD marker
		// goes off and the hidden left alert comes back on.
		Launch.Do("mouse 40 0", "run 0.1");
		Assert.True(_player.m_LeftAlert.activeSelf);
		Assert.False(Enemies().Exists(e => e.GetComponentInChildren<EnemyHud>().m_Active));
	}

	[Fact]
	public void TheRoundClockCountsDownFromThreeMinutes()
	{
		Launch.Play();
		Assert.Equal("3 : 00", Launch.Do("state")["clock"]);
		// The clock shows whole seconds left: 180 - 1.5 = 178.5 reads 2 : 58, and after 113 more
		// seconds 65.5 reads 1 : 05.
		Assert.Equal("2 : 58", Launch.Do("run 1.5", "state")["clock"]);
		Assert.Equal("1 : 05", Launch.Do("run 113", "state")["clock"]);
	}

	[Fact]
	public void TheClockRunningOutLosesTheStageAndSavesIt()
	{
		Dictionary<string, string> _state = Launch.Lost("StarPoints=70");
		Assert.Equal("MainMenuPanel, YouLost", _state["panels"]);
		Assert.Equal("true", _state["paused"]);
		Assert.Equal("level 1, stage 1, star points 70", _state["saved progress"]);
		Assert.StartsWith("session started, last event You LOST", _state["analytics"]);
		// A loss below stage 5 sets m_ChangeStage but keeps the level change off; the next test
		// shows stage 5 turning it on.
		Assert.True(EnemyManager.m_ChangeStage);
		Assert.False(CountDownTimer.m_ActivateChangeLevel);
	}

	[Fact]
	public void TheClockRunningOutOnTheFifthStageLosesAndAllowsTheLevelChange()
	{
		Dictionary<string, string> _state = Launch.Lost("LevelAt=2", "StageAt=5");
		Assert.Equal("MainMenuPanel, YouLost", _state["panels"]);
		Assert.True(EnemyManager.m_ChangeStageToOne);
		Assert.True(CountDownTimer.m_ActivateChangeLevel);
	}

	[Fact]
	public void ClearingLevelFiveStageTwoEndsTheGameAndReturnsToTheMenuTwentySecondsLater()
	{
		Launch.Fresh(Launch.NewPrefs("LevelAt=5", "StageAt=2"));
		Dictionary<string, string> _state = Launch.Do("scene GameLevel", "state");
		Assert.Equal("1", _state["level"]);
		Launch.Do("click OnSkipClicked", "run 0.1", "press FireButton");
		Launch.Until(() => GameObject.Find("GameOverBG") != null, 20f);
		float _over = Time.time;
		_state = Launch.Do("state");
		Assert.Contains("GameOverBG", _state["panels"]);
		// The end of the game saves level 1, stage 1 and the 300 points of the cleared stage,
		// although LevelAt started at 5.
		Assert.Equal("level 1, stage 1, star points 300", _state["saved progress"]);

		// Debug.Log here writes to Console.Error, so swapping the error writer captures what the
		// scripts log during the wait.
		System.IO.StringWriter _log = new System.IO.StringWriter();
		System.Console.SetError(_log);
		Launch.Until(() => Application.loadedLevelName == "Manager", 30f);
		// With zero decimal places, the return to Manager must come 20 s after the game ended, to
		// the nearest second.
		Assert.Equal(20f, Time.time - _over, 0);
		// The 20 s wait starts once, in the frame the game ended, not again every frame.
		Assert.DoesNotContain("OPEN MAIN MENU IN", _log.ToString());
		Assert.Equal("MainMenuPanel", Launch.Do("state")["panels"]);
		Launch.NoScriptFailed();
	}
}
