/*
 * Caches the camera-look, analog-stick and missile-launcher components at start. Each frame it
 * only blanks its GUIText while the high-score GUI is enabled.
 */
using UnityEngine;

public class Debugging : MonoBehaviour {
	public int m_Score;
	MouseLook m_MouseLook;
	public iPhoneAnalogSticks m_AnalogSticks;
	MissileLauncher m_MissileLauncher;
	FireOnClick m_FireOnclick;
	Joystick m_Joystick;
	
	public static Vector2 m_ScreenTouchPos;
	
	// Use this for initialization
	void Start () {
		m_MouseLook = GameObject.Find("MainCamera").GetComponent<MouseLook>();
		m_AnalogSticks = GameObject.Find("MainCamera").GetComponent<iPhoneAnalogSticks>();
		m_MissileLauncher = GameObject.Find("ShootFrom").GetComponent<MissileLauncher>();
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing here restores the text, so it stays empty after the flag turns off.
		if( GUIManager.m_HighScoreGuiEnabled ){
			guiText.text = "";
		} 
	}
}
