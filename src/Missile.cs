/*
 * A projectile that removes itself after a timeout or on its first collision. Start schedules Kill
 * after m_TimeOut seconds and reads m_Damage from the EnemyProperties component on the object
 * tagged EnemyProperties. A hit spawns m_Explosion at the first contact point, passes the stored
 * name to any ExplosionAdvancedEnemy under it, then calls Kill.
 */
using UnityEngine;

public class Missile : MonoBehaviour {
	public GameObject m_Explosion;
	private Transform[] hingeJoints;
	public GameObject[] m_Child;
	public string m_EnemyName;
	public float m_Damage;
	public float m_TimeOut = 2.5f;
	
	void Start() {
		GetName();
		
		// Invoke finds Kill by its name, so renaming Kill stops the timeout.
		Invoke("Kill", m_TimeOut);
		
		EnemyProperties enemyProperties = GameObject.FindGameObjectWithTag ("EnemyProperties").GetComponentInChildren<EnemyProperties>();
		m_Damage = enemyProperties.GetDamage();
	}
	
	public void SetName(string a_EnemyName) {
		m_EnemyName = a_EnemyName;
	}
	
	string GetName() {
		return m_EnemyName;
	}
	
	void Update() {
		
	}
	
	void OnCollisionEnter(Collision a_Collider) {
		ContactPoint contact = a_Collider.contacts[0];
		var rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);

		GameObject explosionGO = Instantiate(m_Explosion, contact.point, rotation) as GameObject;
		// Kill calls DetachChildren before destroying the missile, so this explosion is unparented
		// and outlives it.
		explosionGO.transform.parent = this.gameObject.transform;
		
		EnemyProperties enemyProperties = GameObject.FindGameObjectWithTag ("EnemyProperties").GetComponentInChildren<EnemyProperties>();
		
		if( explosionGO.GetComponentInChildren<ExplosionAdvancedEnemy>() != null ) {
			explosionGO.GetComponentInChildren<ExplosionAdvancedEnemy>().SetName(GetName());
		}
		
		Kill ();
	}
	
	void Kill() {
		ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
		if(emitter != null) {
			emitter.emit = false;
		}
		
		transform.DetachChildren();
		
		foreach( GameObject go in m_Child ){
			Destroy(go);
		}
		
		Destroy(gameObject);
	}
	
    
	
}
