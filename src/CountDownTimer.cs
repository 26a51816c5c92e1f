/*
 * Runs the in-game countdown clock and turns its expiry into a game-state change. Start finds the
 * scene objects it needs by name and tag and records Time.time as the start. Each frame, Update
 * branches on the shared GamePlayManager.m_Hacked mode and on the static m_Counter state. Timer
 * works out the remaining seconds from m_StartTime, writes the minutes and seconds label, and
 * moves m_Counter between Running, Caution and TimesUp. The TimesUp branch of Update then sets
 * WIN, LOSE or LEVELCLEAREDON on GamePlayManager. Reset moves m_StartTime forward to restart the
 * count, and because m_Counter is static, other classes can drive it through SetCounterState.
 */
using UnityEngine;
using System.Collections.Generic;

public class CountDownTimer : MonoBehaviour {

	/// <summary>
	/// States read by Update. Timer assigns only Running, Caution and TimesUp. Wait and Reset are
	/// not assigned anywhere in this class, so they come from SetCounterState or from a direct
	/// write to the static field.
	/// </summary>
	public enum Counter{
		Wait,
		Running,
		Caution,
		TimesUp,
		Reset,
	}

	/// <summary>
	/// Seconds still left, as a float. It goes negative once the elapsed time passes
	/// m_CountDownSeconds.
	/// </summary>
	public float m_EndTime;
	/// <summary>
	/// Time.time at which the current count began; Reset moves it to the current time to restart
	/// the count.
	/// </summary>
	public float m_StartTime;
	float m_ElapsedTimer;
	/// <summary>
	/// Length of the count in seconds: 65 after Start, but overwritten with 180 on every CHEATME
	/// frame.
	/// </summary>
	public int m_CountDownSeconds;	/// ingame timer
	public int m_TempCountDownSeconds;
	/// <summary>
	/// m_EndTime rounded up, so 0.2 s left still shows as 1 and the value reaches 0 only once the
	/// time is fully spent.
	/// </summary>
	int m_RoundOffEndTimer;
	/// <summary>
	/// The caution threshold is 60 minus this value, so 5 gives a threshold of 55.
	/// </summary>
	int m_CautionDisplayTime;

	int m_Minutes;
	int m_Seconds;

	public UILabel m_CountText;
	public UILabel m_CautionText;

	GameObject m_WinPanelToActivate;
	GameObject m_LosePanelToActivate;

	int m_CurrentLevel;
	int m_NextLevel;
	
	public GamePlayManager m_GameplayManager;
	MissileLauncher m_MissileLauncher;
	public InGameMenu m_InGameMenu;

	/// <summary>
	/// Static, so every CountDownTimer instance shares it and other classes can write it.
	/// </summary>
	public static Counter m_Counter;
	public static bool m_ActivateChangeLevel = false;
	/// <summary>
	/// Each lookup runs once here; if a named object or tag is missing, the chained GetComponent
	/// throws and later frames fail on the null field.
	/// </summary>
	void Start () {
		m_InGameMenu = GameObject.Find("InGame").GetComponent<InGameMenu>();
		m_Counter = Counter.Running;
		Debug.Log ("Inside CountDownTimer");

		m_StartTime = Time.time;	/// start the time
		m_CautionDisplayTime = 5;

		m_CountText = GameObject.FindGameObjectWithTag ("Time").GetComponent<UILabel>();
		m_CautionText = GameObject.FindGameObjectWithTag ("Caution" ).GetComponent<UILabel>();
		m_WinPanelToActivate = GameObject.FindGameObjectWithTag("YouWonv1.0.1");
		m_LosePanelToActivate = GameObject.FindGameObjectWithTag("YouLostv1.0.1");
		m_GameplayManager = GameObject.FindGameObjectWithTag ("GamePlayManager").GetComponent<GamePlayManager> ();
		// 65 seconds gives a first PLAYME display of 1 : 5 (65 / 60 = 1, 65 % 60 = 5), because
		// that mode does not pad the seconds.
		m_CountDownSeconds = 65;
		tag = "CountDownTimer";
		m_MissileLauncher = GameObject.FindGameObjectWithTag("ShootFrom").GetComponent<MissileLauncher>();
	}
	void Update () {
		// PLAYME mode is a plain countdown whose expiry decides win or loss by stage.
		if (GamePlayManager.m_Hacked == GamePlayManager.HACKME.PLAYME) {
			switch( m_Counter ){
				case Counter.Running:
					Timer();
					m_CautionText.text = "";
				break;
				case Counter.Caution:
					Timer();
					m_CautionText.text = "Caution 1 minute left in game";
				break;
				
				case Counter.TimesUp:				/// Game state is win/ lose
					m_CautionText.text = "Times Up";
					// Stage 6 or above wins; any lower stage falls into the LOSE branch. Nothing
					// here changes m_Counter or calls Timer, so this state change is applied again
					// on every following frame.
					if( GUIManager.GetStage() >= 6 ){
						GamePlayManager.SetGameState(GamePlayManager.GameStates.WIN);
					}
					else if( GUIManager.GetStage() <= 6 ) {
						GamePlayManager.SetGameState(GamePlayManager.GameStates.LOSE);
					}
				break;
				case Counter.Reset:
					Reset();
				break;
			}
		} else if (GamePlayManager.m_Hacked == GamePlayManager.HACKME.CHEATME) {
			// CHEATME forces a 180-second count and a caution offset of 5 on every frame,
			// replacing the values set in Start.
			m_CountDownSeconds = 180;
			m_CautionDisplayTime = 5;
			int TimerDivisor = 5;
			float n_Time = Time.time;
			switch( m_Counter ){
				// While waiting, only SetLevelObjective(true) is called each frame; Timer is not
				// run, so the label keeps its last value.
				case Counter.Wait:
					m_GameplayManager.SetLevelObjective(true);
				break;
				case Counter.Running:
					// Stores the level while running; the TimesUp branch compares the current
					// level against it.
					m_CurrentLevel = GUIManager.GetLevel();
					m_NextLevel = m_CurrentLevel;
					Timer();
					m_CautionText.text = "";
				break;
				case Counter.Caution:
					Timer();
					m_CautionText.text = "Caution few seconds left in game";
				break;
				
				case Counter.TimesUp:				/// Game state is win/ lose
				/// this is a test
				if( GUIManager.GetLevel() == Strings.LEVEL_5 && GUIManager.GetStage() == 2){
					Debug.Log("INSIDE GAMEOVER");
				}
				n_Time = n_Time%60%TimerDivisor;

				// Stage 5 or above is handled as a loss, but only while the level is still the one
				// stored during Running.
				if( GUIManager.GetStage() >= 5 ){
					m_ActivateChangeLevel = false;
					if( GUIManager.GetLevel() == m_CurrentLevel){
						EnemyManager.m_ChangeStageToOne = true;
						Pause.m_IsPaused = true;
						// Each loss logs a You LOST event carrying the destroyed-enemy count as a
						// string parameter.
						Dictionary<string, string> LoseParameters = new Dictionary<string, string>();
						LoseParameters.Add("Enemies Destroyed", EnemyManager.GetNumberOfEnemiesDestroyed().ToString());
						FlurryAndroid.logEvent("You LOST", LoseParameters);
						m_MissileLauncher.m_FireMissile = false;
						m_MissileLauncher.m_PrimaryMissile = false;

						/// Save Game Records
						SavingGameProgressionManager._instance.SaveGameProgression(
							GUIManager.GetLevel(),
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
						m_InGameMenu._ChangeAfterSubmit = false;
						GamePlayManager.SetGameState(GamePlayManager.GameStates.LOSE);
							
						// Set again only after the progression is saved and LOSE is set; it is
						// cleared at the start of this branch.
						m_ActivateChangeLevel = true;
						if( !Pause.GetPause() ){
							Debug.Log("inside if(!Pause.GetPause())");
						} else {
							Debug.Log("if(Pause.GetPause())");
						}
					}
				} else {
					// Below stage 5, for level 5 or lower. If no win/lose screen is showing, the
					// game is paused and progression is saved, and the state is set to
					// LEVELCLEAREDON and then to LOSE in the same frame. If the screen is already
					// up, only LEVELCLEAREDON is set.
					if( GUIManager.GetLevel() <= Strings.LEVEL_5){
						EnemyManager.m_ChangeStage = true;
						if( !m_GameplayManager.GetGameWinLoseScreenActive() ){
							Pause.m_IsPaused = true;
							GamePlayManager.SetGameState(GamePlayManager.GameStates.LEVELCLEAREDON);
							Dictionary<string, string> LoseParameters = new Dictionary<string, string>();
							LoseParameters.Add("Enemies Destroyed", EnemyManager.GetNumberOfEnemiesDestroyed().ToString());
							FlurryAndroid.logEvent("You LOST", LoseParameters);
							m_MissileLauncher.m_FireMissile = false;
							m_MissileLauncher.m_PrimaryMissile = false;
							Debug.Log("GUIManager.GetStage ()" + GUIManager.GetStage());

							/// Save Game Records
							SavingGameProgressionManager._instance.SaveGameProgression(
								GUIManager.GetLevel(),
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
							m_InGameMenu._ChangeAfterSubmit = false;
							GamePlayManager.SetGameState(GamePlayManager.GameStates.LOSE);
						} else {
							GamePlayManager.SetGameState(GamePlayManager.GameStates.LEVELCLEAREDON);
						}
						Debug.Log("HELL :::::::::::::::: YEAH INSIDE ::::::::::::::");
					}
					Debug.Log("HELL :::::::::::::::: YEAH OUTSIDE ::::::::::::::");
				}
				Debug.Log("m_NextLevel INISIDE" + m_NextLevel);
				// Going back to Running makes the TimesUp work run once per expiry in this mode,
				// unlike the PLAYME branch.
				m_Counter = Counter.Running;
			break;
				/// Reset All Timers
				case Counter.Reset:
				Debug.Log("inside Counter.Reset :::::");
					// Timer runs right after Reset, so the label shows the refreshed 3 : 00 in the
					// same frame. Reset does not change m_Counter in CHEATME, so this case
					// restarts the count on every frame until another class changes the state.
					Reset();
					Timer();
				break;
			}
		}
	}

	/// <summary>
	/// Lets other classes move the state machine, for example into Reset or Wait.
	/// </summary>
	public static void SetCounterState( Counter a_CounterStates ){
		m_Counter = a_CounterStates;
	}

	/// Control Timer time span
	void Timer(){
		if (GamePlayManager.m_Hacked == GamePlayManager.HACKME.PLAYME) {
			// Both modes use the same arithmetic: remaining = m_CountDownSeconds - (now -
			// m_StartTime). With 65 s and 10.3 s elapsed, 54.7 rounds up to 55 and shows as 0 :
			// 55.
			m_ElapsedTimer = Time.time - m_StartTime;
			m_EndTime = m_CountDownSeconds - m_ElapsedTimer;
			m_RoundOffEndTimer = Mathf.CeilToInt(m_EndTime);

			m_Minutes = (m_RoundOffEndTimer)/60;
			m_Seconds = (m_RoundOffEndTimer)%60;


			m_CountText.text = m_Minutes + " : " + m_Seconds;

			// With the offset of 5 this is 55, so the caution state needs zero minutes and 56 to
			// 59 seconds.
			int CautionLeft = 60 - m_CautionDisplayTime;

			/// CountDown Timer stop when ever it reaches 0
			if( m_RoundOffEndTimer <= 0){
				m_Counter = Counter.TimesUp;
			} else if( m_Minutes == 0 && m_Seconds >CautionLeft){
				m_Counter = Counter.Caution;
			} else if( m_Minutes >= 0 || m_Seconds < CautionLeft )
				m_Counter = Counter.Running;
		} else if (GamePlayManager.m_Hacked == GamePlayManager.HACKME.CHEATME) {
			m_ElapsedTimer = Time.time - m_StartTime;
			m_EndTime = m_CountDownSeconds - m_ElapsedTimer;
			m_RoundOffEndTimer = Mathf.CeilToInt(m_EndTime);

			m_Minutes = (m_RoundOffEndTimer)/60;
			m_Seconds = (m_RoundOffEndTimer)%60;


			// Seconds are padded to two digits, so 180 s shows as 3 : 00 and 65 s as 1 : 05.
			m_CountText.text = m_Minutes + " : " + m_Seconds.ToString("0#");
			int CautionLeft = 60 - m_CautionDisplayTime;

			/// CountDown Timer stop when ever it reaches 0
			if( m_RoundOffEndTimer == 0){
				Debug.Log("INSIDE  Counter.TimesUp");
				m_Counter = Counter.TimesUp;
				Reset();
			} else if( m_Seconds == 25 && m_Seconds >CautionLeft){
				m_Counter = Counter.Caution;
			} else if( m_Seconds >= 0 || m_Seconds < CautionLeft )
				m_Counter = Counter.Running;
		}
	}

	/// Resets Timings to initial states
	public void Reset(){
		// PLAYME reset sets m_Counter back to Running and makes the elapsed time 0.
		if (GamePlayManager.m_Hacked == GamePlayManager.HACKME.PLAYME) {
			m_Counter = Counter.Running;
			m_StartTime = Time.time;
			m_ElapsedTimer = Time.time - m_StartTime;	/// this is how u reset the timer
		} 
		else if (GamePlayManager.m_Hacked == GamePlayManager.HACKME.CHEATME) {
			// CHEATME reset leaves m_Counter unchanged, restores the 180-second length and
			// unpauses the game.
			Debug.Log (" :::::::::::::::::::::::: INSIDE Reset IN GamePlayManager.HACKME.CHEATME ::::::::::::::::::::::::: ");
			m_StartTime = Time.time;	/// start the time
			m_CountDownSeconds = 180;	/// CountDown Timer refresh to 3:00
			Pause.SetPause(false);
		}
	}
}
