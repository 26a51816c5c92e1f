/*
 * Spawns a group of enemies as children of this object when the scene starts, then reports a count
 * to EnemyManager. Start always picks the formation mode, which clones each prefab in
 * m_EnemiesToSpawn at this object's position and rotation. The other mode would instead load the
 * "Enemy" resource m_NumberOfEnemiesToSpawn times. Both modes report m_NumberOfEnemiesToSpawn, not
 * the number of clones made.
 */
using UnityEngine;

public class EnemyMob1Behaviour : MonoBehaviour {
	
	private EnemyManager m_EnemyManager;
	private float m_TimerToSpawn = 0.0f;
	private float m_TimeElapsed = 0.0f;
	//the array is set here in prefab (interface)
	public GameObject[] m_EnemiesToSpawn;
	public int m_NumberOfEnemiesToSpawn = 0;		
	
	enum EnemyFormationInstantiating {
		EnemyFormation = 0,
		NonFormation,	
	};
	private EnemyFormationInstantiating m_EnemyFormationInstantiating;
	

	void Start () 
	{
		//Call EnemyManager script once
		m_EnemyManager = GameObject.FindGameObjectWithTag("EnemyManager").GetComponent<EnemyManager>();
		m_TimerToSpawn = 0.0f;
		
		m_EnemyFormationInstantiating = EnemyFormationInstantiating.EnemyFormation;
		
		InstantiatingEnemyMob(m_EnemyFormationInstantiating);
		
		// m_EnemiesToSpawn is filled in the inspector, and the formation loop above reads it
		// before this line.
		Debug.Log("m_EnemiesToSpawn.Length" + m_EnemiesToSpawn.Length);
	}
	
	
	void InstantiatingEnemyMob(EnemyFormationInstantiating a_EnemyFormationInstantiating) 
	{
		switch(a_EnemyFormationInstantiating) {
			
		case EnemyFormationInstantiating.EnemyFormation:
			foreach (GameObject item in m_EnemiesToSpawn) 
			{				
				GameObject go = Instantiate(item, transform.position, transform.rotation) as GameObject;
				// Parenting to this object makes each spawned enemy move with this object's
				// transform.
				go.transform.parent = this.gameObject.transform;				
			}
			// The count reported is the inspector value and does not depend on the array length.
			// For example, three prefabs with m_NumberOfEnemiesToSpawn left at 0 reports 0.
			EnemyManager.SetNumberOfEnemies(m_NumberOfEnemiesToSpawn);
			break;
			
		case EnemyFormationInstantiating.NonFormation:			
			for (int item = 0; item < m_NumberOfEnemiesToSpawn; item++) 
			{				
				GameObject go = Instantiate(Resources.Load("Enemy"), transform.position, transform.rotation) as GameObject;		
				go.transform.parent = this.gameObject.transform;				
			}			
			EnemyManager.SetNumberOfEnemies(m_NumberOfEnemiesToSpawn);
			break;						
		}			
	}
	
	void FixedUpdate () {		
		// m_TimerToSpawn stays 0, so this holds the negative of Time.time, for example -12.5 at
		// 12.5 seconds.
		m_TimeElapsed = m_TimerToSpawn - Time.time;
	}		
	
	void OnCollisionExit(Collision a_Collider) 
	{
		if (a_Collider.gameObject.tag == "SpawnMoreEnemyBlocks") {			
			
	   }	    	 
	}
		
}
