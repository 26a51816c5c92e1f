/*
 * An older projectile that works like the enemy missile. Start also reads m_Damage from the
 * EnemyProperties component, and it finds the CentralController by tag. A collision spawns
 * m_Explosion, moves it to the missile's position and passes the stored name to any
 * ExplosionAdvancedEnemy under it. Kill then turns off any child particle emitter. Enabling the
 * object starts a coroutine that logs before and after a six-second wait.
 */
using UnityEngine;
using System.Collections;

public class MissileOld : MonoBehaviour {
	public GameObject m_Explosion;
	private Transform[] hingeJoints;
	public GameObject[] m_Child;
	public string m_EnemyName;
	public float m_Damage;
	private CentralController cc;
	public float m_TimeOut = 2.5f;
	
	void Start() {
		GetName();
		
		Invoke("Kill", m_TimeOut);
		
		// FindGameObjectWithTag returns null when no object has the tag, so in a scene without an
		// EnemyProperties-tagged object Start throws here.
		EnemyProperties enemyProperties = GameObject.FindGameObjectWithTag ("EnemyProperties").GetComponentInChildren<EnemyProperties>();
		m_Damage = enemyProperties.GetDamage();
		cc = GameObject.FindGameObjectWithTag("CentralController").GetComponent<CentralController>();
	}
	
	void OnEnable () {
        StartCoroutine(WaitingTimeToKill(6.0f));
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
		// The rotation toward the surface normal is kept, but the position is overwritten with the
		// missile's own position.
		explosionGO.transform.position = transform.position;
		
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

		foreach( GameObject go in m_Child ){

		}
	}
	
    IEnumerator WaitingTimeToKill(float a_WaitTimeToKill) {
		
		Debug.Log("::::::::::::::::::::BEFORE LEH:::::::::::::::::");
		yield return new WaitForSeconds(a_WaitTimeToKill);
		Debug.Log("::::::::::::::::::::AFTER NAVEAH:::::::::::::::::");
		
    }	
}
