/*
 * Counts enemy destructions into the static EnemyManager.m_EnemiesDestroyed and polls every frame:
 * past LEVEL_5 the object is deactivated, and while the static InGameMenu.m_ResettingEnemies flag
 * is set it destroys itself.
 */
using UnityEngine;

public class EnemyDestroyed : MonoBehaviour {

	public int m_NumberOfEnemyDestroyed ; 	
	public EnemyWaveNotification m_EnemyWaveNotification ;
	private EnemyManager m_EnemyManager ;


	// Use this for initialization
	void Start () {
		m_EnemyManager = GameObject.FindGameObjectWithTag("EnemyManager").GetComponent<EnemyManager>() ;
		// Clears the shared reset flag so this instance is not destroyed by its own first Update.
		InGameMenu.m_ResettingEnemies = false;
	}
	public void SetNumberOfEnemyDestroyed(int a_NumberOfEnemyDestroyed)
	{
		EnemyManager.m_EnemiesDestroyed++ ;
	}
	public int GetNumberOfEnemyDestroyed()
	{
		return m_NumberOfEnemyDestroyed ;
	}
	public void Update()
	{
		if(m_EnemyManager.m_NumberOfLevel > Strings.LEVEL_5)
		{
			DisableMe();
		}
		if(InGameMenu.m_ResettingEnemies)
		{
			KillMe();
		}
	}
	private void KillMe()
	{
		Destroy(gameObject);
	}
	public void DisableMe()
	{
		Debug.Log(" DEAD :::::::::::::::  :::::::::::::: ");
		gameObject.SetActive(false);
	}
	
}
