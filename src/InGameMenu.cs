/*
 * Runs the in-game menus of a level scene: the HUD, pause, help, quit confirmation, won and lost
 * results, retry, name entry and the hand-off back to the main-menu scene. Each screen change goes
 * through PanelActiveDeactive, which turns one panel off and another on and records both in
 * currentObj and preObj. setButtonTarget then points every UIButtonMessage under the new panel at
 * this object, so its buttons reach the handler methods here. Update polls Escape every frame and
 * keeps the HUD and ad banner in step with pause and the game-play manager's screens. Result
 * handlers reset static counters, advance stage or level from PlayerPrefs and save progress.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Many handlers here have no caller in this class. They are reached through the UIButtonMessage
/// components that setButtonTarget points at this object.
/// </summary>
public class InGameMenu : MonoBehaviour
{
    /// <summary>
    /// Shown by Escape or OnPauseCLick over the HUD. Hidden again by a second Escape or by
    /// ContinueInPauseClicked.
    /// </summary>
    public GameObject m_PauseScreen = null;
    /// <summary>
    /// Shown by OnMainMenuClicked, which also turns off normal device-back handling until NoClicked
    /// or Escape restores it.
    /// </summary>
    public GameObject m_YouWantToQuit = null;
    public GameObject m_YouLost = null;
    public GameObject m_YouWon = null;
    public GameObject m_RetryQuit = null;
    public GameObject m_ContinueQuit = null;
    /// <summary>
    /// Shared confirmation panel, reached from both QuitInWonClicked and QuitInRetry.
    /// </summary>
    public GameObject m_ConfirmationMessage = null;
   
    /// <summary>
    /// HUD panel. Update forces it on or off every frame, so a SetActive on it elsewhere lasts only
    /// until the next frame.
    /// </summary>
    public GameObject m_PanelScreen = null;
    /// <summary>
    /// Name-entry panel. SubmitName leaves it only when the name is accepted or the score is zero.
    /// </summary>
    public GameObject m_Input = null;
	
	public GameObject m_InGameControlInfo = null;
	public GameObject m_GameInfoScreen = null;
    /// <summary>
    /// Shown by SubmitName when the name is empty or a single space. Update hides it and the word
    /// alert while UIInput.m_SoundActive is true.
    /// </summary>
    public GameObject m_EnableLabel = null;
    public GameObject m_EnableLabelAlertBadWords = null;

    /// <summary>
    /// Indexed by level minus one, so level 1 uses element 0. There must be an element for every
    /// level that can become current.
    /// </summary>
    public GameObject[] m_LevelObjective = null;
    public bool m_InGameLevelObjectiveEnabled = false;

	public GameObject m_ConfirmationMessageWin = null;
	public GameObject m_ConfirmationMessageLost = null;
    

    /// <summary>
    /// Static flag, set by RetryInRetry; nothing in this class clears it.
    /// </summary>
    public static bool m_ResettingEnemies = false;

    private PanelManager m_PanelManager = null;
    private List<Scores> highscore;
    private string score = string.Empty;

    /// <summary>
    /// Static; holds the last name read from UIInput.m_Name in SubmitName.
    /// </summary>
    public static string m_PlayerName = "player";

    public GamePlayManager m_GamePlayManager;
	public GameObject m_ActivateGuiManager = null;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start resets it.
	/// </summary>
	public static bool m_InputPanelStateChange = false;
    
   
	/// <summary>
	/// Panel last shown by PanelActiveDeactive. Handlers assign it just before that call to name
	/// the panel to hide, and the call then overwrites it with the panel shown.
	/// </summary>
	public GameObject currentObj ;
	public GameObject preObj ;

    /// <summary>
    /// While true, Update calls YesClicked on every frame; nothing here sets it back to false.
    /// </summary>
    public bool m_YouWantToQuitTaskIsLeft = false;

    public string m_NameOfLevelToLoad = "MainMenu";

    public GameObject m_Exit = null;
    /// <summary>
    /// True while the pause screen is open through Escape or the pause button. It chooses whether
    /// the next Escape opens or closes pause in Update.
    /// </summary>
    private bool m_BackKeyIsPressed = false;
    /// <summary>
    /// Static. While false, Escape returns from the quit confirmation to pause instead of toggling
    /// pause; OnMainMenuClicked and OnHelpClicked clear it.
    /// </summary>
    public static bool m_ActivateDeviceBack = true;
    private bool m_BackKeyIsPressedInExitConfScreen = false;
    public GameObject m_GameOver = null;
    public List<string> m_BadWords = new List<string>();
    /// <summary>
    /// SubmitName compares the entered name with the second string of each dataPairs row, by exact,
    /// case-sensitive string equality.
    /// </summary>
    public ReadBadWords m_ReadbadWords;
    private bool m_BadWordEntered = false;

    /// <summary>
    /// Static; true while pause was opened by Escape from the HUD.
    /// </summary>
    public static bool m_InsideDeviceBack = false;
    /// <summary>
    /// Static; true while the help panel is up, which makes Escape do nothing until
    /// OpenPauseScreenBack.
    /// </summary>
    public static bool m_InsideControlScreen = false;
    private bool m_InsideDeviceInterrupt = false;

    /// <summary>
    /// Also forces the ad branch in Update to show the banner while paused.
    /// </summary>
    public bool m_InsidePauseScreen = false;

    /// <summary>
    /// True after the banner was shown and false after it was hidden. Update checks it so each show
    /// or hide call runs once per change, not once per frame.
    /// </summary>
    public static bool m_HideAds = false;
    private bool m_PauseScreenIsAlreadyActivated = false;

    /// <summary>
    /// Shield and secondary pairs: on continue or retry the base object is turned on and the
    /// destroyed object off.
    /// </summary>
    public GameObject m_ShieldDestroy = null;
    public GameObject m_ShieldBase = null;


    public GameObject m_SecondaryDestroy;
    public GameObject m_SecondaryBase;

    /// <summary>
    /// When true, an accepted SubmitName calls ChangeLevelFromSubmit once and clears this.
    /// </summary>
    public bool _ChangeAfterSubmit = false;

    /// <summary>
    /// Read and cleared by ChangeLevelFromSubmit to decide whether to move to the next level.
    /// </summary>
    public bool _ChangeLevel = false;
    /// <summary>
    /// Keeps SubmitName from changing level more than once; SubmitClickedInYouLost clears it.
    /// </summary>
    public bool m_DontChangeLevel = false;
    /// <summary>
    /// Applies the stored sound setting to the global AudioListener before any Start runs; Start
    /// applies it again.
    /// </summary>
    void Awake()
    {
        Debug.Log("Inside Awake");
        if (!GameManager.GetSoundActive())
        {
            AudioListener.pause = true;//for off
        }
        else
        {
            AudioListener.pause = false;//for on
        }

        C_AdMob.enableAdvertisement();
    }

    void Start()
    {
		// currentObj and preObj start at the HUD, so the first back press in play opens the pause
		// screen.
		currentObj = preObj = m_PanelScreen;
        // Requires a scene object named "MainMenu" with a PanelManager. Find returns null when it
        // is missing, and every later use of m_PanelManager would then throw.
        m_PanelManager = GameObject.Find("MainMenu").GetComponent<PanelManager>();
        Debug.Log("m_PanelManager ::::::::::::::::" + m_PanelManager);
        // Starts empty; SubmitName refills it from the high-score manager.
        highscore = new List<Scores>();
		// Static flags keep their values across scene loads, so each is reset when the level scene
		// starts.
		m_InputPanelStateChange = false;
        m_BackKeyIsPressed = false;
		m_ActivateDeviceBack = true;
        m_BackKeyIsPressedInExitConfScreen = false;
        m_BadWordEntered = false;
        m_InsideDeviceBack = false;
		
        if (!GameManager.GetSoundActive())
        {
            AudioListener.pause = true;//for off
        }
        else
        {
            AudioListener.pause = false;//for on
        }
        // The empty-name label starts hidden until SubmitName needs it.
        m_EnableLabel.SetActive(false);
        C_PlayPhone.init();
    }

    /// <summary>
    /// Per frame, in this order: a pending quit, the HUD level limit, Escape handling, HUD
    /// visibility, then ad visibility. The later HUD step sees any pause change made by Escape in
    /// the same frame.
    /// </summary>
    void Update()
    {
		
		if(UIInput.m_SoundActive)
		{
		m_EnableLabel.SetActive(false);
		m_EnableLabelAlertBadWords.SetActive(false);
		}
		
        // YesClicked loads the main-menu scene.
        if (m_YouWantToQuitTaskIsLeft)
        {
            YesClicked();
        }
        // SetActiveRecursively(false) also turns off the children. The later SetActive(true) turns
        // on only the root, so the children stay hidden above this level.
        if (GUIManager.GetLevel() > Strings.LEVEL_5)
        {
            m_PanelScreen.SetActiveRecursively(false);
        }
        // Normal mode toggles pause. The other mode is used while the quit confirmation or help
        // panel is up.
        if (m_ActivateDeviceBack)
        {
            // Escape is ignored while the game-info, win/lose or level-objective screen is up.
            if (!m_GamePlayManager.GetGameInfoScreenActive() && !m_GamePlayManager.GetGameWinLoseScreenActive() && !m_GamePlayManager.GetLevelObjective())
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    Debug.Log("INSIDE IN GAME MENU ::::::::::::::::::::::::::");
                    HandlingInterrupt.m_InterruptTookPlace = true;
                    // First press opens pause and the next closes it; m_BackKeyIsPressed remembers
                    // which one is due.
                    if (!m_BackKeyIsPressed)
                    {

                        m_InsidePauseScreen = true;
                        // currentObj being the HUD means play is on screen, so pause opens and
                        // m_BackKeyIsPressed is set so the next press closes it.
                        if (currentObj == m_PanelScreen)
                        {
                            m_InsideDeviceBack = true;
                            m_BackKeyIsPressed = true;
                            m_InsidePauseScreen = true;
                            currentObj = m_PanelScreen;

                            PanelActiveDeactive(m_PauseScreen, currentObj);

                            setButtonTarget(m_PauseScreen);
                            } 
                        else
                        {
                            // Reached when the last panel shown was not the HUD, as after
                            // NoClicked left the pause screen current. Here the pause screen is
                            // swapped for the HUD without setting m_BackKeyIsPressed.
                            currentObj = m_PauseScreen;

                            PanelActiveDeactive(m_PanelScreen, currentObj);

                            setButtonTarget(m_PanelScreen);
						}
						
                        // The press toggles the pause flag.
                        if (!Pause.GetPause())
                        {
                        Pause.m_IsPaused = true;
                        }
                        else
                        {
                        Pause.m_IsPaused = false;
                        }
                    }
                    else
                    {
                        // Closing press: mirrors ContinueInPauseClicked, restoring the HUD and
                        // clearing the pause-screen flags.
                        m_InsideDeviceBack = false;
                        m_BackKeyIsPressed = false;
                        currentObj = m_PauseScreen;
                        
                        PanelActiveDeactive(m_PanelScreen, currentObj);
                        
                        setButtonTarget(m_PanelScreen);
                        m_InsidePauseScreen = false;
						if (!Pause.GetPause())
                    {
                        Pause.m_IsPaused = true;
						
                    }
                    else
                    {
                        Pause.m_IsPaused = false;
			
			
                    }
						
                    }
                
			
                }
            }
        }
        else
        {
            if (!m_GamePlayManager.GetGameInfoScreenActive() && !m_GamePlayManager.GetGameWinLoseScreenActive() && !m_GamePlayManager.GetLevelObjective() && !m_ActivateDeviceBack )
            {
                // Escape on the quit confirmation goes back to pause and restores normal mode.
                // While help is up, m_InsideControlScreen blocks this, so only OpenPauseScreenBack
                // leaves help.
                if (!m_InsideControlScreen && Input.GetKeyDown(KeyCode.Escape))
                {
                    currentObj = m_YouWantToQuit;
                    
                    PanelActiveDeactive(m_PauseScreen, currentObj);
                    
                    setButtonTarget(m_PauseScreen);
                    
                    m_ActivateDeviceBack = true;
                    
                }
            }
        }


        // Example: ContinueInLostClicked pauses and then calls m_PanelScreen.SetActive(true). On
        // the next frame this check sees the pause and hides the HUD again.
        if (Pause.GetPause() || m_GamePlayManager.GetGameInfoScreenActive() || m_GamePlayManager.GetGameWinLoseScreenActive() || m_GamePlayManager.GetLevelObjective())
        {
            m_PanelScreen.SetActive(false);
        }
        else
        {
            m_PanelScreen.SetActive(true);
        }



        // Plain gameplay with no overlay hides the banner and icon. Any overlay or the pause
        // screen shows them.
        if (!m_GamePlayManager.GetGameInfoScreenActive() && !m_GamePlayManager.GetGameWinLoseScreenActive() && !m_GamePlayManager.GetLevelObjective() && !m_InsidePauseScreen)
        {
            if (m_HideAds)
            {
                m_HideAds = false;
                C_AdMob.hideAdBanner();
                C_PlayPhone.HidePlayPhoneicon();
                Debug.Log("INSIDE HIDE ADS");
            }
        }
        else
        {
            if (!m_HideAds)
            {
                m_HideAds = true;
                C_AdMob.showAdBanner();
                Debug.Log("INSIDE SHOW ADS");
                C_PlayPhone.ShowPlayPhoneicon();
            }
        }
    }


    /// <summary>
    /// Loads the main-menu scene and shows the main-menu panel of the PanelManager found in Start.
    /// </summary>
    public void OnBackClickedFromGameInfo()
    {
        Application.LoadLevel(m_NameOfLevelToLoad);
        currentObj = m_GameInfoScreen;
        
        PanelActiveDeactive(m_PanelManager.m_MainMenuPanel,currentObj);
        
        setButtonTarget(m_PanelManager.m_MainMenuPanel);
    }

    /// <summary>
    /// Leaves the game-info screen for the level and stage stored in GameManager. A stage above 5
    /// wraps to 1. Stage 1 shows the level objective first, and any other stage goes straight to
    /// play unpaused. Example: level 2, stage 7 becomes stage 1 and shows m_LevelObjective[1].
    /// m_LevelInfo must be at least 1 for the index to hold.
    /// </summary>
    public void OnSkipClicked()
    {
        Debug.Log("::::GUIManager.GetLevel():::SwitchingIntoGame: GAMEINFOINACTIVE:" + GUIManager.GetLevel());
        GamePlayManager.SetGameState(GamePlayManager.GameStates.GAMEINFOINACTIVE);

        m_PanelScreen.SetActiveRecursively(true);
        currentObj = m_GameInfoScreen;
        
        PanelActiveDeactive(m_PanelScreen, currentObj);
        
        setButtonTarget(m_PanelScreen);

        Debug.Log(":::::::::::::::::::INSIDE GAMEMANAGER:::::::::::::::::::::::::" + GameManager.m_LevelInfo + "GameManager.m_LevelInfo" + GameManager.m_StageInfo + "GameManager.m_StageInfo" + GameManager.m_SoundEnabledInfo + "GameManager.m_SoundEnabledInfo");
        int tempLevel = GameManager.m_LevelInfo;
        int tempStage = GameManager.m_StageInfo;
        int tempSoundEnabled = GameManager.m_SoundEnabledInfo;

        if (tempStage > 5)
        {
            tempStage = 1;
        }

        if (tempStage == 1)
        {
            m_LevelObjective[tempLevel - 1].SetActive(true);
        }
        else
        {
            m_ActivateGuiManager.SetActive(true);
            m_PanelScreen.SetActiveRecursively(true);
            Pause.SetPause(false);
        }
        // GUIManager takes the level and stage after the wrap, so stage 7 is stored as 1.
        GUIManager.SetLevel(tempLevel);
        GUIManager.SetStage(tempStage);
	}

    /// <summary>
    /// Leaves the level-objective panel of the current level for play: clears the objective flag,
    /// unpauses, activates the GUI manager and shows the HUD.
    /// </summary>
    public void SwitchingIntoGame()
    {
        Debug.Log("::::GUIManager.GetLevel():::SwitchingIntoGame: DEFAULT:" + GUIManager.GetLevel());
        GamePlayManager.SetGameState(GamePlayManager.GameStates.DEFAULT);
        m_GamePlayManager.SetLevelObjective(false);
        Pause.SetPause(false);
        m_ActivateGuiManager.SetActive(true);

        m_PanelScreen.SetActiveRecursively(true);
        currentObj = m_LevelObjective[GUIManager.GetLevel() - 1];
        
        PanelActiveDeactive(m_PanelScreen, currentObj);
        
        setButtonTarget(m_PanelScreen);
    }
    
    /// <summary>
    /// Same steps as SwitchingIntoGame but sets the GAMEINFOINACTIVE state instead of DEFAULT.
    /// </summary>
    public void SwitchingIntoGameFromMainMenu()
    {
        Debug.Log("::::GUIManager.GetLevel():::SwitchingIntoGame: GAMEINFOINACTIVE:" + GUIManager.GetLevel());
        GamePlayManager.SetGameState(GamePlayManager.GameStates.GAMEINFOINACTIVE);
        m_GamePlayManager.SetLevelObjective(false);
        Pause.SetPause(false);
        m_ActivateGuiManager.SetActive(true);
        m_PanelScreen.SetActiveRecursively(true);
        currentObj = m_LevelObjective[GUIManager.GetLevel() - 1];
        
        PanelActiveDeactive(m_PanelScreen, currentObj);
        
        setButtonTarget(m_PanelScreen);
    }
    /// <summary>
    /// Loads the main-menu scene and shows its main-menu panel.
    /// </summary>
    public void GameOverMoveToMainMenu()
    {
        Application.LoadLevel(m_NameOfLevelToLoad);
        currentObj = m_PauseScreen;
        Debug.Log(" currentObj :::::::::::::: " + currentObj);
        Debug.Log("m_PanelManager.m_MainMenuPanel ::::::::::::::::::" + m_PanelManager.m_MainMenuPanel);
        PanelActiveDeactive(m_PanelManager.m_MainMenuPanel, currentObj);//For mainMenu
        
        setButtonTarget(m_PanelManager.m_MainMenuPanel);
    }

    /// <summary>
    /// Hides first and shows second, so a call with the same object for both leaves it active.
    /// Example: PanelActiveDeactive(m_PauseScreen, m_PanelScreen) leaves currentObj as pause and
    /// preObj as the HUD.
    /// </summary>
    public void PanelActiveDeactive(GameObject activeObj, GameObject deactiveObj)
    {
        currentObj = activeObj;
        preObj = deactiveObj;
        preObj.SetActiveRecursively(false);
        currentObj.SetActiveRecursively(true);
    }

    /// <summary>
    /// Only hides the exit panel; play carries on.
    /// </summary>
    void ExitYes()
    {
        m_Exit.SetActive(false);
    }

    /// <summary>
    /// Hides the exit panel and quits the application. Application.Quit has no effect inside the
    /// editor.
    /// </summary>
    void ExitNo()
    {
        m_Exit.SetActive(false);
        Application.Quit();
    }

    /// <summary>
    /// Sets pause but never clears it. It also sets m_BackKeyIsPressed, so a later Escape takes the
    /// closing branch in Update. The panel hidden is whatever currentObj holds.
    /// </summary>
    void OnPauseCLick()
    {
        m_InsidePauseScreen = true;
        if (!Pause.GetPause())
        {
            Pause.m_IsPaused = true;
        }
        else
        {
        }
        m_BackKeyIsPressed = true;
        m_PanelScreen.SetActive(false);
        
        PanelActiveDeactive(m_PauseScreen, currentObj);
        
        setButtonTarget(m_PauseScreen);
    }

    /// <summary>
    /// Leaves help for the pause screen and restores normal Escape handling.
    /// </summary>
    void OpenPauseScreenBack()//For PanelControlMessageBar
    {
        m_ActivateDeviceBack = true;
        m_InsideControlScreen = false;
        currentObj = m_InGameControlInfo;
        PanelActiveDeactive(m_PauseScreen, currentObj);
        
        setButtonTarget(m_PauseScreen);
    }

    /// <summary>
    /// Opens the quit confirmation over the current panel. Clearing m_ActivateDeviceBack routes the
    /// next Escape back to pause.
    /// </summary>
    void OnMainMenuClicked()
    {
        PanelActiveDeactive(m_YouWantToQuit, currentObj);
        setButtonTarget(m_YouWantToQuit);
        
        m_ActivateDeviceBack = false;
        
        m_BackKeyIsPressedInExitConfScreen = true;
    }

    /// <summary>
    /// Toggles the pause flag, which unpauses from the paused state, and restores the HUD with the
    /// same flag resets as the closing Escape.
    /// </summary>
    void ContinueInPauseClicked()
    {
        m_InsidePauseScreen = false;
        m_InsideDeviceBack = false;
        if (!Pause.GetPause())
        {
            Pause.m_IsPaused = true;
        }
        else
        {
            Pause.m_IsPaused = false;
        }
        m_BackKeyIsPressed = false;
        currentObj = m_PauseScreen;
        
        PanelActiveDeactive(m_PanelScreen,currentObj);
        
        setButtonTarget(m_PanelScreen);
    }

    /// <summary>
    /// Sets up the next stage after a result: reads the saved stage and level, optionally moves to
    /// the next level, advances the stage, saves, then resets wave, health and timer. The game
    /// stays paused and the HUD root is turned on.
    /// </summary>
    void ContinueInLostClicked()
    {
        Pause.m_IsPaused = true;
        EnemyManager.m_EnemiesDestroyed = 0;
        EnemyManager.m_TotalNumberOfEnemies = 0;
		if(m_ShieldDestroy != null || m_SecondaryDestroy != null)
		{
		Debug.Log("INSIDE SHIELD SECONDARY DESTROY");
		m_ShieldBase.SetActive(true);
		m_ShieldDestroy.SetActive(false);
		
		m_SecondaryBase.SetActive(true);
		m_SecondaryDestroy.SetActive(false);
		}
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no save the level and stage
        // start at 0.
        int tempStage = PlayerPrefs.GetInt("StageAt");
        int tempLevel = PlayerPrefs.GetInt("LevelAt");
        Debug.Log("Inside Continue :::::::::::::::::::::"); 
        Debug.Log(":::::::::_TEMPSTAGE:::" + tempStage + "::::::_TEMPLEVEL::::" + tempLevel + ":::::");
		GUIManager.SetLevel(tempLevel);
        GUIManager.SetStage(tempStage);
		
		int _tempStage = GUIManager.GetStage();
		int _tempLevel = GUIManager.GetLevel();
        Debug.Log(":::::::::_tempStage:::" + _tempStage + "::::::_tempLevel::::" + _tempLevel + ":::::");
		
        // When the countdown timer has flagged a level change, the flag is cleared. Below LEVEL_5
        // the level returned by GamePlayManager.ChangeLevel becomes current and is logged as an
        // analytics event.
        if (CountDownTimer.m_ActivateChangeLevel)
        {
            CountDownTimer.m_ActivateChangeLevel = false;
            if (GUIManager.GetLevel() < Strings.LEVEL_5)
            {
				int nextLevel = GamePlayManager.ChangeLevel();
				GUIManager.SetLevel(nextLevel);
				Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("Changing Level to ", nextLevel.ToString());
        FlurryAndroid.logEvent("You Won and Changing Level", dict);
                Debug.Log("::INSIDE :::::::_TEMPSTAGE:::" + tempStage + "::::::_TEMPLEVEL::::" + tempLevel + ":::::");
            }
            m_GamePlayManager.ChangeLevelSkybox(GUIManager.GetLevel());
            // The objective shown uses the level after any change, minus one for the index.
            m_LevelObjective[GUIManager.GetLevel() - 1].SetActive(true);
            Debug.Log("::OUTSIDE :::::::_TEMPSTAGE:::" + tempStage + "::::::_TEMPLEVEL::::" + tempLevel + ":::::");
        }

        GamePlayManager.SetGameState(GamePlayManager.GameStates.DEFAULT);
        GUIManager.SetLevel(GUIManager.GetLevel());
        GUIManager.SetScore(GUIManager.GetScore());
        // Example: saved stage 3 becomes 4, and stage 5 or above becomes 1.
        if (GUIManager.GetStage() >= 5)
        {
            GUIManager.SetStage(1);
        }
        else
        {
            GUIManager.SetStage(GUIManager.GetStage() + 1);
        }
	    EnemyManager.SetNumberOfEnemies(0);
        
		// Weapon values are read back from PlayerPrefs, so the save stores them unchanged next to
		// the new level and stage.
		SavingGameProgressionManager._instance.SaveGameProgression(GUIManager.GetLevel(), GUIManager.GetStage(),
           GameManager.GetSoundEnabled(), GameManager.GetSensitivity(), GUIManager.GetScore(),
           PlayerPrefs.GetInt("PrimaryWeaponDamage"), PlayerPrefs.GetInt("PrimaryWeaponSpeed"), PlayerPrefs.GetFloat("PrimaryWeaponCoolDownTime"),
           PlayerPrefs.GetInt("SecondaryWeaponDamage"), PlayerPrefs.GetInt("SecondaryWeaponSpeed"), PlayerPrefs.GetFloat("SecondaryWeaponCoolDown"), PlayerPrefs.GetFloat("ShieldWeaponCoolDown"));

        GUIManager.SetWave(0);
        GUIManager.SetHealth(100);
        Player.m_PlayerHealthActive = true;
        CountDownTimer.SetCounterState(CountDownTimer.Counter.Reset);
        
        m_PanelScreen.SetActive(true);
        m_YouWon.SetActive(false);
        // Frees assets no longer referenced after the stage reset.
        Resources.UnloadUnusedAssets();
    }
    /// <summary>
    /// Same stage advance and save as ContinueInLostClicked, gated by _ChangeLevel instead of the
    /// timer flag. The new level is the saved level plus one, and ChangeLevel's return goes only to
    /// the analytics event. Example: LevelAt 2 gives level 3. Wave, health, timer, skybox and
    /// objective are left as they are.
    /// </summary>
    private void ChangeLevelFromSubmit()
    {
        
        Pause.m_IsPaused = true;
        EnemyManager.m_EnemiesDestroyed = 0;
        EnemyManager.m_TotalNumberOfEnemies = 0;
        int tempStage = PlayerPrefs.GetInt("StageAt");
        int tempLevel = PlayerPrefs.GetInt("LevelAt");
        Debug.Log("Inside Continue :::::::::::::::::::::");
        Debug.Log(":::::::::_TEMPSTAGE:::" + tempStage + "::::::_TEMPLEVEL::::" + tempLevel + ":::::");
		GUIManager.SetLevel(tempLevel);
        GUIManager.SetStage(tempStage);
		
		int _tempStage = GUIManager.GetStage();
		int _tempLevel = GUIManager.GetLevel();
        Debug.Log(":::::::::_tempStage:::" + _tempStage + "::::::_tempLevel::::" + _tempLevel + ":::::");
		
        if (_ChangeLevel)
        {
			_ChangeLevel = false;
            CountDownTimer.m_ActivateChangeLevel = false;
            if (GUIManager.GetLevel() < Strings.LEVEL_5)
            {
			    int nextLevel = GamePlayManager.ChangeLevel();
				GUIManager.SetLevel(tempLevel+1);
				Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("Changing Level to ", nextLevel.ToString());
        FlurryAndroid.logEvent("You Won and Changing Level", dict);
                Debug.Log("::INSIDE :::::::_TEMPSTAGE:::" + tempStage + "::::::_TEMPLEVEL::::" + tempLevel + ":::::");
            }
            Debug.Log("::OUTSIDE :::::::_TEMPSTAGE:::" + tempStage + "::::::_TEMPLEVEL::::" + tempLevel + ":::::");
           
        }

        GUIManager.SetLevel(GUIManager.GetLevel());
        GUIManager.SetScore(GUIManager.GetScore());
        Debug.Log(GUIManager.GetLevel());
        if (GUIManager.GetStage() >= 5)
        {
            GUIManager.SetStage(1);
        }
        else
        {
            GUIManager.SetStage(GUIManager.GetStage() + 1);
        }
        EnemyManager.SetNumberOfEnemies(0);
        Debug.Log(" GUIManager.GetLevel() " + GUIManager.GetLevel());
        Debug.Log(" GUIManager.GetStage() " + GUIManager.GetStage());
        SavingGameProgressionManager._instance.SaveGameProgression(GUIManager.GetLevel(), GUIManager.GetStage(),
           GameManager.GetSoundEnabled(), GameManager.GetSensitivity(), GUIManager.GetScore(),
           PlayerPrefs.GetInt("PrimaryWeaponDamage"), PlayerPrefs.GetInt("PrimaryWeaponSpeed"), PlayerPrefs.GetFloat("PrimaryWeaponCoolDownTime"),
           PlayerPrefs.GetInt("SecondaryWeaponDamage"), PlayerPrefs.GetInt("SecondaryWeaponSpeed"), PlayerPrefs.GetFloat("SecondaryWeaponCoolDown"), PlayerPrefs.GetFloat("ShieldWeaponCoolDown"));
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// The game ends paused whichever branch runs, so the HUD turned on here is hidden again on the
    /// next Update.
    /// </summary>
    void ContinueInWonClicked()
    {
        if (Pause.GetPause())
        {
            Pause.m_IsPaused = true;
        }
        else
        {
            Pause.m_IsPaused = true;
        }
        m_PanelScreen.SetActive(true);
        m_ConfirmationMessage.SetActive(false);

    }

    /// <summary>
    /// Ensures pause, turns on the HUD root and hides the continue/quit panel.
    /// </summary>
    void QuitInLostClicked()
    {
        if (!Pause.GetPause())
        {
            Pause.m_IsPaused = true;
        }
        else
        {
        }

        m_PanelScreen.SetActive(true);
        m_ContinueQuit.SetActive(false);
    }

    /// <summary>
    /// From the won continue/quit choice to the shared confirmation panel.
    /// </summary>
    void QuitInWonClicked()
    {
        currentObj = m_ContinueQuit;
        
        PanelActiveDeactive(m_ConfirmationMessage,currentObj);
        
        setButtonTarget(m_ConfirmationMessage);
    }
	/// <summary>
	/// Declining the win confirmation returns to the won panel.
	/// </summary>
	void noClickedInConfirmationWin()
    {
        currentObj = m_ConfirmationMessageWin;
        
        PanelActiveDeactive(m_YouWon, currentObj);
        
        setButtonTarget(m_YouWon);
    }
	
	/// <summary>
	/// Declining the lost confirmation returns to the lost panel.
	/// </summary>
	void noClickedInConfirmationLost()
    {
        currentObj = m_ConfirmationMessageLost;
        
        PanelActiveDeactive(m_YouLost, currentObj);
        
        setButtonTarget(m_YouLost);
    }
	
    /// <summary>
    /// Restarts the current level from stage 1 with wave 0 and health 100. The score is kept and
    /// nothing is saved.
    /// </summary>
    void noClickedInConfirmation()
    {
        Pause.m_IsPaused = true;
        GamePlayManager.SetGameState(GamePlayManager.GameStates.DEFAULT);
        GUIManager.SetLevel(GUIManager.GetLevel());
        GUIManager.SetScore(GUIManager.GetScore());
        GUIManager.SetStage(1);
        GUIManager.SetWave(0);
        GUIManager.SetHealth(100);
        Player.m_PlayerHealthActive = true;
        CountDownTimer.SetCounterState(CountDownTimer.Counter.Reset);

        m_PanelScreen.SetActive(true);
        m_ConfirmationMessage.SetActive(false);
    }

    /// <summary>
    /// Clears the enemy counters and opens name entry.
    /// </summary>
    void YesClickedInConfirmation()
    {
        EnemyManager.m_EnemiesDestroyed = 0;
        EnemyManager.m_TotalNumberOfEnemies = 0;
        EnemyManager.SetNumberOfEnemies(0);
        
        currentObj = m_ConfirmationMessage;
        
        PanelActiveDeactive(m_Input,currentObj);
        
        setButtonTarget(m_Input);
    }
    
	/// <summary>
	/// Pauses, loads the main-menu scene and shows its main-menu panel.
	/// </summary>
	void YesClickedInConfirmationWin()
    {
        EnemyManager.m_EnemiesDestroyed = 0;
        Pause.m_IsPaused = true;
        Application.LoadLevel(m_NameOfLevelToLoad);

        currentObj = m_ConfirmationMessageWin;
        
        PanelActiveDeactive(m_PanelManager.m_MainMenuPanel,currentObj);
        
        setButtonTarget(m_PanelManager.m_MainMenuPanel);
    }

    void YesClickedInConfirmationLost()
    {
        
        EnemyManager.m_EnemiesDestroyed = 0;
        Pause.m_IsPaused = true;
        Application.LoadLevel(m_NameOfLevelToLoad);

        currentObj = m_ConfirmationMessageLost;
        
        PanelActiveDeactive(m_PanelManager.m_MainMenuPanel,currentObj);
        
        setButtonTarget(m_PanelManager.m_MainMenuPanel);
    }

    /// <summary>
    /// Sets the GameManager flag, sends three analytics events and opens name entry from the won
    /// panel.
    /// </summary>
    void SubmitClickedInYouWon()
    {
        GameManager.m_DeactivateExitFromSubmitHanger = true;
        FlurryAndroid.logEvent("cc_MoreGames0");

        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("cc_MoreGames1", "cc_MoreGames Value1");
        FlurryAndroid.logEvent("cc_MoreGames1", dict);

        FlurryAndroid.logEvent("cc_MoreGames2");
        currentObj = m_YouWon ;
		
        PanelActiveDeactive(m_Input,currentObj);
        
        setButtonTarget(m_Input);
    }

    /// <summary>
    /// Clearing m_DontChangeLevel lets a later accepted SubmitName run ChangeLevelFromSubmit if
    /// _ChangeAfterSubmit is set.
    /// </summary>
    void SubmitClickedInYouLost()
    {
        m_DontChangeLevel = false;
        GameManager.m_DeactivateExitFromSubmitHanger = true;

        currentObj = m_YouLost;
        
        PanelActiveDeactive(m_Input,currentObj);
        
        setButtonTarget(m_Input);
    }

    /// <summary>
    /// Retreat from the won panel asks for confirmation first.
    /// </summary>
    void RetreatClickedInWin()
    {
        currentObj = m_YouWon;
        
        PanelActiveDeactive(m_ConfirmationMessageWin,currentObj);
        
        setButtonTarget(m_ConfirmationMessageWin);
    }
    
	void RetreatClickedInLost()
    {
        currentObj = m_YouLost;
        
        PanelActiveDeactive(m_ConfirmationMessageLost,currentObj);
        
        setButtonTarget(m_ConfirmationMessageLost);
    }

    /// <summary>
    /// Back from the quit confirmation to pause. currentObj is left as the pause screen and
    /// m_BackKeyIsPressed as false, so the next Escape takes the else path at the HUD test and
    /// unpauses to the HUD.
    /// </summary>
    void NoClicked()
    {
        m_BackKeyIsPressed = false;
        m_ActivateDeviceBack = true;
        currentObj = m_YouWantToQuit;
        
        PanelActiveDeactive(m_PauseScreen, currentObj);
        
        setButtonTarget(m_PauseScreen);
    }
    /// <summary>
    /// Moves from the lost panel to the retry/quit choice.
    /// </summary>
    void YouLost()
    {
       
        currentObj = m_YouLost;
        
        PanelActiveDeactive(m_RetryQuit,currentObj);
        
        setButtonTarget(m_RetryQuit);
    }
    void QuitInRetry()
    {
        currentObj = m_RetryQuit;
        
        PanelActiveDeactive(m_ConfirmationMessage,currentObj);
        
        setButtonTarget(m_ConfirmationMessage);
    }
    /// <summary>
    /// Replays the saved stage of the saved level. Stages 2 to 5 are kept and any other value
    /// becomes 1. Example: StageAt 0 from a missing key gives stage 1, and 4 stays 4. Then it
    /// saves, resets wave, health and timer, and returns to the HUD.
    /// </summary>
    void RetryInRetry()
    {


        m_ResettingEnemies = true;
        Pause.m_IsPaused = true;
		
		if(m_ShieldDestroy != null || m_SecondaryDestroy)
		{
		Debug.Log("INSIDE SHIELD SECONDARY DESTROY");
		m_ShieldBase.SetActive(true);
		m_ShieldDestroy.SetActive(false);
		
		m_SecondaryBase.SetActive(true);
		m_SecondaryDestroy.SetActive(false);
		}
		
        int tempStage = PlayerPrefs.GetInt("StageAt");
        int tempLevel = PlayerPrefs.GetInt("LevelAt");
        Debug.Log("Inside Retry::::::::");

        GUIManager.SetStage(tempStage);
        GUIManager.SetLevel(tempLevel);

        int tempLevelCurrentStatus = GUIManager.GetLevel();
        int tempStageCurrentStatus = GUIManager.GetStage();

        GUIManager.SetLevel(tempLevelCurrentStatus);
        GUIManager.SetScore(GUIManager.GetScore());

        // Only values outside 2..5 change here; the branch that keeps the stage stores the same
        // value again.
        if (GUIManager.GetStage() > 1 && GUIManager.GetStage() <= 5)
        {

            GUIManager.SetStage(GUIManager.GetStage());
            Debug.Log("::::INSIDE IF:::::_TEMPSTAGE:::" + tempStage + "::::::_TEMPLEVEL::::" + tempLevel + ":::::");
        }
        else
        {
            GUIManager.SetStage(1);
            Debug.Log("::::INSIDE ELSE:::::_TEMPSTAGE:::" + tempStage + "::::::_TEMPLEVEL::::" + tempLevel + ":::::");
        }
        SavingGameProgressionManager._instance.SaveGameProgression(GUIManager.GetLevel(), GUIManager.GetStage(),
           GameManager.GetSoundEnabled(), GameManager.GetSensitivity(), GUIManager.GetScore(),
           PlayerPrefs.GetInt("PrimaryWeaponDamage"), PlayerPrefs.GetInt("PrimaryWeaponSpeed"), PlayerPrefs.GetFloat("PrimaryWeaponCoolDownTime"),
           PlayerPrefs.GetInt("SecondaryWeaponDamage"), PlayerPrefs.GetInt("SecondaryWeaponSpeed"), PlayerPrefs.GetFloat("SecondaryWeaponCoolDown"), PlayerPrefs.GetFloat("ShieldWeaponCoolDown"));
        
		GUIManager.SetWave(0);
        GUIManager.SetHealth(100);
        Player.m_PlayerHealthActive = true;
        CountDownTimer.SetCounterState(CountDownTimer.Counter.Reset);
        GamePlayManager.SetGameState(GamePlayManager.GameStates.DEFAULT);
		
		
        m_ActivateGuiManager.SetActive(true);

        m_PanelScreen.SetActiveRecursively(true);
        currentObj = m_YouLost;
		
        PanelActiveDeactive(m_PanelScreen,currentObj);
        
        setButtonTarget(m_PanelScreen);
        // Enemy counters are cleared after the HUD is back, ready for the replayed stage.
        EnemyManager.m_EnemiesDestroyed = 0;
        EnemyManager.m_TotalNumberOfEnemies = 0;
		Resources.UnloadUnusedAssets();



    }

    /// <summary>
    /// Ensures pause and moves from the won panel to the continue/quit choice.
    /// </summary>
    void YouWon()
    {
        if (!Pause.GetPause())
        {
            Pause.m_IsPaused = true;
        }
        else
        {
        }
        currentObj = m_YouWon;
        
        PanelActiveDeactive(m_ContinueQuit,currentObj);
        
        setButtonTarget(m_ContinueQuit);
    }



    /// <summary>
    /// Three outcomes depend on the name and score. An accepted name with a nonzero score saves the
    /// high score and opens the high-score panel. An empty name with a nonzero score keeps input
    /// and shows a label. A zero score skips saving and opens the high-score panel.
    /// </summary>
    void SubmitName()
    {
        EnemyManager.m_EnemiesDestroyed = 0;
        m_PlayerName = UIInput.m_Name;
        if (m_PlayerName != null)
        Debug.Log(" :::::::::::::::::::::: m_PlayerName.Length :::::::::::::: "+m_PlayerName.Length);
        // A name of exactly one space counts as empty, but two spaces does not. A nonzero score is
        // required to reach the save.
        if (m_PlayerName != string.Empty && m_PlayerName != " " && GUIManager.GetScore() != 0)
        {
              m_BadWordEntered = false;
             // The first matching row shows the alert and returns, leaving the input panel up for
             // another try.
             for (int i = 0; i < m_ReadbadWords.dataPairs.Length; i++)
             {
                 if (m_PlayerName == m_ReadbadWords.dataPairs[i][1])
                 {
                     m_BadWordEntered = true;
                     m_EnableLabelAlertBadWords.SetActive(true);
                     return;
                 }
             }
            if (!m_BadWordEntered)
            {
                // Loads the main-menu scene and saves the score. It then refreshes both high-score
                // lists from the manager before showing the high-score panel.
                Application.LoadLevel(m_NameOfLevelToLoad);
				
                HighScoreManager._instance.SaveHighScore(m_PlayerName, GUIManager.GetScore());
                MenuControllerHighScoreSCreen.highscore = HighScoreManager._instance.GetHighScore();
                highscore = HighScoreManager._instance.GetHighScore();
				
				// Changes level at most once per submit and only when the won path asked for it;
				// m_DontChangeLevel blocks a repeat.
				if(_ChangeAfterSubmit)
				{
					_ChangeAfterSubmit = false;
					if(!m_DontChangeLevel)
                    {
                       m_DontChangeLevel = true;
                        ChangeLevelFromSubmit();
                        Debug.Log("INSIDE WIN AND CHANGE AFTER SUBMIT");
                    }
				}

                
                currentObj = m_Input;
                
                PanelActiveDeactive(m_PanelManager.m_HighScorePanel,currentObj);
				
                setButtonTarget(m_PanelManager.m_HighScorePanel);
                Pause.m_IsPaused = true;
                EnemyManager.m_EnemiesDestroyed = 0;
                EnemyManager.m_TotalNumberOfEnemies = 0;
                
                // Posts the same score that was saved locally to the leaderboard.
                C_PlayPhone.postLeaderboardScore(GUIManager.GetScore());
            }
            else
            {
                Debug.Log(" ::::::::::::::::::::::::::::::::::::::PLEASE DONT USE THE BAD WORDS ::::::::::::::::::::::::::::");
                m_Input.SetActive(true);
                m_BadWordEntered = false;
            }
        }
        else if (GUIManager.GetScore() != 0 && (m_PlayerName == string.Empty || m_PlayerName == " "))
        {
            m_Input.SetActive(true);
            m_EnableLabel.SetActive(true);
        }
        else if (GUIManager.GetScore() == 0)
        {
            Pause.m_IsPaused = true;
            Application.LoadLevel(m_NameOfLevelToLoad);
			
            currentObj = m_Input;
            
            PanelActiveDeactive(m_PanelManager.m_HighScorePanel, currentObj);
			
            setButtonTarget(m_PanelManager.m_HighScorePanel);
        }
    }

    /// <summary>
    /// Leaves play for the main menu: clears enemy counters, pauses, loads the main-menu scene and
    /// shows its main-menu panel. Update also calls it every frame while m_YouWantToQuitTaskIsLeft
    /// is true.
    /// </summary>
    public void YesClicked()
    {
        EnemyManager.m_EnemiesDestroyed = 0;
        EnemyManager.m_TotalNumberOfEnemies = 0;
        EnemyManager.SetNumberOfEnemies(0);

        if (!Pause.GetPause())
        {
            Pause.m_IsPaused = true;
        }
        else
        {
        }
        Pause.m_IsPaused = true;

        Application.LoadLevel(m_NameOfLevelToLoad);

        currentObj = m_YouWantToQuit;

        PanelActiveDeactive(m_PanelManager.m_MainMenuPanel, currentObj);
        
        setButtonTarget(m_PanelManager.m_MainMenuPanel);
    }

    /// <summary>
    /// Each skybox method looks up the object tagged "GamePlayManager" and uses one entry of its
    /// m_LevelMaterials. Level 1 uses element 0 and level 5 element 4, so the array needs at least
    /// five entries.
    /// </summary>
    void ActivateLevel1SkyBox()
    {
        RenderSettings.skybox = GameObject.FindGameObjectWithTag("GamePlayManager").GetComponent<GamePlayManager>().m_LevelMaterials[0];
    }

    void ActivateLevel2SkyBox()
    {
        RenderSettings.skybox = GameObject.FindGameObjectWithTag("GamePlayManager").GetComponent<GamePlayManager>().m_LevelMaterials[1];
    }

    void ActivateLevel3SkyBox()
    {
        RenderSettings.skybox = GameObject.FindGameObjectWithTag("GamePlayManager").GetComponent<GamePlayManager>().m_LevelMaterials[2];
    }

    void ActivateLevel4SkyBox()
    {
        RenderSettings.skybox = GameObject.FindGameObjectWithTag("GamePlayManager").GetComponent<GamePlayManager>().m_LevelMaterials[3];
    }

    void ActivateLevel5SkyBox()
    {
        RenderSettings.skybox = GameObject.FindGameObjectWithTag("GamePlayManager").GetComponent<GamePlayManager>().m_LevelMaterials[4];
    }

  
    /// <summary>
    /// Opens help from pause. Escape stays inert until OpenPauseScreenBack clears
    /// m_InsideControlScreen and restores device back.
    /// </summary>
    void OnHelpClicked()
    {
        currentObj = m_PauseScreen;
        
        PanelActiveDeactive(m_InGameControlInfo,currentObj);
        
        setButtonTarget(m_InGameControlInfo);
        m_ActivateDeviceBack = false;
        m_InsideControlScreen = true;
    }
    /// <summary>
    /// Runs the submit-time level change, which moves level only when _ChangeLevel is set. It then
    /// loads the main-menu scene and opens the buy panel.
    /// </summary>
    public void OnHangerClickedFromYouWon()
    {
        Pause.m_IsPaused = true;
        ChangeLevelFromSubmit();
        Debug.Log("INSIDE OnHangerClickedFromYouWon");
        Application.LoadLevel(m_NameOfLevelToLoad);
        GameManager.m_DeactivateExitFromSubmitHanger = true;
        EnemyManager.m_EnemiesDestroyed = 0;

        currentObj = m_YouWon;
        PanelActiveDeactive(m_PanelManager.m_Buy, currentObj);
        setButtonTarget(m_PanelManager.m_Buy);
    }
    /// <summary>
    /// Same hand-off to the buy panel from the lost result, without any level change.
    /// </summary>
    public void OnHangerClickedFromYouLost()
    {
        GameManager.m_DeactivateExitFromSubmitHanger = true;
        Pause.m_IsPaused = true;
        Application.LoadLevel(m_NameOfLevelToLoad);
        EnemyManager.m_EnemiesDestroyed = 0;
        currentObj = m_YouLost;
        PanelActiveDeactive(m_PanelManager.m_Buy, currentObj);
        setButtonTarget(m_PanelManager.m_Buy);
    }

    /// <summary>
    /// Every caller activates the panel before this runs. GetComponentsInChildren without
    /// includeInactive skips inactive objects, so calling this earlier would miss the panel's
    /// buttons.
    /// </summary>
    public void setButtonTarget(GameObject gObj)
    {
        UIButtonMessage[] buttonMessageArray = gObj.GetComponentsInChildren<UIButtonMessage>();
        foreach (UIButtonMessage buttonMessage in buttonMessageArray)
            buttonMessage.target = gameObject;
    }
}
