/*
 * A player projectile that lives m_TimeOut seconds, 0.5 by default, unless it hits something
 * first. On a hit it spawns m_Explosion parented to itself and sends ApplyDamageEnemy with
 * m_Damage up the struck object's hierarchy. Kill then detaches the explosion and destroys the
 * m_Child objects and the missile.
 */
using UnityEngine;

public class MissilePLayer : MonoBehaviour {
	public GameObject m_Explosion;
	private Transform[] hingeJoints;
	public GameObject[] m_Child;
	public string m_EnemyName;
	public float m_Damage;
	public float m_TimeOut = 0.5f;
	public CentralController m_Cc;
	
	void Start() {
		Invoke("Kill", m_TimeOut);
		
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
		explosionGO.transform.parent = this.gameObject.transform;
		// DontRequireReceiver lets the missile hit scenery that has no ApplyDamageEnemy handler
		// without raising an error.
		a_Collider.gameObject.SendMessageUpwards("ApplyDamageEnemy", m_Damage, SendMessageOptions.DontRequireReceiver);
		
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
