/*
 * Runs the in-game flow for one scene. Start reads the saved level, stage and star score. It
 * pushes them to GUIManager and picks the skybox. Each frame, Update hands the static m_GameStates
 * value to StatesSwitching. Other scripts change that value through SetGameState, and the matching
 * panels, sounds and flags follow on the next frame. LevelSwitching combines a Levels value with
 * GUIManager's current stage to pick a spawn rate and a wave limit from the Inspector lists.
 * AudioListener pausing is re-applied from GameManager's sound flag in Awake, in Start and on
 * every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePlayManager : MonoBehaviour {

	/// <summary>
	/// StatesSwitching runs again every frame for whatever state is stored. WIN, LOSE and GAMEOVER
	/// act once and then move the state to INGAMEPLAY. The cleared, info and DEFAULT states are
	/// left in place, so their small flag updates repeat on each frame until other code changes the
	/// state.
	/// </summary>
	public enum GameStates
	{
		WIN,
		LOSE,
		STAGECLEAREDON,
		STAGECLEAREDOFF,
		LEVELCLEAREDON,
		LEVELCLEAREDOFF,
		INGAMEPLAY,
		INGAMERESET,
		INGAMEEXIT,
		INGAMEPAUSE,
		GAMEOVER,
		GAMEINFOACTIVE,
		GAMEINFOINACTIVE,
		DEFAULT
	};

	//array used to assign Materials in the Inspector
	public Material[] m_LevelMaterials;

	/// <summary>
	/// The field is static, so it is shared by every instance and lasts across scene loads. Start
	/// sets it to GAMEINFOACTIVE, so the WIN initializer only counts until then.
	/// </summary>
	public static GameStates m_GameStates = GameStates.WIN;

	//assigning label in inspector
	public UILabel m_LevelText;
	public UILabel m_Stage;

	//GameObject set in Inspector to activate 
	public GameObject m_PauseToActivate;

	//In Game GUI activate and desactivate
	public GameObject m_PanelToActivate;

	//GameObject GameOver
	public GameObject m_WinPanelToActivate;
	public GameObject m_LosePanelToActivate;

	public GameObject m_PanelToDeactivate;

	/// <summary>
	/// Start forces the Inspector field m_HackMe to CHEATME, and Update copies it into the static
	/// m_Hacked on every frame. A value changed in the Inspector at run time therefore reaches
	/// other readers one frame later.
	/// </summary>
	public enum HACKME
	{	CHEATME, PLAYME	};

	//HackMe Enum variable
	public HACKME m_HackMe;

	//Cheat variable
	public static HACKME m_Hacked;

	/// <summary>
	/// The win, lose and cleared states set this static flag to false, and DEFAULT sets it to true.
	/// Other scripts read it through GetActiveInGamePanel.
	/// </summary>
	private static bool m_ActivateinGamePanel = false;

	//Enemy Mob SpawnRate
	private int m_EnemyMobSpawnRate = 0;

	//Wave Limit
	private int m_WaveLimit = 0;

	//number of stages
	private int m_NumberOfStage = 0;

	//number of levels
	public static int m_NumberOfLevel;

	//wavelimit factor
	private int m_WaveLimitFactor = 0;

	//Level wise StageBehaviour 
	public List <int> m_Level1StageWiseEnemyMobSpawnRate;
	/// <summary>
	/// Each level's lists are read at indices 0 to 4 for stages 1 to 5. Every spawn-rate and
	/// wave-limit list therefore needs at least five entries, or LevelSwitching throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public List <int> m_Level2StageWiseEnemyMobSpawnRate;
	public List <int> m_Level3StageWiseEnemyMobSpawnRate;
	public List <int> m_Level4StageWiseEnemyMobSpawnRate;
	public List <int> m_Level5StageWiseEnemyMobSpawnRate;

	//Level wise Stages Behaviour Wavelimit
	public List <int> m_Level1StageWiseWaveLimit;
	public List <int> m_Level2StageWiseWaveLimit;
	public List <int> m_Level3StageWiseWaveLimit;
	public List <int> m_Level4StageWiseWaveLimit;
	public List <int> m_Level5StageWiseWaveLimit;

	/// <summary>
	/// DEFAULT leaves the spawn rate and wave limit unchanged when passed to LevelSwitching.
	/// </summary>
	public enum Levels
	{
		LEVEL1,
		LEVEL2,
		LEVEL3,
		LEVEL4,
		LEVEL5,
		DEFAULT
	}

	public static Levels m_Levels;

	/// <summary>
	/// An enum position is used as the index into m_LevelMaterials, so LEVEL3SKYBOXMATERIAL reads
	/// element 2.
	/// </summary>
	public enum Skybox
	{	LEVEL1SKYBOXMATERIAL,LEVEL2SKYBOXMATERIAL,LEVEL3SKYBOXMATERIAL,LEVEL4SKYBOXMATERIAL,LEVEL5SKYBOXMATERIAL };

	public static Skybox m_Skybox;

	/// <summary>
	/// This is looked up in Start and used only when WIN or LOSE plays a sound with sound enabled.
	/// </summary>
	private SoundManager m_SoundManager;

	private bool m_WinLoseStatesSoundActivate  = false;

	public UILabel m_Win;
	public UILabel m_Lose;
	private UITexture m_LabelBG;

	public UISprite m_GameOverBG;

	//Second Panel GameObject
	public GameObject m_InGameMenu;

	/// <summary>
	/// HandlingInterrupt checks this flag and skips its pause handling while it is true.
	/// </summary>
	private bool m_GameInfoScreenActive = false;
	/// <summary>
	/// WIN, LOSE and OpenMainMenuIn set this to true, and DEFAULT sets it to false.
	/// HandlingInterrupt ignores application pauses while it is true.
	/// </summary>
	public bool m_GameWinLoseScreenActive = false;

	/// <summary>
	/// This is true only when Start finds stage 1. Like the two flags above, it blocks
	/// HandlingInterrupt's pause handling.
	/// </summary>
	private bool m_LevelObjective = false;

	/// <summary>
	/// AudioListener.pause silences all audio in the scene. Setting it here, in Start and in Update
	/// keeps it matched to GameManager's flag from the first frame on.
	/// </summary>
	void Awake()
	{
		Debug.Log("Inside Awake");

		if(!GameManager.GetSoundActive())
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false; 
		}

	}
	
	// Use this for initialization
	void Start () 
	{
		Debug.Log("Inside GamePlayManager");

		if(!GameManager.GetSoundActive())
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false; 
		}
		//sets the variable in the inspector which can be altered
		m_HackMe = HACKME.CHEATME;

		//sets the variable that is used in the game and can't be changed
		m_Hacked = m_HackMe;

		// The scene opens in the info state, so every Update keeps m_GameInfoScreenActive true
		// until other code moves the state on.
		m_GameStates = GameStates.GAMEINFOACTIVE;

		m_EnemyMobSpawnRate = 0;

		m_WaveLimit = 0;

		m_NumberOfStage = 0;

		// m_NumberOfLevel is static and would otherwise keep its value from an earlier scene.
		// Resetting it here makes GetLevel return 0 until ChangeLevel runs.
		m_NumberOfLevel = 0;

		m_WaveLimitFactor = 0;

		// Both branches of the check below assign true. Pause.m_IsPaused therefore ends true
		// whatever GetPause returns after SetPause(false).
		if(Pause.GetPause())
		{
			Pause.SetPause(false);
		}

		if(!Pause.GetPause())
		{
			Pause.m_IsPaused = true;
		}
		else
		{
			Pause.m_IsPaused = true;

		}
	
		// Level 1's material is applied first. ChangeLevelSkybox below replaces it only when the
		// saved level matches one of its cases.
		m_Skybox = Skybox.LEVEL1SKYBOXMATERIAL;

		SkyBoxMaterial(m_Skybox);

		// FindGameObjectWithTag returns null when no object carries the tag, and GetComponent
		// would then throw NullReferenceException.
		m_SoundManager = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<SoundManager>();

		m_GameInfoScreenActive = true;

		m_GameWinLoseScreenActive = false;

		// PlayerPrefs.GetInt returns 0 when the key has never been saved.
		int starPoints = PlayerPrefs.GetInt("StarPoints");

		GUIManager.SetScore(starPoints);
	
		Debug.Log("Inside Awake Gameplaymanager :::::::::::::::::::::");
		Debug.Log(":::::::::::::" + starPoints + ":::::::::::::");

		int _tempLevel = GameManager.m_LevelInfo;
		int _tempStage = GameManager.m_StageInfo;

		// Stages above 5 wrap to 1. A saved stage 6 becomes 1, which also makes m_LevelObjective
		// true below. Zero and negative stages pass through unchanged.
		if(_tempStage > 5)
		{
			_tempStage = 1;
		}


		Debug.Log(":::::::::::::::::::::::::::::: _tempLevel " + _tempLevel + " _tempStage " + _tempStage);

		// Level 5 stage 2 sends the GUI back to level 1 stage 1. The skybox below still uses
		// _tempLevel, and m_LevelObjective uses _tempStage 2 and so ends false.
		if(_tempLevel == Strings.LEVEL_5 && _tempStage == 2)
		{
			GUIManager.SetLevel(Strings.LEVEL_1);
			GUIManager.SetStage(1);
		}
		else
		{
			Debug.Log(":::::::::::::::::::::::::::::: INSIDE _tempLevel " + _tempLevel + " _tempStage " + _tempStage + "::::::::::::::::::::::::::::::");
			GUIManager.SetLevel(_tempLevel);
			GUIManager.SetStage(_tempStage);
			Debug.Log(" :::::::::::: LEVEL NOT 5 STAGE NOT 5  :::::::::::::: ");
		}

		if(_tempStage == 1)
		{
			m_LevelObjective = true;

		}
		else
		{
			m_LevelObjective = false;
		}
	
		Debug.Log(":::::::BEFORE::::::::::::::::::::::: _tempLevel " + _tempLevel + " _tempStage " + _tempStage);
		Debug.Log(" BEFORE " + GUIManager.GetLevel());
		// The skybox is chosen from the saved level, not from what GUIManager now holds.
		ChangeLevelSkybox(_tempLevel);
		Debug.Log(":::::::AFTER::::::::::::::::::::::: _tempLevel " + _tempLevel + " _tempStage " + _tempStage);
		Debug.Log(" AFTER " + GUIManager.GetLevel());

		if(!GameManager.GetSoundActive())
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false; 
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		m_Hacked = m_HackMe;

		// Dispatches on the static state once per frame. A state set through SetGameState is acted
		// on here, on this component's next Update.
		StatesSwitching(m_GameStates);

		if(!GameManager.GetSoundActive())
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false; 
		}
	}

	public static void SetActiveInGamePanel(bool a_ActivateinGamePanel)
	{
		m_ActivateinGamePanel = a_ActivateinGamePanel;
	}

	public static bool GetActiveInGamePanel()
	{
		return m_ActivateinGamePanel;
	}

	/// <summary>
	/// The level 5 case reads m_LevelMaterials[4], so five materials must be assigned in the
	/// Inspector. DEFAULT-free enum values outside the cases change nothing.
	/// </summary>
	private void SkyBoxMaterial(Skybox a_Skybox)
	{
		switch (a_Skybox) 
		{  
		case Skybox.LEVEL1SKYBOXMATERIAL:
			{
				RenderSettings.skybox = m_LevelMaterials[0];
			}
			break;
			
			case Skybox.LEVEL2SKYBOXMATERIAL:
			{
				RenderSettings.skybox = m_LevelMaterials[1];
			}
			break;
			
		case Skybox.LEVEL3SKYBOXMATERIAL:
			{
				RenderSettings.skybox = m_LevelMaterials[2];
			}
			break;
			
		case Skybox.LEVEL4SKYBOXMATERIAL:
			{
				RenderSettings.skybox = m_LevelMaterials[3];
			}
			break;
			
		case Skybox.LEVEL5SKYBOXMATERIAL:
			{
				RenderSettings.skybox = m_LevelMaterials[4];
			}
			break;
		default:
			{	}
			break;
		}
	}

	/// <summary>
	/// This is static, so any script can set the state without a reference to this component.
	/// </summary>
	public static void SetGameState(GameStates a_GameStates)
	{
		m_GameStates = a_GameStates;
	}

	private void StatesSwitching(GameStates a_GameStates)
	{
		switch (a_GameStates) 
		{
		case GameStates.WIN:
			// The state is switched to INGAMEPLAY before the frame ends. The sound and the win
			// panel are therefore triggered once rather than on every frame.
			m_WinLoseStatesSoundActivate = true;
			
			if(GameManager.GetSoundActive())
			{
				m_SoundManager.PlaySound(eSound.WIN);
			}
			
			m_WinPanelToActivate.SetActiveRecursively(true);
			
			SetActiveInGamePanel(false);

			m_GameStates = GameStates.INGAMEPLAY;

			SetGameWinLoseScreenActive(true);

			break;
			
		case GameStates.LOSE:
			m_WinLoseStatesSoundActivate = true;
			
			if (GameManager.GetSoundActive())
			{
				m_SoundManager.PlaySound(eSound.LOSE);
			}
			
			m_LosePanelToActivate.SetActiveRecursively(true);
			
			SetActiveInGamePanel(false);
			
			m_GameStates = GameStates.INGAMEPLAY;

			SetGameWinLoseScreenActive(true);

			break;
			
		// These four cleared states are not reset, so they repeat on every frame while they remain
		// set.
		case GameStates.STAGECLEAREDON:
			m_WinLoseStatesSoundActivate = true;
			SetActiveInGamePanel(false);
			break;
			
		case GameStates.STAGECLEAREDOFF:
			m_WinLoseStatesSoundActivate = true;
			SetActiveInGamePanel(false);
			break;
			
		case GameStates.LEVELCLEAREDON:
			m_WinLoseStatesSoundActivate = true;
			SetActiveInGamePanel(false);
			break;
			
		case GameStates.LEVELCLEAREDOFF:
			m_WinLoseStatesSoundActivate = true;
			SetActiveInGamePanel(false);
			break;
			
		// INGAMEPLAY, INGAMERESET and INGAMEEXIT do nothing here. INGAMEPAUSE has no case and
		// falls to default, which does nothing either.
		case GameStates.INGAMEPLAY:
			break;
			
		case GameStates.INGAMERESET:
			break;
			
		case GameStates.INGAMEEXIT:
			break;
			
		case GameStates.GAMEOVER:
				
				m_GameOverBG.gameObject.SetActive(true);

				// After 20 seconds the coroutine sends the game to the main menu. CountDownTimer
				// is reset straight away.
				StartCoroutine(OpenMainMenuIn(20f));

				CountDownTimer.SetCounterState(CountDownTimer.Counter.Reset);

				// As with WIN, leaving GAMEOVER at once starts the wait and the reset only once.
				m_GameStates = GameStates.INGAMEPLAY;
				
				break;

		// The flag is re-asserted on every frame. If other code calls
		// SetGameInfoScreenActive(false) while the state is still GAMEINFOACTIVE, the next Update
		// sets it back to true.
		case GameStates.GAMEINFOACTIVE:

			SetGameInfoScreenActive(true);

			break;

		case GameStates.GAMEINFOINACTIVE:
			
			SetGameInfoScreenActive(false);
			
			break;

		case GameStates.DEFAULT:
			
			SetActiveInGamePanel(true);

			SetGameWinLoseScreenActive(false);

			break;
			
		default:
			break;
		}
	}

	/// <summary>
	/// The win/lose flag is set to true for the whole wait, so application pauses are ignored
	/// meanwhile. WaitForSeconds counts scaled time, so the wait does not finish while
	/// Time.timeScale is 0.
	/// </summary>
	IEnumerator OpenMainMenuIn(float a_TimeToSwitch)
	{
		SetGameWinLoseScreenActive(true);

		Debug.Log("OPEN MAIN MENU IN :::::::::::::::::::::::::::::::::" + a_TimeToSwitch);
		
		yield return new WaitForSeconds(a_TimeToSwitch);
		
		Debug.Log("OPEN MAIN MENU OUT :::::::::::::::::::::::::::::::::");
		
		// m_InGameMenu must carry an InGameMenu component, because GetComponent returns null
		// otherwise.
		m_InGameMenu.GetComponent<InGameMenu>().GameOverMoveToMainMenu();
	}

	/// <summary>
	/// Only the level comes from the argument. The stage is always read from GUIManager at the time
	/// of the call.
	/// </summary>
	public void LevelSwitching(Levels a_Levels)
	{
		switch (a_Levels) 
		{
		case Levels.LEVEL1:
		{
			Level1StageBehaviour(GUIManager.GetStage());
		}
		break;
		
		case Levels.LEVEL2:
		{
			Level2StageBehaviour(GUIManager.GetStage());
		}
		break;
		
		case Levels.LEVEL3:
		{
			Level3StageBehaviour(GUIManager.GetStage());
		}
		break;
		
		case Levels.LEVEL4:
		{
			Level4StageBehaviour(GUIManager.GetStage());
		}
		break;
		
		case Levels.LEVEL5:
		{
			Level5StageBehaviour(GUIManager.GetStage());
		}
		break;
		
		case Levels.DEFAULT:
		break;
		
		default:
		break;
		}
	}
	
	/// <summary>
	/// Stage n reads index n minus 1. For example, stage 3 sets the spawn rate to
	/// m_Level1StageWiseEnemyMobSpawnRate[2] and the wave limit to m_Level1StageWiseWaveLimit[2].
	/// </summary>
	private void Level1StageBehaviour(int a_Stage)
	{
		switch (a_Stage) 
		{
		case 1:
				{
					SetEnemyMobSpawnRate(m_Level1StageWiseEnemyMobSpawnRate[0]);
					SetWaveLimit(m_Level1StageWiseWaveLimit[0]);
				}
			
			break;
			
		case 2:
			{
				SetEnemyMobSpawnRate(m_Level1StageWiseEnemyMobSpawnRate[1]);
				SetWaveLimit(m_Level1StageWiseWaveLimit[1]);
			}
			
			break;
			
		case 3:
			{
				SetEnemyMobSpawnRate(m_Level1StageWiseEnemyMobSpawnRate[2]);
				SetWaveLimit(m_Level1StageWiseWaveLimit[2]);
			}
			break;
			
		case 4:
			{
				SetEnemyMobSpawnRate(m_Level1StageWiseEnemyMobSpawnRate[3]);
				SetWaveLimit(m_Level1StageWiseWaveLimit[3]);
			}
			break;
			
		case 5:
			{
				SetEnemyMobSpawnRate(m_Level1StageWiseEnemyMobSpawnRate[4]);
				SetWaveLimit(m_Level1StageWiseWaveLimit[4]);
			}
			break;
		// Stages outside 1 to 5 keep the spawn rate and wave limit from the last call. Those
		// values are 0 if no call has matched since Start.
		default:
			break;
		}
	}
	
	private void Level2StageBehaviour(int a_Stage)
	{
		
		switch (a_Stage) 
		{
		case 1:
			{
				SetEnemyMobSpawnRate(m_Level2StageWiseEnemyMobSpawnRate[0]);
				SetWaveLimit(m_Level2StageWiseWaveLimit[0]);
			}
			break;
			
		case 2:	
			{
				SetEnemyMobSpawnRate(m_Level2StageWiseEnemyMobSpawnRate[1]);
				SetWaveLimit(m_Level2StageWiseWaveLimit[1]);
			}
			break;
			
		case 3:	
			{
				SetEnemyMobSpawnRate(m_Level2StageWiseEnemyMobSpawnRate[2]);
				SetWaveLimit(m_Level2StageWiseWaveLimit[2]);
			}
			break;
			
		case 4:			
			{
				SetEnemyMobSpawnRate(m_Level2StageWiseEnemyMobSpawnRate[3]);
				SetWaveLimit(m_Level2StageWiseWaveLimit[3]);
			}
			break;
			
		case 5:	
			{
				SetEnemyMobSpawnRate(m_Level2StageWiseEnemyMobSpawnRate[4]);
				SetWaveLimit(m_Level2StageWiseWaveLimit[4]);
			}
			break;
		default:
			break;
		}
	}
	
	private void Level3StageBehaviour(int a_Stage)
	{

		switch (a_Stage) 
		{
		case 1:
			{
				SetEnemyMobSpawnRate(m_Level3StageWiseEnemyMobSpawnRate[0]);
				SetWaveLimit(m_Level3StageWiseWaveLimit[0]);
			}
			break;
			
		case 2:	
			{
				SetEnemyMobSpawnRate(m_Level3StageWiseEnemyMobSpawnRate[1]);
				SetWaveLimit(m_Level3StageWiseWaveLimit[1]);
			}
			break;
			
		case 3:	
			{
				SetEnemyMobSpawnRate(m_Level3StageWiseEnemyMobSpawnRate[2]);
				SetWaveLimit(m_Level3StageWiseWaveLimit[2]);
			}
			break;
			
		case 4:			
			{
				SetEnemyMobSpawnRate(m_Level3StageWiseEnemyMobSpawnRate[3]);
				SetWaveLimit(m_Level3StageWiseWaveLimit[3]);
			}
			break;
			
		case 5:	
			{
				SetEnemyMobSpawnRate(m_Level3StageWiseEnemyMobSpawnRate[4]);
				SetWaveLimit(m_Level3StageWiseWaveLimit[4]);
			}
			break;
		default:
			break;
		}
	}
	
	private void Level4StageBehaviour(int a_Stage)
	{

		switch (a_Stage) 
		{
		case 1:
			{
				SetEnemyMobSpawnRate(m_Level4StageWiseEnemyMobSpawnRate[0]);
				SetWaveLimit(m_Level4StageWiseWaveLimit[0]);
			}
			break;
			
		case 2:	
			{
				SetEnemyMobSpawnRate(m_Level4StageWiseEnemyMobSpawnRate[1]);
				SetWaveLimit(m_Level4StageWiseWaveLimit[1]);
			}
			break;
			
		case 3:	
			{
				SetEnemyMobSpawnRate(m_Level4StageWiseEnemyMobSpawnRate[2]);
				SetWaveLimit(m_Level4StageWiseWaveLimit[2]);
			}
			break;
			
		case 4:			
			{
				SetEnemyMobSpawnRate(m_Level4StageWiseEnemyMobSpawnRate[3]);
				SetWaveLimit(m_Level4StageWiseWaveLimit[3]);
			}
			break;
			
		case 5:	
			{
				SetEnemyMobSpawnRate(m_Level4StageWiseEnemyMobSpawnRate[4]);
				SetWaveLimit(m_Level4StageWiseWaveLimit[4]);
			}
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// This uses the same stage-to-index mapping as the other levels, with a log line before,
	/// between and after the two assignments.
	/// </summary>
	private void Level5StageBehaviour(int a_Stage)
	{

		switch (a_Stage) 
		{
		case 1:
			
			{
				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 1 BEFORE: ::::::::::::" + a_Stage);
			
				SetEnemyMobSpawnRate(m_Level5StageWiseEnemyMobSpawnRate[0]);
				
				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 1 MID: ::::::::::::" + a_Stage);
				
				SetWaveLimit(m_Level5StageWiseWaveLimit[0]);

				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 1 AFTER: ::::::::::::" + a_Stage);
			}
			break;
			
		case 2:	
			
			{
				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 2 BEFORE: ::::::::::::" + a_Stage);
				
				SetEnemyMobSpawnRate(m_Level5StageWiseEnemyMobSpawnRate[1]);
				
				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 2 MID: ::::::::::::" + a_Stage);

				SetWaveLimit(m_Level5StageWiseWaveLimit[1]);

				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 2 AFTER: ::::::::::::" + a_Stage);
			}
			break;
			
		case 3:	
			
			{
				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 3 BEFORE: ::::::::::::" + a_Stage);

				SetEnemyMobSpawnRate(m_Level5StageWiseEnemyMobSpawnRate[2]);

				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 3 MID: ::::::::::::" + a_Stage);

				SetWaveLimit(m_Level5StageWiseWaveLimit[2]);

				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 3 AFTER: ::::::::::::" + a_Stage);
			}
			break;
			
		case 4:			
			
			{
				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 4 BEFORE: ::::::::::::" + a_Stage);
				
				SetEnemyMobSpawnRate(m_Level5StageWiseEnemyMobSpawnRate[3]);

				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 4 MID: ::::::::::::" + a_Stage);

				SetWaveLimit(m_Level5StageWiseWaveLimit[3]);
				
				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 4 AFTER: ::::::::::::" + a_Stage);
			}
			break;
			
		case 5:	
			
			{
				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 5 BEFORE: ::::::::::::" + a_Stage);
				
				SetEnemyMobSpawnRate(m_Level5StageWiseEnemyMobSpawnRate[4]);

				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 5 MID: ::::::::::::" + a_Stage);
				
				SetWaveLimit(m_Level5StageWiseWaveLimit[4]);
				
				Debug.Log("m_NumberOfStage INSIDE Level5StageBehaviour case 5 AFTER: ::::::::::::" + a_Stage);
			}
			break;
		default:
			break;
		}
	}
	
	//set enemy mob spawn rate based on level's stage
	public void SetEnemyMobSpawnRate(int a_EnemyMobSpawnRate)
	{
		m_EnemyMobSpawnRate = a_EnemyMobSpawnRate;
	}
	
	//returns enemy mob spawn rate based on level's stage
	public int GetEnemyMobSpawnRate()
	{
		return m_EnemyMobSpawnRate;
	}
	
	//set wave limit based on level's stage
	public void	SetWaveLimit(int a_WaveLimit)
	{
		m_WaveLimit = a_WaveLimit;
	}
	
	//returns wave limit based on level's stage
	public int GetWaveLimit()
	{
		return m_WaveLimit;
	}
	
	//set Number of Stage
	public	void	SetNumberOfStage(int a_NumberOfStage)
	{
		m_NumberOfStage = a_NumberOfStage;
	}
	
	//returns Number of Stage
	public int			GetNumberOfStage()
	{
		return m_NumberOfStage;
	}
	
	//advances to the next level and returns its number
	public static int ChangeLevel()
	{
		// The level is advanced from GUIManager's value and not from m_NumberOfLevel. For example,
		// GUI level 2 becomes 3 both here and in GUIManager. There is no upper bound, so 5 becomes
		// 6, and the skybox is left for the caller to change through ChangeLevelSkybox.
		int _tempLevel = GUIManager.GetLevel();

		m_NumberOfLevel = _tempLevel + 1;

		GUIManager.SetLevel(m_NumberOfLevel);

		Debug.Log("tempLevel :::::::::" + _tempLevel);
		Debug.Log("GUIManager.GetLevel() ::::::::::" + GUIManager.GetLevel());
		
		return m_NumberOfLevel;
	}
	
	/// <summary>
	/// The switch has no default. A number that matches none of the Strings.LEVEL_ constants keeps
	/// the current skybox.
	/// </summary>
	public void ChangeLevelSkybox(int a_NumberOfLevel)
	{
		switch (a_NumberOfLevel) 
		{
		case Strings.LEVEL_1:
			{
				SkyBoxMaterial(Skybox.LEVEL1SKYBOXMATERIAL);
			}
			break;
			
		case Strings.LEVEL_2:
			{
				SkyBoxMaterial(Skybox.LEVEL2SKYBOXMATERIAL);
			}
			break;
			
		case Strings.LEVEL_3:
			{
				SkyBoxMaterial(Skybox.LEVEL3SKYBOXMATERIAL);
			}
			break;
			
		case Strings.LEVEL_4:
			{
				SkyBoxMaterial(Skybox.LEVEL4SKYBOXMATERIAL);
			}
			break;
			
		case Strings.LEVEL_5:
			{
				SkyBoxMaterial(Skybox.LEVEL5SKYBOXMATERIAL);
			}
			break;
		}
		
	}

	/// <summary>
	/// This returns the static value last set by ChangeLevel, or the 0 from Start, which may differ
	/// from GUIManager's level.
	/// </summary>
	public int GetLevel()
	{
		return m_NumberOfLevel;
	}

	public void SetwaveLimitFactor(int a_WaveLimitFactor)
	{
		m_WaveLimitFactor = a_WaveLimitFactor;
	}

	public int GetLimitFactor()
	{
		return m_WaveLimitFactor;
	}

	public void SetGameInfoScreenActive(bool a_GameInfoScreenActive)
	{
		m_GameInfoScreenActive = a_GameInfoScreenActive;
	}

	public bool GetGameInfoScreenActive()
	{
		return m_GameInfoScreenActive;
	}

	public void SetGameWinLoseScreenActive(bool a_GameWinLoseScreenActive)
	{
		m_GameWinLoseScreenActive = a_GameWinLoseScreenActive;
	}
	
	public bool GetGameWinLoseScreenActive()
	{
		return m_GameWinLoseScreenActive;
	}

	/// <summary>
	/// HandlingInterrupt checks GetLevelObjective, so clearing this flag lets its pause handling
	/// run again.
	/// </summary>
	public void SetLevelObjective(bool a_LevelObjective)
	{
		m_LevelObjective = a_LevelObjective;
	}

	public bool GetLevelObjective()
	{
		return m_LevelObjective;
	}
}
