/*
 * Runs a repeating five-second countdown whose state is static and shared by every instance. In
 * RUNNING, the count starts from the time Start recorded. When it reaches zero, the state switches
 * to IDLE and m_InGameMenu is told to enter the game. IDLE and RESET restart the clock every
 * frame, and other code changes the state through SetLevelPopupState.
 */
using UnityEngine;

public class CheckDeltaTime : MonoBehaviour
{	
	public float m_EndTime;
	public float m_StartTime;
	private float m_ElapsedTimer=0;
	
	public int m_CountDownSeconds;
	private int m_RoundOffEndTimer = 0 ;
	private int m_Minutes;
	private int m_Seconds;
	
	public static CheckDeltaTime.Counter m_Counter;

	public InGameMenu m_InGameMenu;
	
	void Start ()
	{
		Debug.Log("::::::::::::START ::::::::");
		m_Counter = CheckDeltaTime.Counter.RUNNING;
		m_StartTime = Time.time;
	}


	void Awake()
	{
		Debug.Log("::::::::::::AWAKE ::::::::");
		m_Counter = CheckDeltaTime.Counter.RUNNING;
	}
	
	void Update ()
	{
		Debug.Log("NAME OF GAMEOBJECT"+ gameObject.name);
		// Forced to 5 every frame, so an inspector value never takes effect.
		m_CountDownSeconds=5;
		switch(m_Counter)
		{
		case  CheckDeltaTime.Counter.RUNNING:
			
			// RUNNING does not reset m_StartTime, so the count runs from the time Start recorded.
			Running();
			Debug.Log(":::::::::::::Counter.RUNNING::::::::::::::::::::");
			break;	

		case CheckDeltaTime.Counter.RESET:
			Debug.Log(":::::::::::::Counter.RESET::::::::::::::::::::");
			Reset ();

			break;

		case CheckDeltaTime.Counter.IDLE:
			Debug.Log(":::::::::::::Counter.IDLE::::::::::::::::::::");
			// Reset moves m_StartTime to now, so this Running call sees 5 seconds left and never
			// fires again while IDLE.
			Reset();
			Running();
			break;
		}
		
	}
	
	public enum Counter
	{
		RUNNING,
		RESET,
		IDLE
	}
	
	public static void SetLevelPopupState(CheckDeltaTime.Counter a_Counter)
	{
		m_Counter = a_Counter;
	}
	
	public void Running()
	{
		// Example: start 10.0 and now 12.3 give elapsed 2.3, end 2.7, rounded up to 3, which is 0
		// minutes and 3 seconds.
		m_ElapsedTimer=Time.time - m_StartTime;
		m_EndTime = (m_CountDownSeconds - m_ElapsedTimer);
		m_RoundOffEndTimer = Mathf.CeilToInt(m_EndTime);
		m_Minutes = m_RoundOffEndTimer/60;
		m_Seconds = m_RoundOffEndTimer % 60;
		// Reached once elapsed time is at least 5 seconds; m_InGameMenu must be assigned by then.
		if(m_RoundOffEndTimer<=0)
		{
			m_Counter = CheckDeltaTime.Counter.IDLE;
			if(m_InGameMenu.m_InGameLevelObjectiveEnabled)
			{
				m_InGameMenu.SwitchingIntoGame();
			}
			else
				m_InGameMenu.SwitchingIntoGameFromMainMenu();
			
		}
	}
	
	public void Reset()
	{
			Debug.Log(":::::::::::::Reset():::::::::::::::");
			m_StartTime = Time.time;
			m_EndTime=0;
			m_CountDownSeconds = 5;
		
	}
}
