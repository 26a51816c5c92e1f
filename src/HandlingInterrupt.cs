/*
 * Handles the application being paused. If the in-game menu is not in its device-back or control
 * screens, and GamePlayManager shows no info, win/lose or objective screen, the menu switches to
 * the pause screen and static flags are raised. Quitting sets m_Exit.
 */
using UnityEngine;

public class HandlingInterrupt : MonoBehaviour 
{
	enum InterruptStates
	{
		PAUSE,
		QUIT,
		FOCUS
	};

	private InterruptStates m_InterruptStates;

	public static bool m_Focus = false;
	public static bool m_Exit = false;

	public static bool m_DeviceInterrupted = false;

	public static bool m_OutOfFocus = false;

	public static GameObject currentObj;

	public GameObject m_PanelScreen;
	public GameObject m_PauseScreen;

	public InGameMenu m_InGameMenu;

	public GamePlayManager m_GamePlayManager;

	public static bool m_InterruptTookPlace = false;

	public static bool m_Interrupted = false;

	// Use this for initialization
	void Start () 
	{
		m_InterruptStates = InterruptStates.FOCUS;
	}
	
	void OnApplicationFocus(bool focus)
	{
	}

	void OnApplicationPause (bool paused)
	{
		// The menu's current panel is copied into the static field so other scripts can read it
		// during handling.
		currentObj = m_InGameMenu.currentObj;

		// A pause during a blocking screen changes nothing and leaves m_InterruptTookPlace as it
		// was. Resuming, or a pause during device-back or the control screen, clears it.
		if(paused && !InGameMenu.m_InsideDeviceBack && !InGameMenu.m_InsideControlScreen)
		{
			if(!m_GamePlayManager.GetGameInfoScreenActive() && !m_GamePlayManager.GetGameWinLoseScreenActive() && !m_GamePlayManager.GetLevelObjective())
			{
				// From the in-game panel, the pause screen is passed first. The other branch
				// passes the panel screen first. Pause.m_IsPaused ends true in both sub-branches.
				if(currentObj == m_PanelScreen)
				{
					Debug.Log("inside m_PanelScreen");
					currentObj = m_PanelScreen;
					m_InGameMenu.PanelActiveDeactive(m_PauseScreen,currentObj);
					
					m_InGameMenu.setButtonTarget(m_PauseScreen);
					
					if(!Pause.GetPause())
					{
						Pause.m_IsPaused = true;
						Debug.Log("inside if(!Pause.GetPause())");
					}
					else
					{
						Pause.m_IsPaused = true;
						Debug.Log("if(Pause.GetPause())");
					}
				}
				else if(currentObj == m_PauseScreen)
				{
					Debug.Log("inside m_PauseScreen");
				}
				else
				{
					Debug.Log("inside other");
					currentObj = m_PauseScreen;
					m_InGameMenu.PanelActiveDeactive(m_PanelScreen,currentObj);
					
					m_InGameMenu.setButtonTarget(m_PanelScreen);
				}
					
				m_Focus = true;
				m_InterruptStates = InterruptStates.FOCUS;
					
				Debug.Log(":::::::::::::::::::OnApplicationPause::::::::::::::");
						
				// The static is cleared after handling, so it holds null between pauses.
				currentObj = null;
				
				m_InterruptTookPlace = true;
				
				m_InGameMenu.m_InsidePauseScreen = true;
			}
		}
		else
		{
			m_InterruptTookPlace = false;
		}
	}
	void OnApplicationQuit()
	{
		m_Exit = true;

		m_InterruptStates = InterruptStates.QUIT;

		Debug.Log(":::::::::::::::::::::::::::::OnApplicationQuit:::::::::::::::::::::");
	}

	/// <summary>
	/// Other scripts write the device-interrupt flag through this static method, and it is read
	/// here only through the private GetInterrupt.
	/// </summary>
	public static void SetInterrupt(bool a_Interrupted)
	{
		m_DeviceInterrupted = a_Interrupted;
	}

	private bool GetInterrupt()
	{
		return m_DeviceInterrupted;
	}
}
