/*
 * Moves an enemy from a random spawn point toward a random point near the object named target,
 * taking damage until its health reaches 0. At that point ApplyDamageEnemy starts its particles
 * and schedules DelayedDetonate, which broadcasts Detonate to this object and its children and
 * adds 10 to the score. Detonate reports one destroyed enemy to the parent, destroys the object,
 * and detaches its particle emitter so the particles can fade out.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
	float m_DetonationDelay;
	private Transform explosion;
	private Rigidbody m_DeadReplacement;
	float m_EnemyHealth = 100;
	float m_SpeedOfRotation = 0.01f;
	
	GameObject m_Target;
	Vector3 m_RandomTargetPos;
	public float m_EnemySpawnPosZ;
	void Start () {
		m_Target = GameObject.Find("target");
		// Integer Random.Range excludes the maximum, so x falls in -50..49 and y in -30..29.
		transform.position = new Vector3(Random.Range(-50,50), Random.Range(-30,30), m_EnemySpawnPosZ);	/// -130
		m_RandomTargetPos = new Vector3(Random.Range (-8, 8), Random.Range (0, 4 ), m_Target.transform.position.z);
	}

	void ApplyDamageEnemy( float a_Damage )
	{
		// already dead	
		if (m_EnemyHealth <= 0)
			return;
		
		// Health starts at 100, so two hits of 50 reach 0 and trigger the death. Later hits return
		// at the guard above.
		m_EnemyHealth -= a_Damage;
		if (m_EnemyHealth <= 0)
		{
			ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
			if (emitter != null)
				emitter.emit = true;			
			// No code here sets m_DetonationDelay, so it stays 0 and the detonation follows almost
			// at once.
			Invoke("DelayedDetonate", m_DetonationDelay);
		}
	}
	
	void DelayedDetonate (){
		BroadcastMessage ("Detonate");
		int Score = GUIManager.GetScore() + 10;
		GUIManager.SetScore(Score);
	}	

	void FixedUpdate(){
		// Slerp by 0.3 * deltaTime covers a fixed fraction of the remaining distance each step, so
		// the approach slows near the target point.
		transform.position = Vector3.Slerp(transform.position, m_RandomTargetPos, 0.3f * Time.deltaTime);
		// The Lerp factor grows with Time.time, so after about 100 s (100 * 0.01 = 1) the rotation
		// matches the target's rotation outright.
		transform.rotation = Quaternion.Lerp(transform.rotation, m_Target.transform.rotation, Time.time * m_SpeedOfRotation);
	}

	void Detonate (){
		Debug.Log("transform.parent.name" + transform.parent.name);
		// transform.parent is dereferenced here, so the enemy must have a parent.
		transform.parent.SendMessage("SetNumberOfEnemyDestroyed", 1);
		// Destroy takes effect at the end of the frame, so the lines below can still read this
		// object's transform and rigidbody.
		Destroy (gameObject);
		if (explosion)
			Instantiate (explosion, transform.position, transform.rotation);
		// Replace the enemy with a finished one
		if (m_DeadReplacement) {
			Rigidbody clone = Instantiate(m_DeadReplacement, transform.position, transform.rotation) as Rigidbody;
			clone.rigidbody.velocity = rigidbody.velocity;
			clone.angularVelocity = rigidbody.angularVelocity;
		}
		// Stop emitted particles in any children
		ParticleEmitter emitter = gameObject.GetComponentInChildren<ParticleEmitter>();
		if (emitter != null)
		{
			emitter.emit = false;
			emitter.transform.parent = null;
		}
	}
}
