/*
 * When the scene starts, spawns m_NumberOfEnemiesToSpawn copies of the "Enemy" resource at this
 * object's position and rotation. Each copy is parented to this object, and the same number is
 * then reported to EnemyManager.
 */
using UnityEngine;

public class EnemyMob2Behaviour : MonoBehaviour {
	
	private EnemyManager m_EnemyManager;
	private float m_TimerToSpawn = 0.0f;
	private float m_TimeElapsed = 0.0f;
	private GameObject[] m_EnemiesToSpawn;
	public int m_NumberOfEnemiesToSpawn = 0;
			
	
	void Start () 
	{
		//Call EnemyManager script once
		m_EnemyManager = GameObject.FindGameObjectWithTag("EnemyManager").GetComponent<EnemyManager>();
		
		m_TimerToSpawn = 0.0f;			
		
		for (int item = 0; item < m_NumberOfEnemiesToSpawn; item++) 
		{				
			GameObject go = Instantiate(Resources.Load("Enemy"), transform.position, transform.rotation) as GameObject;		
			go.transform.parent = this.gameObject.transform;			
		}
		// A count of zero or less skips the loop, but that value is still reported.
		EnemyManager.SetNumberOfEnemies(m_NumberOfEnemiesToSpawn);		
		
	} 

	void FixedUpdate () {
		
		m_TimeElapsed = m_TimerToSpawn - Time.time;

	}		
	
	void OnCollisionExit(Collision a_Collider) 
	{
		if (a_Collider.gameObject.tag == "SpawnMoreEnemyBlocks") {			
			
	   }	    	 
	}
}
