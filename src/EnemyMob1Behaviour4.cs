/*
 * Reports how many enemies already sit under this object to EnemyManager when the scene starts.
 * Start counts the direct children of this transform and always takes the formation mode. That
 * mode spawns nothing and passes the child count to EnemyManager.SetNumberOfEnemies. The other
 * mode would load and parent the "Enemy" resource m_NumberOfEnemiesToSpawn times and report that
 * number instead.
 */
using UnityEngine;

public class EnemyMob1Behaviour4 : MonoBehaviour {
	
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
		
		// Only direct children are counted, so a formation of three child ships reports 3 and
		// grandchildren are ignored.
		int count = transform.GetChildCount();
		InstantiatingEnemyMob(m_EnemyFormationInstantiating,count);
	}
	
	
	void InstantiatingEnemyMob(EnemyFormationInstantiating a_EnemyFormationInstantiating, int a_count) 
	{
		switch(a_EnemyFormationInstantiating) {
			
		case EnemyFormationInstantiating.EnemyFormation:
			EnemyManager.SetNumberOfEnemies(a_count);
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
		m_TimeElapsed = m_TimerToSpawn - Time.time;
	}		
	
	void OnCollisionExit(Collision a_Collider) 
	{
		if (a_Collider.gameObject.tag == "SpawnMoreEnemyBlocks") {			
			
	   }	    	 
	}
		
}
