/*
 * Drives enemy spawning through a level, stage and wave progression. Each frame, Update records
 * Time.time and runs the time-based routine. That routine reads the current level, stage and wave
 * from GUIManager, advances them and writes them back. Wave limits and tick intervals come from
 * per-level, per-stage arrays on GamePlayManager, and each wave instantiates every prefab in one
 * of 25 serialized lists picked by level and stage. A Spawn coroutine started in Start
 * periodically raises the static _SpawningActive flag, which one branch consumes to release a
 * wave. Kill and total counts are static fields shared with other classes, and when every counted
 * enemy is destroyed the routine saves progress and sets the win or game-over state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;		



/// <summary>
/// Needs a GameObject tagged GamePlayManager and one tagged ShootFrom in the scene. Start looks
/// both up, and later code dereferences them without checks.
/// </summary>
public class EnemyManager : MonoBehaviour 
{
	
	/// <summary>
	/// Selects which routine advances the game. Start always sets TIMEBASED, and GameProgressModev1
	/// acts only on that value.
	/// </summary>
	public enum InGameProgressMode
	{
		TIMEBASED, 
		SCOREBASED,
		KILLSBASED,
		WAVEBASED,
		DEFAULT
	}
	
	private EnemyMob m_EnemyMob;
	private EnemyMode m_EnemyMode;
		
	/// <summary>
	/// Values EnemyMob1 to EnemyMob5 map to m_EnemyMobPrefab indices 0 to 4 in EnemyMobSpawn.
	/// Default matches no case there, so it spawns nothing.
	/// </summary>
	enum EnemyMob
	{
		EnemyMob1,
		EnemyMob2,
		EnemyMob3,
		EnemyMob4,
		EnemyMob5,			
		Default
	}
		
	enum EnemyMode
	{
		JungleGame,
		SpaceGame
	}
		
	// We need to store our prefab that defines our bad guy
	public GameObject[] m_EnemyMobPrefab;
	public static bool m_SpawnEnemyMob;
	// We need to store the position we want the baddy to spawn from 
	public Transform m_SpawnPos;
	
	/// <summary>
	/// Holds only the most recent instance, because each Instantiate call overwrites it.
	/// </summary>
	GameObject go;
	
	public bool m_ModeToActivate;
	
	/// <summary>
	/// Seconds passed to WaitForSpawn, and also the period of the clock gate in EnemyMobWaveBased.
	/// </summary>
	private float m_WaitingTimeToSpawn = 15.0f;
	
	/// <summary>
	/// Overwritten with Time.time at the start of every Update, then reduced in place to the
	/// remainder used by the spawn-time gates.
	/// </summary>
	private float m_TimeToSpawn;
	
	public int m_NumberOfWave = 1;
		
	/// <summary>
	/// Seconds between time-based wave ticks. It is replaced from GamePlayManager's per-stage
	/// spawn-rate arrays whenever the level and stage match a case.
	/// </summary>
	public int EnemyMobSpawnRate = 5;
	
	private Vector2 m_ScreenRangeX = new Vector2(-200, 200);
	private Vector2 m_ScreenRangeY = new Vector2(-150, 150);
	
	/// <summary>
	/// Each element is one spawn area's (min, max) range, X in this array and Y in the next at the
	/// same index. RandomSpawnPositionXY reads indices 0 to 2, so both arrays need at least three
	/// entries.
	/// </summary>
	public Vector2[]  m_ScreenRangeRange3X;
	public Vector2[]  m_ScreenRangeRange3Y;
	
	/// <summary>
	/// Kill count shared as a static. This class only reads it, copies it or sets it to zero, and
	/// compares it with m_TotalNumberOfEnemies to tell how many enemies are still alive.
	/// </summary>
	public static int m_EnemiesDestroyed;
	/// <summary>
	/// Copy of m_EnemiesDestroyed taken through SetNumberOfEnemiesKilled and returned by
	/// GetNumberOfEnemiesDestroyed.
	/// </summary>
	public static int m_EnemiesDestroyedTemp;
	/// <summary>
	/// Running count of enemies counted as spawned. SetNumberOfEnemies adds to it, and it is zeroed
	/// when a level is won or the game ends.
	/// </summary>
	public static int m_TotalNumberOfEnemies;
	
	private int m_NumberOfEnemiesToSpawn;
	/// <summary>
	/// Number of waves in the current stage; a stage ends when m_NumberOfWave reaches it.
	/// StageBasedWaveLimit refreshes it from GamePlayManager.
	/// </summary>
	public int m_WaveLimit = 5;
	public int m_NumberOfStage = 1;
	public int m_NumberOfLevel = 1;
	public int m_WaveLimitFactor = 10;
	/// <summary>
	/// Stages per level. A stage number of 6 or more wraps to 1, and this value scales the level
	/// term in EnemyMobToSpawnTimeWaveBasedv2.
	/// </summary>
	private int m_NumberOfStagePerLevel = 5;
	
	/// <summary>
	/// Result buffer written by RandomSpawnPositionXY on every call.
	/// </summary>
	private Vector2 RandomPosition;
	
	/// <summary>
	/// Cap on live enemies: a new wave is released only while spawned minus destroyed is below this
	/// value.
	/// </summary>
	public int TotalNumberofEnemiesOnScreen;
	
	public InGameMenu m_InGameMenu;
					
	/// <summary>
	/// Prefabs spawned together as one wave, one list per level and stage.
	/// EnemyMobToSpawnTimeWaveBasedv1 maps index (level - 1) * 5 + stage to a list, so this list is
	/// index 1 and m_Level5Stage5WaveType is index 25.
	/// </summary>
	public List<GameObject> m_Level1Stage1WaveType;
	public List<GameObject> m_Level1Stage2WaveType;
	public List<GameObject> m_Level1Stage3WaveType;
	public List<GameObject> m_Level1Stage4WaveType;
	public List<GameObject> m_Level1Stage5WaveType;
			
	public List<GameObject> m_Level2Stage1WaveType;
	public List<GameObject> m_Level2Stage2WaveType;
	public List<GameObject> m_Level2Stage3WaveType;
	public List<GameObject> m_Level2Stage4WaveType;
	public List<GameObject> m_Level2Stage5WaveType;
		
	public List<GameObject> m_Level3Stage1WaveType;
	public List<GameObject> m_Level3Stage2WaveType;
	public List<GameObject> m_Level3Stage3WaveType;
	public List<GameObject> m_Level3Stage4WaveType;
	public List<GameObject> m_Level3Stage5WaveType;
		
	public List<GameObject> m_Level4Stage1WaveType;
	public List<GameObject> m_Level4Stage2WaveType;
	public List<GameObject> m_Level4Stage3WaveType;
	public List<GameObject> m_Level4Stage4WaveType;
	public List<GameObject> m_Level4Stage5WaveType;
		
	public List<GameObject> m_Level5Stage1WaveType;
	public List<GameObject> m_Level5Stage2WaveType;
	public List<GameObject> m_Level5Stage3WaveType;
	public List<GameObject> m_Level5Stage4WaveType;
	public List<GameObject> m_Level5Stage5WaveType;
			
	public GamePlayManager m_GamePlayManager;
	
	private MissileLauncher m_MissileLauncher;
	    		
	public static bool _SpawningActive; // So outside classes can disable spawning
    /// <summary>
    /// Seconds the Spawn coroutine waits between raisings of _SpawningActive. The coroutine lowers
    /// it by one per cycle until it reaches 3.
    /// </summary>
    public static int _delay;
		
	public bool m_ChangeLevel;
	
	public InGameProgressMode m_InGameProgressMode;
	
	public static float m_LerpToTransform = 1.0f;
	
	/// <summary>
	/// Static flag read by the second time-based branch. When true, that branch resets the wave to
	/// 0, advances the stage by one and clears the flag.
	/// </summary>
	public static bool m_ChangeStage = false;
	
	/// <summary>
	/// Raised when a level is won at stage 5 or above. On a later frame the second branch pushes
	/// the stage to GUIManager, sets the stage-cleared state and clears the flag.
	/// </summary>
	public static bool m_ChangeStageToOne = false;
	
	/// <summary>
	/// Spawned minus destroyed, recomputed on each frame the second time-based branch runs.
	/// </summary>
	int NumberofEnemiesOnScreen;
	
	/// <summary>
	/// GUI level stored at the end of each Update. While the progress routine runs, it therefore
	/// holds the level as it stood after the previous frame.
	/// </summary>
	int m_CurrentLevel;
	
	/// <summary>
	/// Picks the mode, clears the static stage flags and finds the collaborators, then starts the
	/// Spawn coroutine. The lookups must succeed before the first Update, which dereferences
	/// m_GamePlayManager for wave limits and spawn rates.
	/// </summary>
	void Start () 
	{
		if(m_ModeToActivate)
		{
			m_EnemyMode = EnemyMode.SpaceGame;
		}
		else
		{
			m_EnemyMode = EnemyMode.JungleGame;
		}

		// Overrides any mode set in the Inspector, so only the time-based routine runs.
		m_InGameProgressMode = InGameProgressMode.TIMEBASED;
													
		// Static fields keep their values after this component is gone. Clearing these flags here
		// stops a stage change left over from an earlier run from applying.
		m_ChangeStage = false;
		
		m_ChangeStageToOne = false;
				
		m_GamePlayManager = GameObject.FindGameObjectWithTag("GamePlayManager").GetComponent<GamePlayManager>();
		
		
		// Pausing AudioListener mutes all game audio while sound is turned off in GameManager.
		if (!GameManager.GetSoundActive() )
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false;
		}
		
		m_MissileLauncher = GameObject.FindGameObjectWithTag("ShootFrom").GetComponent<MissileLauncher>();

		
		// Runs for the lifetime of this component and raises _SpawningActive on each cycle.
		StartCoroutine(Spawn());
	}
	
	/// <summary>
	/// Replaces the total, unlike SetNumberOfEnemies, which adds to it.
	/// </summary>
	public static void SetTotalNumberOfEnemies(int a_TotalNumberOfEnemies)
	{
		m_TotalNumberOfEnemies = a_TotalNumberOfEnemies;
	}
	
	/// <summary>
	/// Adds to the running total rather than replacing it: calls with 4 and then 3 give 7.
	/// </summary>
	public static void SetNumberOfEnemies(int a_TotalNumberOfEnemies)
	{
		m_TotalNumberOfEnemies += a_TotalNumberOfEnemies;
	}
	
	public static int GetNumberOfEnemies()
	{
		return m_TotalNumberOfEnemies;
	}
	
	/// <summary>
	/// Stores a copy of the kill count. The second time-based branch refreshes it on every frame it
	/// runs.
	/// </summary>
	public static void SetNumberOfEnemiesKilled(int a_EnemiesDestroyed)
	{
		m_EnemiesDestroyedTemp = a_EnemiesDestroyed;
	}
	
	public static int GetNumberOfEnemiesDestroyed()
	{
		return m_EnemiesDestroyedTemp;
	}
	
	/// <summary>
	/// Runs the progress routine before updating m_ChangeLevel and m_CurrentLevel, so the routine
	/// sees the values from the previous frame.
	/// </summary>
	void Update () 
	{
		m_TimeToSpawn = Time.time;

		//Determines  ingameprogress mode
		GameProgressModev1(m_InGameProgressMode);
		
		// Combined with the next check, m_ChangeLevel is left true on stage 1 only when the level
		// is not above LEVEL_1 or is above LEVEL_5. Stage 1 at a level above LEVEL_1 and up to
		// LEVEL_5 sets it and clears it again in the same frame.
		if(GUIManager.GetStage() == 1)
		{
			m_ChangeLevel = true;
		}
		
		if(GUIManager.GetLevel() > Strings.LEVEL_1 && GUIManager.GetLevel() <= Strings.LEVEL_5 && GUIManager.GetStage() == 1 && m_ChangeLevel)
		{
			m_ChangeLevel = false;
		}
		
		m_CurrentLevel = GUIManager.GetLevel();
	}
		
	//***********************v1********************
	private void EnemyMobTimeBasedv1()
	{
		if(GamePlayManager.m_Hacked == GamePlayManager.HACKME.PLAYME)
		{
			// Values are re-read from GUIManager each frame. Local changes persist only through
			// the SetStage, SetWave and SetLevel calls further down.
			m_NumberOfLevel = GUIManager.GetLevel();
			m_NumberOfStage = GUIManager.GetStage();
			m_NumberOfWave = GUIManager.GetWave();

			// Enemies still alive: 12 counted and 9 destroyed leaves 3.
			int EnemiesOnScreen = GetNumberOfEnemies() - m_EnemiesDestroyed;
				
			// Wraps a stage past the last one back to 1 before it is used as an array index. With
			// 5 stages per level, 6 becomes 1.
			if(m_NumberOfStage >= m_NumberOfStagePerLevel + 1)
			{							
				m_NumberOfStage = 1;
			}
			// Loads the tick interval for this level and stage. A stage outside 1 to 5 or an
			// unmatched level keeps the previous rate.
			EnemyMobSpawnRatev1(m_NumberOfLevel, m_NumberOfStage );
			// Reduces the clock to seconds into the current tick. With a rate of 5 and Time.time
			// 125.004, 125.004 % 60 = 5.004 and 5.004 % 5 = 0.004. Taking % 60 first restarts the
			// pattern each minute, so a rate of 7 ticks at 7, 14 … 56 and again at 60. A rate of 0
			// gives NaN, which fails every comparison.
			m_TimeToSpawn = (m_TimeToSpawn % 60f) % EnemyMobSpawnRate;
			// Fires only on a frame that lands within 0.01 s after a tick, and only while fewer
			// than TotalNumberofEnemiesOnScreen enemies are alive.
			if(m_TimeToSpawn > 0f && m_TimeToSpawn < 0.01f && EnemiesOnScreen < TotalNumberofEnemiesOnScreen)
			{
				m_NumberOfWave++;
				// The limit is refreshed for the current stage before the comparison. With a limit
				// of 3, wave 2 becomes 3 and matches, so the wave resets to 0 and the stage
				// advances.
				StageBasedWaveLimit(m_NumberOfLevel, m_NumberOfStage);

				if(m_NumberOfWave == m_WaveLimit)
				{
					m_NumberOfWave = 0;
					m_NumberOfStage++;
					GUIManager.SetStage(m_NumberOfStage);
					GamePlayManager.SetGameState(GamePlayManager.GameStates.STAGECLEAREDON);
				}
				else
				{
					GamePlayManager.SetGameState(GamePlayManager.GameStates.STAGECLEAREDOFF);
				}
				
				// After the stage advances past 5, it becomes 1 and GamePlayManager.ChangeLevel
				// supplies the new level number.
				if(m_NumberOfStage >= m_NumberOfStagePerLevel + 1)
				{	
					m_NumberOfStage = 1;
					m_NumberOfLevel = GamePlayManager.ChangeLevel();
					GamePlayManager.SetGameState(GamePlayManager.GameStates.LEVELCLEAREDON);
				}
				else
				{
					GamePlayManager.SetGameState(GamePlayManager.GameStates.LEVELCLEAREDOFF);
				}
				
				// Spawns the wave for the resulting level and stage. After a stage change, the
				// first wave uses the new stage's prefab list.
				EnemyMobToSpawnTimeWaveBasedv2(m_NumberOfLevel,m_NumberOfStage);
				
			}
			
			// Written every frame, whether or not a tick fired, so GUIManager holds the current
			// values for the next frame.
			GUIManager.SetWave(m_NumberOfWave);
			GUIManager.SetLevel(m_NumberOfLevel);

		}
		
		else if(GamePlayManager.m_Hacked == GamePlayManager.HACKME.CHEATME && !m_GamePlayManager.GetGameInfoScreenActive() && !m_GamePlayManager.GetLevelObjective())
		{
			// This branch runs only while neither the game-info screen nor the level objective is
			// showing, so the counters stay still behind those screens.
			m_NumberOfLevel = GUIManager.GetLevel();
			m_NumberOfStage = GUIManager.GetStage();
			m_NumberOfWave = GUIManager.GetWave();
			
			// Refreshes the copy that GetNumberOfEnemiesDestroyed returns.
			SetNumberOfEnemiesKilled(m_EnemiesDestroyed);
			NumberofEnemiesOnScreen = GetNumberOfEnemies() - m_EnemiesDestroyed;
			
			// Normal play continues while the level is at most LEVEL_5 and the stage still has
			// waves left. Otherwise the all-destroyed checks below decide what happens.
			if(m_NumberOfLevel <= Strings.LEVEL_5 && m_NumberOfWave < m_WaveLimit){
				
				if(m_NumberOfStage >= m_NumberOfStagePerLevel+1)
				{							
					m_NumberOfStage = 1;
				}
				
				EnemyMobSpawnRatev1(m_NumberOfLevel, m_NumberOfStage );
				m_TimeToSpawn = (m_TimeToSpawn % 60f) % EnemyMobSpawnRate;
				
				// Completes a level win flagged on an earlier frame by pushing the stage and
				// setting the stage-cleared state.
				if(m_ChangeStageToOne)
				{
					GUIManager.SetStage(m_NumberOfStage);
					GamePlayManager.SetGameState(GamePlayManager.GameStates.STAGECLEAREDON);
					m_ChangeStageToOne = false;
				}
				
				// Stage change requested through the static flag: the wave restarts at 0 and the
				// stage moves on by one.
				if(m_ChangeStage)
				{
					m_NumberOfWave = 0;
					m_NumberOfStage++;
					GUIManager.SetStage(m_NumberOfStage);
					GamePlayManager.SetGameState(GamePlayManager.GameStates.STAGECLEAREDON);
					m_ChangeStage = false;
					
				}
				else
				{
					//Do nothing				
				}	

				// Releases a wave only after the Spawn coroutine has raised the flag and there is
				// room on screen. Clearing the flag first limits this to one wave per coroutine
				// cycle.
				if(_SpawningActive && NumberofEnemiesOnScreen < TotalNumberofEnemiesOnScreen)
				{	
					_SpawningActive = false;
					m_NumberOfWave++;
					StageBasedWaveLimit(m_NumberOfLevel, m_NumberOfStage);
			
					// Unlike the first branch, this one leaves the level number alone. It only
					// wraps the stage and reports the level-cleared state.
					if(m_NumberOfStage >= m_NumberOfStagePerLevel+1)
					{	
						m_NumberOfStage = 1;
						GamePlayManager.SetGameState(GamePlayManager.GameStates.LEVELCLEAREDON);
					}
					else
					{
						GamePlayManager.SetGameState(GamePlayManager.GameStates.LEVELCLEAREDOFF);
					}
					
					EnemyMobToSpawnTimeWaveBasedv2(m_NumberOfLevel,m_NumberOfStage);
				}
				GUIManager.SetWave(m_NumberOfWave);	
			}
			else if(m_EnemiesDestroyed > 0 && GetNumberOfEnemies() == m_EnemiesDestroyed)
			{
				// Reached only when at least one enemy was destroyed and every counted enemy is
				// gone. Stage 2 of LEVEL_5 ends the game.
				if(GUIManager.GetLevel() == Strings.LEVEL_5 && GUIManager.GetStage() == 2)
				{
					Debug.Log("INSIDE GAMEOVER");
					GamePlayManager.SetGameState(GamePlayManager.GameStates.GAMEOVER);
							
					// Saves progress reset to LEVEL_1, stage 1. It keeps the sound, sensitivity
					// and score values and the weapon values read from PlayerPrefs.
					SavingGameProgressionManager._instance.SaveGameProgression(Strings.LEVEL_1, 
																1,
																GameManager.GetSoundEnabled(), 
																GameManager.GetSensitivity(), 
																GUIManager.GetScore(),
																PlayerPrefs.GetInt("PrimaryWeaponDamage"),
																PlayerPrefs.GetInt("PrimaryWeaponSpeed"),
																PlayerPrefs.GetFloat("PrimaryWeaponCoolDownTime"),
																PlayerPrefs.GetInt("SecondaryWeaponDamage"),
																PlayerPrefs.GetInt("SecondaryWeaponSpeed"),
																PlayerPrefs.GetFloat("SecondaryWeaponCoolDown"),
																PlayerPrefs.GetFloat("ShieldWeaponCoolDown"));
					
					// Zeroing both counters stops the all-destroyed condition from matching again.
					// The return skips the win handling below.
					m_EnemiesDestroyed = 0;
					m_TotalNumberOfEnemies = 0;
					
					m_MissileLauncher.m_FireMissile = false;
					m_MissileLauncher.m_PrimaryMissile = false;
					return;
				}
				else if(GUIManager.GetStage() >= 5)
				{	
					// At stage 5 or above, the level counts as won only if GUIManager's level is
					// unchanged since the previous frame's Update.
					CountDownTimer.m_ActivateChangeLevel = false;
					if(GUIManager.GetLevel() == m_CurrentLevel)
					{
						// Makes the next pass through the normal-play block push the stage and set
						// the stage-cleared state.
						m_ChangeStageToOne = true;
						
						CountDownTimer.SetCounterState(CountDownTimer.Counter.Wait);
						{
							Dictionary<string, string> parameters = new Dictionary<string, string>();
							parameters.Add("Enemies Destroyed", GetNumberOfEnemiesDestroyed().ToString());
							FlurryAndroid.logEvent("You WON", parameters);
						};
					
						m_MissileLauncher.m_FireMissile = false;
						m_MissileLauncher.m_PrimaryMissile = false;
						
						// Saves the current level and stage along with settings, score and weapon
						// values from PlayerPrefs.
						SavingGameProgressionManager._instance.SaveGameProgression(GUIManager.GetLevel(), 
																GUIManager.GetStage(),
																GameManager.GetSoundEnabled(), 
																GameManager.GetSensitivity(), 
																GUIManager.GetScore(),
																PlayerPrefs.GetInt("PrimaryWeaponDamage"),
																PlayerPrefs.GetInt("PrimaryWeaponSpeed"),
																PlayerPrefs.GetFloat("PrimaryWeaponCoolDownTime"),
																PlayerPrefs.GetInt("SecondaryWeaponDamage"),
																PlayerPrefs.GetInt("SecondaryWeaponSpeed"),
																PlayerPrefs.GetFloat("SecondaryWeaponCoolDown"),
																PlayerPrefs.GetFloat("ShieldWeaponCoolDown"));

						GamePlayManager.SetGameState(GamePlayManager.GameStates.WIN);
						// Sets both InGameMenu flags and turns
						// CountDownTimer.m_ActivateChangeLevel back on after it was cleared above.
						m_InGameMenu._ChangeAfterSubmit = true;
						m_InGameMenu._ChangeLevel = true;
						CountDownTimer.m_ActivateChangeLevel = true;
						if(Pause.GetPause())
						{
							Debug.Log("if(Pause.GetPause())");
						}
						else
						{
							Debug.Log("inside if(!Pause.GetPause())");
						}
					}
				}
				// Runs on every pass through this all-destroyed branch that did not return above,
				// at any stage. The braces that follow add no condition, so after a stage-5 win
				// the progress is saved and WIN is set again here.
				Pause.m_IsPaused = true;			
				{
					
					// Zeroing the total while m_EnemiesDestroyed stays above zero keeps this
					// branch from matching on the next frame.
					m_TotalNumberOfEnemies = 0;
							
					m_MissileLauncher.m_FireMissile = false;
					m_MissileLauncher.m_PrimaryMissile = false;
				
					SavingGameProgressionManager._instance.SaveGameProgression(GUIManager.GetLevel(), 
																GUIManager.GetStage(),
																GameManager.GetSoundEnabled(), 
																GameManager.GetSensitivity(), 
																GUIManager.GetScore(),
																PlayerPrefs.GetInt("PrimaryWeaponDamage"),
																PlayerPrefs.GetInt("PrimaryWeaponSpeed"),
																PlayerPrefs.GetFloat("PrimaryWeaponCoolDownTime"),
																PlayerPrefs.GetInt("SecondaryWeaponDamage"),
																PlayerPrefs.GetInt("SecondaryWeaponSpeed"),
																PlayerPrefs.GetFloat("SecondaryWeaponCoolDown"),
																PlayerPrefs.GetFloat("ShieldWeaponCoolDown"));
					
					GamePlayManager.SetGameState(GamePlayManager.GameStates.WIN);
					m_InGameMenu._ChangeAfterSubmit = true;
				}	
			}
		}
	}
	//*********************v1*****************
	
	
	//Enemy Mob is spawned based on waves and within that wave limits	
	private void StageBasedWaveLimit(int a_Level, int a_Stage)
	{
		// Dispatches on level to the per-level setter. A level matching none of LEVEL_1 to LEVEL_5
		// leaves m_WaveLimit unchanged.
		switch(a_Level)
		{
			case Strings.LEVEL_1:
				Level1WaveLimits(a_Stage);
			break;
			
			case Strings.LEVEL_2:
				Level2WaveLimits(a_Stage);
			break;
			
			case Strings.LEVEL_3:
				Level3WaveLimits(a_Stage);
			break;
			
			case Strings.LEVEL_4:
				Level4WaveLimits(a_Stage);
			break;
			
			case Strings.LEVEL_5:
				Level5WaveLimits(a_Stage);
			break;
		}
	}	
	
	//WaveLimit for Level1 wave based
	public void Level1WaveLimits(int a_Stage)
	{
		// Each case turns the 1-based stage into a 0-based index into GamePlayManager's array, so
		// stage 3 reads element 2. Stages outside 1 to 5 match no case and keep the old limit, and
		// stage 5 needs an array with at least five entries.
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level1StageWiseWaveLimit[a_Stage];
			break;
			
			case 2:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level1StageWiseWaveLimit[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level1StageWiseWaveLimit[a_Stage];
			break;
			
			case 4:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level1StageWiseWaveLimit[a_Stage];
			break;
			
			case 5:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level1StageWiseWaveLimit[a_Stage];
			break;
		}
	}
	
	//WaveLimit for Level2 wave based
	public void Level2WaveLimits(int a_Stage)
	{
		// Same stage-to-index mapping as Level1WaveLimits, reading GamePlayManager's level 2
		// array.
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level2StageWiseWaveLimit[a_Stage];
			break;
			
			case 2:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level2StageWiseWaveLimit[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level2StageWiseWaveLimit[a_Stage];
			break;
			
			case 4:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level2StageWiseWaveLimit[a_Stage];
			break;
			
			case 5:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level2StageWiseWaveLimit[a_Stage];
			break;
		}
	}
	
	//WaveLimit for Level3 wave based
	public void Level3WaveLimits(int a_Stage)
	{
		// Same stage-to-index mapping as Level1WaveLimits, reading the level 3 array.
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level3StageWiseWaveLimit[a_Stage];
			break;
			
			case 2:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level3StageWiseWaveLimit[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level3StageWiseWaveLimit[a_Stage];
			break;
			
			case 4:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level3StageWiseWaveLimit[a_Stage];
			break;
			
			case 5:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level3StageWiseWaveLimit[a_Stage];
			break;
		}
	}

	//WaveLimit for Level4 wave based
	public void Level4WaveLimits(int a_Stage)
	{
		// Same stage-to-index mapping as Level1WaveLimits, reading the level 4 array.
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level4StageWiseWaveLimit[a_Stage];
			break;
			
			case 2:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level4StageWiseWaveLimit[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level4StageWiseWaveLimit[a_Stage];
			break;
			
			case 4:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level4StageWiseWaveLimit[a_Stage];
			break;
			
			case 5:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level4StageWiseWaveLimit[a_Stage];
			break;
		}
	}
	
	//WaveLimit for Level5 wave based
	public void Level5WaveLimits(int a_Stage)
	{
		// Same stage-to-index mapping as Level1WaveLimits, reading the level 5 array.
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level5StageWiseWaveLimit[a_Stage];
			break;
			
			case 2:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level5StageWiseWaveLimit[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level5StageWiseWaveLimit[a_Stage];
			break;
			
			case 4:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level5StageWiseWaveLimit[a_Stage];
			break;
			
			case 5:
				a_Stage--;
				m_WaveLimit = m_GamePlayManager.m_Level5StageWiseWaveLimit[a_Stage];
			break;
		}
	}                                 		
	
	//EnemyMobSpawnReate according to For Level1 time based
	public void Level1EnemyMobSpawnRate(int a_Stage)
	{
		// Uses the same 1-based to 0-based mapping as the wave limits but sets EnemyMobSpawnRate,
		// the tick interval in seconds; stage 1 reads element 0. Stages outside 1 to 5 keep the
		// previous rate.
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level1StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 2:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level1StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level1StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 4:
			
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level1StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 5:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level1StageWiseEnemyMobSpawnRate[a_Stage];
			break;
		}
	}
	
	//EnemyMobSpawnReate according to For Level2 time based
	public void Level2EnemyMobSpawnRate(int a_Stage)
	{
		// Same mapping as Level1EnemyMobSpawnRate, reading the level 2 array.
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level2StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 2:
				a_Stage--;	
				EnemyMobSpawnRate = m_GamePlayManager.m_Level2StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level2StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 4:
				a_Stage--;	
				EnemyMobSpawnRate = m_GamePlayManager.m_Level2StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 5:				
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level2StageWiseEnemyMobSpawnRate[a_Stage];
			break;
		}
	}
	
	//EnemyMobSpawnReate according to For Level3 time based
	public void Level3EnemyMobSpawnRate(int a_Stage)
	{
		// Same mapping as Level1EnemyMobSpawnRate, reading the level 3 array.
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level3StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 2:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level3StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level3StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 4:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level3StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 5:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level3StageWiseEnemyMobSpawnRate[a_Stage];
			break;
		}
	}
	
	//EnemyMobSpawnReate according to For Level4 time based
	public void Level4EnemyMobSpawnRate(int a_Stage)
	{
		// Same mapping as Level1EnemyMobSpawnRate, reading the level 4 array.
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level4StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 2:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level4StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level4StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 4:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level4StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 5:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level4StageWiseEnemyMobSpawnRate[a_Stage];
			break;
		}
	}
	
	//EnemyMobSpawnReate according to For Level5 time based
	public void Level5EnemyMobSpawnRate(int a_Stage)
	{
		// Logs on each call, and it is called on each frame the time-based routine handles
		// LEVEL_5.
		Debug.Log("m_NumberOfStage INSIDE Level5EnemyMobSpawnRate ::::::::::::" + a_Stage);
		switch(a_Stage)
		{
			case 1:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level5StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 2:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level5StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 3:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level5StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 4:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level5StageWiseEnemyMobSpawnRate[a_Stage];
			break;
			
			case 5:
				a_Stage--;
				EnemyMobSpawnRate = m_GamePlayManager.m_Level5StageWiseEnemyMobSpawnRate[a_Stage];
			break;
		}
	}
	
	//Time based spawn rate per level
	public void EnemyMobSpawnRatev1(int a_Level, int a_Stage)
	{
		// Dispatches on level to the per-level rate setter. An unmatched level keeps the previous
		// rate.
		switch (a_Level)
		{
			case Strings.LEVEL_1:
				Level1EnemyMobSpawnRate(a_Stage);
			break;
				
			case Strings.LEVEL_2:
				Level2EnemyMobSpawnRate(a_Stage);
			break;
			
			case Strings.LEVEL_3:
				Level3EnemyMobSpawnRate(a_Stage);
			break;
			
			case Strings.LEVEL_4:
				Level4EnemyMobSpawnRate(a_Stage);
			break;
			
			case Strings.LEVEL_5:
				Level5EnemyMobSpawnRate(a_Stage);
			break;
		}
	}
		
	
	/// <summary>
	/// Time-based routine reached through GameProgressMode rather than GameProgressModev1. It
	/// advances on a clock tick or as soon as all counted enemies are destroyed, and it spawns one
	/// mob whose type follows the stage number.
	/// </summary>
	private void EnemyMobTimeBased()
	{
		// Same reduction as in the v1 routine, applied to the Time.time value stored by Update.
		m_TimeToSpawn = (m_TimeToSpawn % 60f) % EnemyMobSpawnRate;
		m_NumberOfStage = GUIManager.GetStage();
		m_NumberOfLevel = GUIManager.GetLevel();
		Debug.Log("GetNumberOfEnemies()" + GetNumberOfEnemies());
		Debug.Log("number of waves::" + m_NumberOfWave + "number of wave limit :: " + m_WaveLimit);
		Debug.Log("Stage::::::" +m_NumberOfStage);
		Debug.Log("Level::::::" +m_NumberOfLevel);
		
		// Advances when every counted enemy is destroyed, or when the frame falls inside the 0.01
		// s tick window.
		if(m_EnemiesDestroyed >= GetNumberOfEnemies() || (m_TimeToSpawn > 0f && m_TimeToSpawn < 0.01f))
		{
			if(m_EnemiesDestroyed >= GetNumberOfEnemies())
			{
				Debug.Log(":::::::::::::::::::::::::::::::::::::::::::::::::::::::::");
			}
			m_NumberOfWave++;
			if(m_NumberOfWave == m_WaveLimit)
			{
				m_NumberOfWave = 0;
				m_NumberOfStage++;
				Debug.Log("Inside if::::::::::::::::::");
				//Stage complete, show the stage panel
				GamePlayManager.SetGameState(GamePlayManager.GameStates.STAGECLEAREDON);
				
				GUIManager.SetStage(m_NumberOfStage);
				// Each completed stage shortens the interval by one second, and from 0 it goes
				// back to 5: 2, 1, 0, then 5. While the rate is 0 the modulus yields NaN, so only
				// the all-destroyed condition can advance waves.
				if(EnemyMobSpawnRate != 0)
				{ 
					EnemyMobSpawnRate--;
				}
				else
				{
					EnemyMobSpawnRate = 5;
				}
			}
			else
			{
				Debug.Log("Inside else::::::::::::::::::");
				GamePlayManager.SetGameState(GamePlayManager.GameStates.STAGECLEAREDOFF);
			}
			
			// Past the fifth stage, the level goes up by one here directly, without
			// GamePlayManager.ChangeLevel.
			if(m_NumberOfStage >= m_NumberOfStagePerLevel+1)
			{	
				m_NumberOfStage = 1;
				m_NumberOfLevel++;
			}
			
			GUIManager.SetLevel(m_NumberOfLevel); 
			// The stage number picks the mob: stage 3 spawns EnemyMob3 through
			// EnemyMobToSpawnTimeWaveBased.
			m_NumberOfEnemiesToSpawn = m_NumberOfStage;
			
			EnemyMobToSpawnTimeWaveBased(m_NumberOfEnemiesToSpawn);
		}
		GUIManager.SetWave(m_NumberOfWave);
	}
	
	//Wave based game progress mode
	private void EnemyMobWaveBased()
	{
		// Starts a new one-mob wave when every counted enemy is destroyed and the clock is within
		// 0.01 s after a multiple of m_WaitingTimeToSpawn. For example, Time.time 30.005 gives
		// 30.005 % 15 = 0.005. The kill count is reset before spawning, but the total is not.
		if(m_EnemiesDestroyed >= GetNumberOfEnemies() && (m_TimeToSpawn % m_WaitingTimeToSpawn > 0f && m_TimeToSpawn % m_WaitingTimeToSpawn< 0.01f))
		{
			m_EnemiesDestroyed = 0;
			Debug.Log("m_EnemiesDestroyed:::" + m_EnemiesDestroyed); 
			
			EnemyMobToSpawn();
			m_NumberOfWave++;
		}
		Debug.Log("GetNumberOfEnemies()::::" + GetNumberOfEnemies());
		
		Debug.Log("Wave "
					+ m_NumberOfWave
					+ ": Is Approaching"
					+ "m_EnemiesDestroyed"
					+m_EnemiesDestroyed
					+"GetNumberOfEnemies()"
					+ GetNumberOfEnemies());
		
		// The GUI wave number is updated only while no counted enemy remains.
		if(m_EnemiesDestroyed >= GetNumberOfEnemies())
		{
			Debug.Log("Wave " 
					  + m_NumberOfWave 
					  	+ ": Is Approaching" 
					  		+"m_EnemiesDestroyed" 
					  			+m_EnemiesDestroyed
					  				+"GetNumberOfEnemies()"
					  					+ GetNumberOfEnemies());
				
			GUIManager.SetWave(m_NumberOfWave);
		}
	}
	
	//Score based game progress mode
	private void EnemyMobScoreBased()
	{
	}
	
	//Kills based game progress mode
	private void EnemyMobKillBased()
	{
	}
	
	//Game progress mode dispatch, only time based is active
	private void GameProgressModev1(InGameProgressMode a_InGameProgressMode)
	{
		switch(a_InGameProgressMode)
		{
			case InGameProgressMode.DEFAULT:
			break;
			
			case InGameProgressMode.KILLSBASED:
			break;
			
			case InGameProgressMode.SCOREBASED:
			break;
			
			case InGameProgressMode.TIMEBASED:
			EnemyMobTimeBasedv1();
			break;
			
			case InGameProgressMode.WAVEBASED:
			break;
			
		}
	}
	
	//Game progress mode dispatch
	private void GameProgressMode(InGameProgressMode a_InGameProgressMode)
	{
		// Unlike GameProgressModev1, this maps each mode to its own routine. TIMEBASED here runs
		// EnemyMobTimeBased rather than the v1 routine, and the score and kill routines have empty
		// bodies.
		switch(a_InGameProgressMode)
		{
			case InGameProgressMode.DEFAULT:
			break;
			
			case InGameProgressMode.KILLSBASED:
			EnemyMobKillBased();
			break;
			
			case InGameProgressMode.SCOREBASED:
			EnemyMobScoreBased();
			break;
			
			case InGameProgressMode.TIMEBASED:
			EnemyMobTimeBased();
			break;
			
			case InGameProgressMode.WAVEBASED:
			EnemyMobWaveBased();
			break;
			
		}
	}
	
	/// <summary>
	/// Moves the shared m_SpawnPos transform to a random point, keeping its z, then instantiates
	/// the matching prefab there with m_SpawnPos's rotation. m_SpawnPos stays at that point
	/// afterwards. m_EnemyMobPrefab needs an entry for the highest mob used.
	/// </summary>
	private void EnemyMobSpawn(EnemyMob a_EnemyMob)
	{	
		switch(a_EnemyMob)
		{
			case EnemyMob.EnemyMob1:
				// x and y come from two separate RandomSpawnPositionXY calls, so they are drawn
				// independently and may come from different spawn areas.
				m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
				go = Instantiate(m_EnemyMobPrefab[0],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
			break;
			
			case EnemyMob.EnemyMob2:
				m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
				go = Instantiate(m_EnemyMobPrefab[1],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
			break;
			
			case EnemyMob.EnemyMob3:
				m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
				go = Instantiate(m_EnemyMobPrefab[2],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
			break;
			
			case EnemyMob.EnemyMob4:
				m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
				go = Instantiate(m_EnemyMobPrefab[3],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
			break;
			
			case EnemyMob.EnemyMob5:
				m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
				go = Instantiate(m_EnemyMobPrefab[4],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
			break;
		}
	}
	
	/// <summary>
	/// Integer Random.Range excludes its upper bound, so one of areas 0, 1 and 2 is chosen. Float
	/// Random.Range then picks a point within that area's X and Y ranges. The result is written to
	/// the RandomPosition field as well as returned.
	/// </summary>
	private Vector2 RandomSpawnPositionXY()
	{
		int Rand;
		Rand = Random.Range(0, 3);
		
		switch(Rand)
		{
		
			case 0:
				RandomPosition = new Vector2(Random.Range(m_ScreenRangeRange3X[0].x, m_ScreenRangeRange3X[0].y), Random.Range(m_ScreenRangeRange3Y[0].x, m_ScreenRangeRange3Y[0].y));
				break;
			case 1:
				RandomPosition = new Vector2(Random.Range(m_ScreenRangeRange3X[1].x, m_ScreenRangeRange3X[1].y), Random.Range(m_ScreenRangeRange3Y[1].x, m_ScreenRangeRange3Y[1].y));
				break;
			case 2:
				RandomPosition = new Vector2(Random.Range(m_ScreenRangeRange3X[2].x, m_ScreenRangeRange3X[2].y), Random.Range(m_ScreenRangeRange3Y[2].x, m_ScreenRangeRange3Y[2].y));
				break;
		}
		return RandomPosition;
	}
		
	/// <summary>
	/// Same pick as RandomSpawnPositionXY, but built in a local that starts at zero, so the
	/// RandomPosition field is left untouched.
	/// </summary>
	private Vector2 RandomSpawnPositionRange3XY()
	{
		int Rand;
		Rand = Random.Range(0, 3);
		
		Vector2 RandomPosition = Vector2.zero;
		
		switch(Rand)
		{
			case 0:
				RandomPosition = new Vector2(Random.Range(m_ScreenRangeRange3X[0].x, m_ScreenRangeRange3X[0].y), Random.Range(m_ScreenRangeRange3Y[0].x, m_ScreenRangeRange3Y[0].y));
				break;
			case 1:
				RandomPosition = new Vector2(Random.Range(m_ScreenRangeRange3X[1].x, m_ScreenRangeRange3X[1].y), Random.Range(m_ScreenRangeRange3Y[1].x, m_ScreenRangeRange3Y[1].y));
				break;
			case 2:
				RandomPosition = new Vector2(Random.Range(m_ScreenRangeRange3X[2].x, m_ScreenRangeRange3X[2].y), Random.Range(m_ScreenRangeRange3Y[2].x, m_ScreenRangeRange3Y[2].y));
				break;
		}
		return RandomPosition;
	}
	
	private Vector2 RandomSpawnPositionX()
	{
		// x is an integer from -10 to 9, because integer Random.Range excludes its upper bound; y
		// is this object's own y.
		return new Vector2(Random.Range(-10, 10), transform.position.y);
	}
	
	public void EnemyMobToSpawn()
	{
		// WaitForSpawn only waits and then ends, so the spawn that follows in this same call is
		// not delayed by it.
		StartCoroutine(WaitForSpawn(m_WaitingTimeToSpawn));
		int Rand;
		// Random.Range with int arguments excludes the upper bound, so this yields 1..5.
		Rand = Random.Range(1, 6);
		
		switch(Rand)
		{
			case 1:
				EnemyMobSpawn(EnemyMob.EnemyMob1);
			break;
			
			case 2:
				EnemyMobSpawn(EnemyMob.EnemyMob2);
			break;
			
			case 3:
				EnemyMobSpawn(EnemyMob.EnemyMob3);
			break;
			
			case 4:
				EnemyMobSpawn(EnemyMob.EnemyMob4);
			break;
			case 5:
				EnemyMobSpawn(EnemyMob.EnemyMob5);
			break;
		}
	}
	
	public void EnemyMobToSpawnTimeWaveBased(int a_StageToSpawn)
	{
		StartCoroutine(WaitForSpawn(m_WaitingTimeToSpawn));
		
		// Maps a stage number from 1 to 5 to the mob with the same number. Other values spawn
		// nothing.
		switch(a_StageToSpawn)
		{
			case 1:
				EnemyMobToSpawnTimeStageBased(1);
			break;
			
			case 2:
				EnemyMobToSpawnTimeStageBased(2);
			break;
			
			case 3:
				EnemyMobToSpawnTimeStageBased(3);
			break;
			
			case 4:
				EnemyMobToSpawnTimeStageBased(4);
			break;
			
			case 5:
				EnemyMobToSpawnTimeStageBased(5);
			break;
			
		}
	}
		
	public void EnemyMobToSpawnTimeStageBased(int a_WaveToSpawn)
	{
		StartCoroutine(WaitForSpawn(m_WaitingTimeToSpawn));
		
		// Spawns one mob, EnemyMob1 to EnemyMob5, for values 1 to 5. Other values spawn nothing.
		switch(a_WaveToSpawn)
		{
			case 1:
				EnemyMobSpawn(EnemyMob.EnemyMob1);
			break;
			
			case 2:
				EnemyMobSpawn(EnemyMob.EnemyMob2);
			break;
			
			case 3:
				EnemyMobSpawn(EnemyMob.EnemyMob3);
			break;
			
			case 4:
				EnemyMobSpawn(EnemyMob.EnemyMob4);
			break;
			
			case 5:
				EnemyMobSpawn(EnemyMob.EnemyMob5);
			break;
		}
	}
	
	
	//v1
	public void EnemyMobToSpawnTimeWaveBasedv2(int a_Level, int a_Stage)
	{
		// Flattens level and stage into a 1-based index with five stages per level. Level 2, stage
		// 3 gives (2 - 1) * 5 + 3 = 8, which selects m_Level2Stage3WaveType.
		int StageToSpawn = ((a_Level - 1) * m_NumberOfStagePerLevel) + a_Stage;
		EnemyMobToSpawnTimeWaveBasedv1(StageToSpawn);
	}
	
	//v1
	public void EnemyMobToSpawnTimeWaveBasedv1(int a_IndexToSpawn)
	{
		StartCoroutine(WaitForSpawn(m_WaitingTimeToSpawn));
		// Every prefab in the chosen list is instantiated once, each at its own random point. An
		// empty list spawns nothing, and an index outside 1 to 25 matches no case.
		switch(a_IndexToSpawn)
		{
			case 1:
			{
				// A list holding the same prefab twice spawns two copies, so the list contents set
				// the wave's size and mix.
				for(int i=0; i < m_Level1Stage1WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level1Stage1WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 2:
			{
				for(int i=0; i < m_Level1Stage2WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level1Stage2WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}	
			}
			break;
			
			case 3:
			{
				for(int i=0; i < m_Level1Stage3WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level1Stage3WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;

			case 4:
			{
				for(int i=0; i < m_Level1Stage4WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level1Stage4WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 5:
			{
				for(int i=0; i < m_Level1Stage5WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level1Stage5WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;	
			
			case 6:
			{
				for(int i=0; i < m_Level2Stage1WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level2Stage1WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 7:
			{
				for(int i=0; i < m_Level2Stage2WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level2Stage2WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 8:
			{
				for(int i=0; i < m_Level2Stage3WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level2Stage3WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 9:
			{
				for(int i=0; i < m_Level2Stage4WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level2Stage4WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 10:
			{
				for(int i=0; i < m_Level2Stage5WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level2Stage5WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			
			case 11:
			{
				for(int i=0; i < m_Level3Stage1WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level3Stage1WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 12:
			{
				for(int i=0; i < m_Level3Stage2WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level3Stage2WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 13:
			{
				for(int i=0; i < m_Level3Stage3WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level3Stage3WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 14:
			{
				for(int i=0; i < m_Level3Stage4WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level3Stage4WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 15:
			{
				for(int i=0; i < m_Level3Stage5WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level3Stage5WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			
			case 16:
			{
				for(int i=0; i < m_Level4Stage1WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level4Stage1WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 17:
			{
				for(int i=0; i < m_Level4Stage2WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level4Stage2WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 18:
			{
				for(int i=0; i < m_Level4Stage3WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level4Stage3WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 19:
			{
				for(int i=0; i < m_Level4Stage4WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level4Stage4WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 20:
			{
				for(int i=0; i < m_Level4Stage5WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level4Stage5WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;
			
			case 21:
			{
				for(int i=0; i < m_Level5Stage1WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level5Stage1WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
				
			}
			break;
			
			case 22:
			{
				for(int i=0; i < m_Level5Stage2WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level5Stage2WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
				
			}
			break;
			
			case 23:
			{
				for(int i=0; i < m_Level5Stage3WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level5Stage3WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
				
			}
			break;
			
			case 24:
			{
				for(int i=0; i < m_Level5Stage4WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level5Stage4WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
				
			}
			break;
			
			case 25:
			{
				for(int i=0; i < m_Level5Stage5WaveType.Count; i++)
				{
					m_SpawnPos.position = new Vector3(RandomSpawnPositionXY().x, RandomSpawnPositionXY ().y, m_SpawnPos.transform.position.z);
					go = Instantiate(m_Level5Stage5WaveType[i],m_SpawnPos.position,m_SpawnPos.rotation) as GameObject;
				}
			}
			break;	
		}
	}
	 
	/// <summary>
	/// Waits the given number of seconds and ends without doing anything else. It only delays code
	/// that yields on it.
	/// </summary>
	IEnumerator WaitForSpawn(float a_TimeToSpawn) 
	{
		yield return new WaitForSeconds(a_TimeToSpawn);
	}
	
	/// <summary>
	/// Loops for the life of the component: it waits _delay seconds, raises _SpawningActive, then
	/// shortens the wait by one second while it is above 3. Starting from 6, the waits are 6, 5, 4,
	/// 3, 3 and so on.
	/// </summary>
	IEnumerator Spawn () 
	{
        while(true) 
		{
            // _delay is an int converted to float seconds. It is read afresh each cycle, so a
            // value set elsewhere takes effect on the next wait.
            yield return new WaitForSeconds (_delay);
            _SpawningActive = true;
			{
				if(_delay > 3)
				{		
					_delay--;
				}
			}
        }
    }

}
