/*
 * Runs an enemy explosion from Start. It finds the CentralController, then reads the enemy name
 * set through SetName before Start to pick a damage setting on the shared EnemyProperties object.
 * It sends a scaled damage message to each collider within m_ExplosionRadius, pushes the
 * rigidbodies in that radius outward and bursts the particle emitter for half a second. Nothing in
 * this class destroys its own object.
 */
using UnityEngine;
using System.Collections;

public class ExplosionAdvancedEnemyOld : MonoBehaviour {
	
	public float m_ExplosionRadius;
	public float m_ExplosionPower;
	public float m_ExplosionDamage;
	public float m_ExplosionTimeout;
	public float m_ExplosionFactor;
	public EnemyProperties m_EnemyProperties;
	
	public string m_EnemyName;
	private CentralController cc;
	
	
	IEnumerator Start () 
	{
		
		cc = GameObject.FindGameObjectWithTag("CentralController").GetComponent<CentralController>();
		
		m_EnemyName = GetName();
		
		m_EnemyProperties = GameObject.FindGameObjectWithTag("EnemyProperties").GetComponent<EnemyProperties>();
		
		ExplosionAdvancedEnemy _ExplosionAdvancedEnemy  = GameObject.FindGameObjectWithTag("ExplosionAdvanced").GetComponent<ExplosionAdvancedEnemy>();		 
		
		// This switch maps battleship to 4, mothership to 5 and shield breakers to 3. A name
		// matching no case leaves the EnemyProperties damage unchanged. C# case labels must be
		// compile-time constants, so the Strings names used here are constants.
		switch(m_EnemyName) 
		{
				case Strings.ENEMY_NAME_FIGHTER:
	           		m_EnemyProperties.SetDamage(0);
	           		break;
				case Strings.ENEMY_NAME_BOMBER:
	           		m_EnemyProperties.SetDamage(1);
	           		break;
				case Strings.ENEMY_NAME_HEAVYBOMBER:
	           		m_EnemyProperties.SetDamage(2);
	           		break;
				case Strings.ENEMY_NAME_BATTLESHIP:
	           		m_EnemyProperties.SetDamage(4);
	           		break;
				case Strings.ENEMY_NAME_MOTHERSHIP:
	           		m_EnemyProperties.SetDamage(5);
	           		break;
				case Strings.ENEMY_NAME_SHIELDBREAKERS:
	           		m_EnemyProperties.SetDamage(3);
	           		break;
		}
		
		m_ExplosionDamage = m_EnemyProperties.GetDamage();
	
	
	    
		
		Vector3 explosionPosition = transform.position;
		
		Collider[] colliders = Physics.OverlapSphere(explosionPosition, m_ExplosionRadius);			
		
		foreach (Collider hit in colliders) 
		{
			Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPosition);
			float distance = Vector3.Distance(closestPoint, explosionPosition);
			
			
			//Inflict Damage to Player
			hit.SendMessageUpwards("ApplyDamagePlayer",m_ExplosionDamage *  0.005f, SendMessageOptions.DontRequireReceiver);
		}
		
		colliders = Physics.OverlapSphere(explosionPosition, m_ExplosionRadius);		
		
		foreach (Collider hit in colliders) {
			if (hit.rigidbody) {
				// The upward modifier of 3.0 adds lift to the push, on top of the outward
				// direction from the centre.
				hit.rigidbody.AddExplosionForce(m_ExplosionPower, explosionPosition, m_ExplosionRadius, 3.0f);
			}
		}
		
		if (particleEmitter) {
			particleEmitter.emit = true;
		    yield return new WaitForSeconds(0.50f);
		    particleEmitter.emit = false;
		}	
	}
	
	public void SetName(string a_EnemyName) 
	{     
		m_EnemyName = a_EnemyName;
	}
	
	private string GetName()
	{
		return m_EnemyName;
	}
	
	public void SetDamage(float a_Damage) 
	{     
		m_ExplosionDamage = a_Damage;
	}
	
	private float GetDamage()
	{
		return m_ExplosionDamage;
	}
	
	/// <summary>
	/// OnEnable runs before Start, so this 8-second wait begins first; it runs as its own coroutine
	/// and does not hold back Start.
	/// </summary>
	void OnEnable()
	{
		StartCoroutine(WaitingTime(8.0f));
	}
	
	IEnumerator WaitingTime(float a_Seconds)
	{
		yield return new WaitForSeconds(a_Seconds);
	}	
}
