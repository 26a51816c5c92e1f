/*
 * An enemy projectile that, on its first collision, spawns m_Explosion and hands the stored name
 * to any ExplosionAdvancedEnemy under that explosion. Start finds the CentralController and the
 * MissileLauncher by tag and schedules Kill after m_TimeOut seconds. Kill turns off any child
 * particle emitter. Enabling the object starts a coroutine that logs before and after a six-second
 * wait.
 */
using UnityEngine;
using System.Collections;

public class MissileEnemy : MonoBehaviour {
	public GameObject m_Explosion;
	private Transform[] hingeJoints;
	public GameObject[] m_Child;
	public string m_EnemyName;
	public float m_Damage;
	private MissileLauncher m_MissileLauncher;
	private CentralController cc;
	public float m_TimeOut = 2.5f;
	void Start() {
		cc = GameObject.FindGameObjectWithTag("CentralController").GetComponent<CentralController>();
			
		// Invoke finds Kill by its name, so renaming Kill stops the timeout.
		Invoke("Kill", m_TimeOut);
		m_MissileLauncher = GameObject.FindGameObjectWithTag("ShootFrom").GetComponent<MissileLauncher>();
	}
	
	public void SetName(string a_EnemyName) {
		m_EnemyName = a_EnemyName;
	}
	
	string GetName() {
		return m_EnemyName;
	}
	
	void Update() {
		
	}
	
	void SetCentralController(CentralController cc){
		this.cc = cc;	
	}
	
	void OnCollisionEnter(Collision a_Collider) {
		ContactPoint contact = a_Collider.contacts[0];
		var rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		
		GameObject explosionGO = Instantiate(m_Explosion, contact.point, rotation) as GameObject;
		// The explosion is created at the contact point with a rotation that turns its up axis
		// onto the surface normal. It is then moved to the missile's own position, and that
		// rotation is kept.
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
	
	void OnEnable () {
        StartCoroutine(WaitingTimeToKill(6.0f));
    }
}
