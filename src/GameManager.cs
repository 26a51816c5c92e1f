/*
 * Loads saved settings and upgrade values from PlayerPrefs into static fields, writing defaults on
 * the first run, and other scripts reach them through the static getters and setters. Unity calls
 * Awake before Start, so Awake does the loading. Start then starts the menu music, passes the
 * sensitivity on, and opens the ad and analytics sessions. Update finds the current camera, pauses
 * audio to match the sound setting, and toggles the exit panel on the back key in the manager
 * scene. Because the fields are static, they outlive this component and are overwritten whenever
 * another instance wakes.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour
{
	enum States{Logo1,Logo2,Logo3,SplashScreen,MainMenu,HighScore};
	private int m_PanelToMoveOn;
	private States m_States;

	public GameObject m_ExitToActivate;
	public GameObject m_MainMenuToActivate;

	/// <summary>
	/// Gates all back-key handling in Update; Start sets it to true.
	/// </summary>
	public static bool m_ActivateDeviceBackAtMainMenuPanel;
	/// <summary>
	/// True while the exit panel is shown; in the manager scene each back-key press flips it.
	/// </summary>
	public static bool m_ActivateExitDeviceBack=false;

	AudioManager m_AudioManager;
	public AudioClip m_BGSound;

	public Camera m_Cam;

	public SoundManager sm;

	public static bool m_SoundActive;
	/// <summary>
	/// Stored sound flag where 2 means on; Awake treats any other value as off when it sets
	/// m_SoundActive.
	/// </summary>
	public static int m_SoundEnabled;

	public static float m_Sensitivity;

	public static float m_SliderValue;

	public static int m_LevelInfo;
	public static int m_StageInfo;

	public static int m_SoundEnabledInfo;

	/// <summary>
	/// Scratch copies filled by Awake. Level, stage and sound go on to the static info fields. The
	/// secondary and shield cooldowns go to their setters, and the primary weapon values are only
	/// persisted.
	/// </summary>
	private int _tempLevel;
	private int _tempStage;
	private int _tempSoundEnabled;
	private float _tempSensitivity;
	private int _tempStarPoints;

	private int _tempPrimaryWeaponDamage;
	private int _tempPrimaryWeaponSpeed;
	private float _tempPrimaryCoolDown;

	private int _tempSecondaryWeaponDamage;
	private int _tempSecondaryWeaponSpeed;
	private float _tempSecondaryWeaponCoolDown;

	private float _tempShieldCoolDown;

	//Upgrade Info

	public static float m_CoolDownTimePrimaryWeapon;
	public static int m_DamagePrimaryWeapon;
	public static int m_SpeedPrimaryWeapon;

	public static float m_CoolDownTimeSecondaryWeapon;
	public static int m_DamageSecondaryWeapon;
	public static int m_SpeedSecondaryWeapon;

	public static float m_CoolDownTimeShield;

	/// <summary>
	/// Filled by Awake from PlayerPrefs. These are separate fields from m_CoolDownTimeShield and
	/// m_CoolDownTimeSecondaryWeapon.
	/// </summary>
	public static float m_ShieldCoolDown;
	public static float m_SecondaryCoolDown;

	/// <summary>
	/// While true, the back key cannot open the exit panel in the manager scene, but it can still
	/// close one that is already open.
	/// </summary>
	public static bool m_DeactivateExitFromSubmitHanger=false;

	public float volume=1f;
	public float pitch=1f;
	// Use this for initialization
 
	void Start ()
	{
		m_States=States.Logo1;
		m_ActivateDeviceBackAtMainMenuPanel=true;

		Debug.Log("Inside GameManager");
		m_ActivateExitDeviceBack=false;
		
		// Needs an object tagged AudioManager; if none exists the lookup yields null and
		// GetComponent throws.
		m_AudioManager=GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
		m_AudioManager.SwitchSound(AudioManager.BGSOUNDS.MAINMENUBGSOUND);


		// If no object named SoundManager is found, sm keeps whatever the inspector assigned, and
		// the sound below is played through that.
		GameObject joSoundManager = GameObject.Find("SoundManager");
		if( joSoundManager )
		{
			sm = joSoundManager.GetComponent<SoundManager>();
		}
		
		sm.PlaySoundAtPoint( eSound.MENU, transform.position );

		// Passes the sensitivity itself, not the slider value; on a first launch that is 1.5,
		// since Awake has already run.
		Sensitivity.m_slider=GetSensitivity();
		Debug.Log("Unity Calling Start");

		// Sets up the ad banner's style and corner, then requests a banner.
		C_AdMob.init("YOUR_ADMOB_PUBLISHER_ID", C_AdMob.AD_STYLE_FADE, C_AdMob.POS_RIGHT, C_AdMob.POS_TOP);

		
		C_AdMob.refreshAdBanner();

		// Opens the analytics session each time Start runs.
		FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);

	}

	public static void SetShieldCoolDown(float a_ShieldCoolDown)
	{
		m_ShieldCoolDown = a_ShieldCoolDown;
	}

	public static float GetShieldCoolDown()
	{
		return m_ShieldCoolDown;
	}

	public static void SetSecondaryCoolDown(float a_SecondaryCoolDown)
	{
		m_SecondaryCoolDown = a_SecondaryCoolDown;
	}

	public static float GetSecondaryCoolDown()
	{
		return m_SecondaryCoolDown;
	}

		
	public static void SetSoundEnabled(int a_SoundEnabled)
	{
		m_SoundEnabled = a_SoundEnabled;
	}

	public static int GetSoundEnabled()
	{
		return m_SoundEnabled;
	}

	public static void SetSensitivity(float a_Sensitivity)
	{
		m_Sensitivity = a_Sensitivity;
	}
	
	public static float GetSensitivity()
	{
		return m_Sensitivity;
	}

	public static void SetSliderValue(float a_SliderValue)
	{
		m_SliderValue = a_SliderValue;
	}
	
	public static float GetSliderValue()
	{
		return m_SliderValue;
	}

	
	void Awake()
	{
		Debug.Log("Inside GameManager Awake");

		// Provisional value; the stored or seeded sensitivity further down replaces it.
		SetSensitivity(0.5f);

		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 means unset throughout Awake. A key
		// really stored as 0 is rewritten with the default on every launch. StarPoints is an
		// example, since its default is itself 0.
		if(PlayerPrefs.GetInt("LevelAt")!=0)
		{
			_tempLevel=PlayerPrefs.GetInt("LevelAt");
		}
		else
		{
			_tempLevel=Strings.LEVEL_1;
			PlayerPrefs.SetInt("LevelAt",_tempLevel);
		}
		
		
		if(PlayerPrefs.GetInt("StageAt")!=0)
		{
			_tempStage=PlayerPrefs.GetInt("StageAt");
		}
		else
		{
			_tempStage=1;
			PlayerPrefs.SetInt("StageAt",_tempStage);
		}

		
		if(PlayerPrefs.GetInt("SoundEnabled")!=0)
		{
			_tempSoundEnabled=PlayerPrefs.GetInt("SoundEnabled");
		}
		else
		{
			// 2 means sound on, so a first launch starts with sound active.
			_tempSoundEnabled=2;
			PlayerPrefs.SetInt("SoundEnabled",_tempSoundEnabled);
		}
		SetSoundEnabled(_tempSoundEnabled);
		SetSoundActive(_tempSoundEnabled==2);

		
		// The stored value is the sensitivity itself, and slider = stored/2-0.25. The seed 0.5 is a
		// slider value: it gives sensitivity 1.5, which is what is stored, so a later launch
		// reading 1.5 gives the same sensitivity 1.5 and slider 0.5.
		if(PlayerPrefs.GetFloat("Sensitivity")!=0.0f)
		{
			_tempSensitivity=PlayerPrefs.GetFloat("Sensitivity");
			SetSensitivity(_tempSensitivity);
			SetSliderValue((_tempSensitivity/2.0f-0.25f));

		}
		else
		{
			_tempSensitivity=0.5f;
			SetSensitivity(_tempSensitivity*2.0f+0.5f);
			SetSliderValue(0.5f);
			
			PlayerPrefs.SetFloat("Sensitivity",GetSensitivity());
		}

		

		if(PlayerPrefs.GetInt("StarPoints")!=0)
		{
			_tempStarPoints=PlayerPrefs.GetInt("StarPoints");
		}
		else
		{
			_tempStarPoints=0;
			PlayerPrefs.SetInt("StarPoints",_tempStarPoints);
		}


		// Primary weapon values are persisted here but not pushed to m_DamagePrimaryWeapon or the
		// other primary statics.
		if(PlayerPrefs.GetInt("PrimaryWeaponDamage")!=0)
		{
			_tempPrimaryWeaponDamage=PlayerPrefs.GetInt("PrimaryWeaponDamage");

		}
		else
		{
			_tempPrimaryWeaponDamage=10;
			
			PlayerPrefs.SetInt("PrimaryWeaponDamage",_tempPrimaryWeaponDamage);
		}


		if(PlayerPrefs.GetInt("PrimaryWeaponSpeed")!=0)
		{
			_tempPrimaryWeaponSpeed=PlayerPrefs.GetInt("PrimaryWeaponSpeed");
			
		}
		else
		{
			_tempPrimaryWeaponSpeed=50;
			
			PlayerPrefs.SetInt("PrimaryWeaponSpeed",_tempPrimaryWeaponSpeed);
		}


		if(PlayerPrefs.GetFloat("PrimaryWeaponCoolDownTime")!=0)
		{
			_tempPrimaryCoolDown=PlayerPrefs.GetFloat("PrimaryWeaponCoolDownTime");
			
		}
		else
		{
			_tempPrimaryCoolDown=3.0f;
			
			PlayerPrefs.SetFloat("PrimaryWeaponCoolDownTime",_tempPrimaryCoolDown);
		}



		if(PlayerPrefs.GetInt("SecondaryWeaponDamage")!=0)
		{
			_tempSecondaryWeaponDamage=PlayerPrefs.GetInt("SecondaryWeaponDamage");
			
		}
		else
		{
			_tempSecondaryWeaponDamage=80;
			
			PlayerPrefs.SetInt("SecondaryWeaponDamage",_tempSecondaryWeaponDamage);
		}
		
		
		if(PlayerPrefs.GetInt("SecondaryWeaponSpeed")!=0)
		{
			_tempSecondaryWeaponSpeed=PlayerPrefs.GetInt("SecondaryWeaponSpeed");
			
		}
		else
		{
			_tempSecondaryWeaponSpeed=50;
			
			PlayerPrefs.SetInt("SecondaryWeaponSpeed",_tempSecondaryWeaponSpeed);
		}
		
		
		// Both branches feed m_SecondaryCoolDown, so GetSecondaryCoolDown returns the stored
		// value, or 8 on a first launch.
		if(PlayerPrefs.GetFloat("SecondaryWeaponCoolDown")!=0)
		{
			_tempSecondaryWeaponCoolDown=PlayerPrefs.GetFloat("SecondaryWeaponCoolDown");
			
			SetSecondaryCoolDown(PlayerPrefs.GetFloat("SecondaryWeaponCoolDown"));
		}
		else
		{
			_tempSecondaryWeaponCoolDown=8.0f;
			SetSecondaryCoolDown(_tempSecondaryWeaponCoolDown);
			
			PlayerPrefs.SetFloat("SecondaryWeaponCoolDown",_tempSecondaryWeaponCoolDown);
		
		}
				



		if(PlayerPrefs.GetFloat("ShieldWeaponCoolDown")!=0)
		{
			_tempShieldCoolDown=PlayerPrefs.GetFloat("ShieldWeaponCoolDown");
			
			SetShieldCoolDown(PlayerPrefs.GetFloat("ShieldWeaponCoolDown"));
		}
		else
		{
			_tempShieldCoolDown=3.0f;
			SetShieldCoolDown(_tempShieldCoolDown);
			
			PlayerPrefs.SetFloat("ShieldWeaponCoolDown",_tempShieldCoolDown);
		}



		// -1 is nonzero, so once seeded, later launches take the first branch and leave the stored
		// id alone.
		if(PlayerPrefs.GetInt("PrimaryId")!=0)
		{
			Debug.Log("INSIDE PRIMARY ID");
		}
		else
		{
			PlayerPrefs.SetInt("PrimaryId",-1);
			Debug.Log("OUTSIDE PRIMARY ID");
		}

		if(PlayerPrefs.GetInt("SecondaryId")!=0)
		{
			Debug.Log("INSIDE SECONDARY ID");
		}
		else
		{
			PlayerPrefs.SetInt("SecondaryId",-1);
			Debug.Log("OUTSIDE SECONDARY ID");
		}

		if(PlayerPrefs.GetInt("ShieldId")!=0)
		{
			Debug.Log("INSIDE SHIELD ID");
		}
		else
		{
			PlayerPrefs.SetInt("ShieldId",-1);
			Debug.Log("OUTSIDE SHIELD ID");
		}


		Debug.Log("INSIDE GAME MANAGER"+_tempPrimaryWeaponDamage);

		// A stage above 5 falls back to 1 for this session only. PlayerPrefs keeps the old value,
		// so a stored 6 is reset to 1 again on every launch.
		if(_tempStage>5)
		{
			_tempStage=1;
		}

		m_LevelInfo=_tempLevel;
		m_StageInfo=_tempStage;

		m_SoundEnabledInfo=_tempSoundEnabled;

	}


	// Update is called once per frame
	void Update ()
	{
		// Runs every frame and needs an object with the matching tag in that scene; otherwise
		// .camera on null throws.
		if(Application.loadedLevelName==Strings.LEVEL_NAME_GAME)
		{
			m_Cam=GameObject.FindGameObjectWithTag("MainCamera").camera;

		}
		else if(Application.loadedLevelName==Strings.LEVEL_NAME_MANAGER)
		{
			m_Cam=GameObject.FindGameObjectWithTag("ManagerMainCamera").camera;

			// AudioListener.pause silences all audio, so sound off mutes the whole manager scene;
			// other scenes leave the pause state as it was.
			if(GetSoundActive())
			{
				AudioListener.pause=false;
			}
			else
			{
				AudioListener.pause=true;
			}
		}

		Debug.Log(":::::m_DeactivateExitFromSubmitHanger:::::"+m_DeactivateExitFromSubmitHanger);
		if(m_DeactivateExitFromSubmitHanger)
		{

		}
		Debug.Log("m_ActivateDeviceBackAtMainMenuPanel:::::::::::::::::"+m_ActivateDeviceBackAtMainMenuPanel);
		if(m_ActivateDeviceBackAtMainMenuPanel)
		{
			if(Application.loadedLevelName!=Strings.LEVEL_NAME_GAME||Application.loadedLevelName!=Strings.LEVEL_NAME_LOADING)
			{
				if(Application.loadedLevelName==Strings.LEVEL_NAME_MANAGER)
				{
					Debug.Log("m_ActivateExitDeviceBack ::::::::::::::"+m_ActivateExitDeviceBack);
					
					// Each press toggles between the two panels. The first shows the exit panel
					// and hides the main menu, and the next press reverses that.
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						if(m_ActivateExitDeviceBack==false)
						{
							
							if(m_DeactivateExitFromSubmitHanger==false)
							{
								Debug.Log("INSIDE ::: m_ActivateExitDeviceBack");

									m_ActivateExitDeviceBack=true;
									m_ExitToActivate.SetActive(true);
									// SetActiveRecursively turns off every child of the menu too,
									// and the closing branch turns them all back on.
									m_MainMenuToActivate.SetActiveRecursively(false);
							}
							else
							{

							}
							
						}

						else
						{
							Debug.Log("OUTSIDE ::: m_ActivateExitDeviceBack");
							
							m_ActivateExitDeviceBack=false;
							m_ExitToActivate.SetActive(false);
							m_MainMenuToActivate.SetActiveRecursively(true);
						}
					}
				}
			}
		}

		switch(m_PanelToMoveOn)
		{
		case 0:
			break;
			
		case 1:
			break;
			
		case 2:
			break;
			
		case 3:
			break;
			
		case 4:
			break;
			
		}
	
	}
	
	/// <summary>
	/// Waits a_Time multiplied by the last frame's duration, then sets the next panel index. For
	/// example, 60 at 60 fps waits about one second.
	/// </summary>
	IEnumerator WaitForLogo1(float a_Time)
	{
		yield return new WaitForSeconds(a_Time*Time.deltaTime);
		m_PanelToMoveOn=1;
	}
	
	IEnumerator WaitForLogo2(float a_Time)
	{
		yield return new WaitForSeconds(a_Time*Time.deltaTime);
		m_PanelToMoveOn=2;
	}
	
	IEnumerator WaitForLogo3(float a_Time)
	{
		yield return new WaitForSeconds(a_Time*Time.deltaTime);
		m_PanelToMoveOn=3;
	}
	
	IEnumerator WaitForSplashScreen(float a_Time)
	{
		yield return new WaitForSeconds(a_Time*Time.deltaTime);
		m_PanelToMoveOn=4;
	}

	IEnumerator WaitForMainMenu(float a_Time)
	{
		yield return new WaitForSeconds(a_Time*Time.deltaTime);
		m_PanelToMoveOn=5;
	}

	/// <summary>
	/// Awake derives this from the stored sound flag equalling 2; after that, the two setters are
	/// independent.
	/// </summary>
	public static void SetSoundActive(bool a_SoundActive)
	{
		m_SoundActive=a_SoundActive;
	}

	public static bool GetSoundActive()
	{
		return m_SoundActive;
	}


	public static void SetDamagePrimaryWeapon(int a_Damage)
	{
		m_DamagePrimaryWeapon=a_Damage;
	}

	public static void SetSpeedPrimaryWeapon(int a_Speed)
	{
		m_SpeedPrimaryWeapon=a_Speed;
	}

	
	public static void SetCoolDownTimePrimaryWeapon(float a_CoolDownTime)
	{
		m_CoolDownTimePrimaryWeapon=a_CoolDownTime;
	}
	
	//SetFunctions

	public static void SetDamageSecondaryWeapon(int a_Damage)
	{
		m_DamageSecondaryWeapon=a_Damage;
	}
	
	public static void SetSpeedSecondaryWeapon(int a_Speed)
	{
		m_SpeedSecondaryWeapon=a_Speed;
	}

	
	public static void SetCoolDownTimeSecondaryWeapon(float a_CoolDownTime)
	{
		m_CoolDownTimeSecondaryWeapon=a_CoolDownTime;
	}
	
	public static void SetCoolDownTimeShield(float a_CoolDownTime)
	{
		m_CoolDownTimeShield=a_CoolDownTime;
	}

	//GetFunctions

	
	public static float GetCoolDownTimePrimaryWeapon()
	{
		return m_CoolDownTimePrimaryWeapon;
	}
	
	public static int GetDamagePrimaryWeapon()
	{
		return m_DamagePrimaryWeapon;
	}
	
	public static int GetSpeedPrimaryWeapon()
	{
		return m_SpeedPrimaryWeapon;
	}
	
	public static float GetCoolDownTimeSecondaryWeapon()
	{
		return m_CoolDownTimeSecondaryWeapon;
	}
	
	public static int GetDamageSecondaryWeapon()
	{
		return m_DamageSecondaryWeapon;
	}
	
	public static int GetSpeedSecondaryWeapon()
	{
		return m_SpeedSecondaryWeapon;
	}
	
	public static float GetCoolDownTimeShield()
	{
		return m_CoolDownTimeShield;
	}


}
