/*
 * Each frame, copies the wave, stage, level and health values from GUIManager into public fields
 * and writes the stage number into the UILabel tagged "Wave". The wave is stored one higher than
 * GUIManager returns, so 0 becomes 1. A value set through SetGUITEXT lasts only until the next
 * Update overwrites it.
 */
using UnityEngine;

public class EnemyWaveNotification : MonoBehaviour {
	
public static Vector2 m_ScreenTouchPos;
	
public int m_WaveNotificationText;
	
public int m_StageNotificationtext;

public int m_LevelNotificationtext;

public int m_PlayerHealth = 100;

private UILabel m_WaveText;
	
	void Start () 
	{
		m_WaveText = GameObject.FindGameObjectWithTag("Wave").GetComponent<UILabel>();
	}
	
	public void SetGUITEXT(int a_Text) 
	{     
		m_WaveNotificationText = a_Text;
	}

	public int GetGUITEXT()
	{
		return m_WaveNotificationText;
	}
	
	void Update()
	{
		//Get the value of Stage locked at or unlocked in the player prefs
		int StageLockedAt = PlayerPrefs.GetInt("StageAt");
		int LevelLockedAt = PlayerPrefs.GetInt("LevelAt");
		
		
		m_WaveNotificationText = GUIManager.GetWave() + 1; 
		
		m_StageNotificationtext = GUIManager.GetStage();
		
		m_LevelNotificationtext = GUIManager.GetLevel();
		
		m_PlayerHealth = GUIManager.GetHealth();
	
		m_WaveText.text = m_StageNotificationtext.ToString();
	}
}
