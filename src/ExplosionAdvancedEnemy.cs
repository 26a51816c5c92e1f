/*
 * Runs a one-shot enemy explosion from Start. SetName must give the enemy name before Start runs,
 * because that name picks a damage setting on the shared EnemyProperties object. The explosion
 * then sends a scaled damage message to every collider within m_ExplosionRadius and pushes each
 * rigidbody in that radius outward. Finally it bursts the particle emitter for half a second and
 * schedules its own destruction. A name matching none of the listed enemies leaves the
 * EnemyProperties damage as it was.
 */
using UnityEngine;
using System.Collections;

public class ExplosionAdvancedEnemy : MonoBehaviour {
	
	public float m_ExplosionRadius;
	public float m_ExplosionPower;
	public float m_ExplosionDamage;
	public float m_ExplosionTimeout;
	public float m_ExplosionFactor;
	public EnemyProperties m_EnemyProperties;
	
	public string m_EnemyName;
	
	IEnumerator Start () 
	{
		m_EnemyName = GetName();
		
		m_EnemyProperties = GameObject.FindGameObjectWithTag("EnemyProperties").GetComponent<EnemyProperties>();
		
		ExplosionAdvancedEnemy _ExplosionAdvancedEnemy  = GameObject.FindGameObjectWithTag("ExplosionAdvanced").GetComponent<ExplosionAdvancedEnemy>();		 
		
		// Indices 0 to 5 are passed in this order, from fighter through shield breakers, and the
		// damage read back comes from EnemyProperties.
		if (m_EnemyName == Strings.ENEMY_NAME_FIGHTER) {
			//Set the damage from each enemy in the ".Set method" 
			m_EnemyProperties.SetDamage(0);
		}
		else if (m_EnemyName == Strings.ENEMY_NAME_BOMBER) {
			m_EnemyProperties.SetDamage(1);
		}
		else if (m_EnemyName == Strings.ENEMY_NAME_HEAVYBOMBER) {		
			m_EnemyProperties.SetDamage(2);
		}
		else if (m_EnemyName == Strings.ENEMY_NAME_BATTLESHIP) {
			m_EnemyProperties.SetDamage(3);
		}
		else if (m_EnemyName == Strings.ENEMY_NAME_MOTHERSHIP) {
			m_EnemyProperties.SetDamage(4);
		}
		else if (m_EnemyName == Strings.ENEMY_NAME_SHIELDBREAKERS) {
			m_EnemyProperties.SetDamage(5);
		}
		
		m_ExplosionDamage = m_EnemyProperties.GetDamage();
		
	    Vector3 explosionPosition = transform.position;
		
		Collider[] colliders = Physics.OverlapSphere(explosionPosition, m_ExplosionRadius);			
		
		foreach (Collider hit in colliders) {
			Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPosition);
			float distance = Vector3.Distance(closestPoint, explosionPosition);
			
			
				//Inflict Damage to Player
				hit.SendMessageUpwards("ApplyDamagePlayer",m_ExplosionDamage *  0.005f, SendMessageOptions.DontRequireReceiver);
				
				
		}
		
		colliders = Physics.OverlapSphere(explosionPosition, m_ExplosionRadius);		
		
		foreach (Collider hit in colliders) {
			if (hit.rigidbody) {
				// The final 3.0 is the upward modifier, which lifts the push direction as well as
				// driving objects away from the centre.
				hit.rigidbody.AddExplosionForce(m_ExplosionPower, explosionPosition, m_ExplosionRadius, 3.0f);
			}
		}
		
		if (particleEmitter) {
			particleEmitter.emit = true;
		    yield return new WaitForSeconds(0.50f);
		    particleEmitter.emit = false;
		}
		
		// The destroy delay is counted from after the half-second emission pause, or from right
		// away when there is no particle emitter.
		Destroy(this.gameObject, m_ExplosionTimeout);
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
}
