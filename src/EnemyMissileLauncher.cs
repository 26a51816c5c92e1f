using UnityEngine;
using System.Collections;

/// <summary>
/// Fires a RocketEnemy prefab whenever the game clock falls into the first 0.05 s of each
/// m_FireRate-second cycle.
/// </summary>
public class EnemyMissileLauncher : MonoBehaviour {

	public bool m_FireMissile = false;
	public int m_FireRate = 1;
	private float m_Timer = 0.0f;
	private GameObject m_Target = null;
	private bool m_MissileFired = false;
	public Quaternion m_Transform;

	public string m_NameOfenemy = "help";
	public int EnemyMissileFireRate = 0;
	public string m_EnemyName;

	public CentralController m_CentralControoler;
	
	new private float m_SpeedOfMovingBullet = 750.0f;
		
	void Start() {
		m_Target = GameObject.Find("PlayerSpaceShip");
		m_Transform = transform.rotation;
	}
	
	void FixedUpdate () {
		m_Timer = Time.time;
		
		// Time.time is never negative, so the remainder is always at least zero and only the upper
		// bound matters. Example: with m_FireRate 2, this is true for Time.time in 4.00 to 4.05;
		// that window can hold more than one physics step, so m_MissileFired lets only its first
		// step fire. An m_FireRate of zero makes the remainder NaN, so it never fires.
		if ((m_Timer % m_FireRate) >= 0.0f && (m_Timer % m_FireRate) < 0.05f) {
			if (!m_MissileFired) StartCoroutine(WaitForFire(0.0f));							
			m_MissileFired = true; 		
		} else {
			m_MissileFired = false;		
		}		
	}
	
	IEnumerator WaitForFire(float a_TimeToFire) {		
		// With a delay of 0.0 the wait is zero seconds whatever the frame time.
		yield return new WaitForSeconds(a_TimeToFire *  Time.deltaTime);
						
		GameObject go = Instantiate(Resources.Load("RocketEnemy"), transform.position, transform.rotation) as GameObject;
		// The speed is scaled by the fixed physics step, not the frame time, so it is the same at
		// any frame rate. Example: 750 * 0.02 gives 15 units per second along local forward.
		go.rigidbody.velocity = transform.TransformDirection(new Vector3(0.0f, 0.0f,  m_SpeedOfMovingBullet * Time.fixedDeltaTime));
		go.transform.position = transform.position;
		// The launcher's name is passed to the rocket's Missile component.
		go.GetComponentInChildren<Missile>().SetName(m_NameOfenemy);
	}
	
}
