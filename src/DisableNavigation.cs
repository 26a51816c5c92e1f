/*
 * Hides every object in m_DeactivationObjects while the game is paused, past level 5, or showing
 * the info, win/lose or level-objective screen. It shows them again otherwise, re-checking every
 * frame.
 */
using UnityEngine;

public class DisableNavigation : MonoBehaviour {
	public GameObject[] m_DeactivationObjects;
	GamePlayManager m_GamePlayManager;
	// Use this for initialization
	void Start () {
		m_GamePlayManager = GameObject.FindGameObjectWithTag("GamePlayManager").GetComponent<GamePlayManager>();
	}
	
	// Update is called once per frame
	void Update () {
		if( Pause.GetPause() || GUIManager.GetLevel() > Strings.LEVEL_5 || 
			m_GamePlayManager.GetGameInfoScreenActive() ||
			m_GamePlayManager.GetGameWinLoseScreenActive() ||
			m_GamePlayManager.GetLevelObjective()){
			for( int i = 0; i < m_DeactivationObjects.Length; ++i ){
				m_DeactivationObjects[i].SetActive(false);
			}
		}
		else {
			for( int i = 0; i < m_DeactivationObjects.Length; ++i ){
				m_DeactivationObjects[i].SetActive(true);
			}
		}
	}
}
