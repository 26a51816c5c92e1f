using UnityEngine;
using System.Collections;

/// <summary>
/// Fires rockets from this transform along the main camera's facing. Primary fire is gated by
/// m_FireMissile and m_FireRate, and secondary fire sends one rocket per m_SecondaryMissile
/// request.
/// </summary>
public class MissileLauncher : MonoBehaviour {
	public Rigidbody m_Missile;
	public bool m_FireMissile;
	public bool m_PrimaryMissile;
	public bool m_SecondaryMissile;
	public Camera m_MainCamera;
	public GameObject m_go;
	float m_SpeedOfMovingBullet = 550;
	public bool m_FireMissileSecondary = false;
	public float m_FireRate = 0.5f;
	public CentralController cc;
	private bool tempSecondary;
	private float m_Timer;
	private bool m_MissileFired;
	SoundManager m_SoundManager;
	// Use this for initialization
	void Start () {
		
		Debug.Log("::::::INSIDE MISSILE LAUNCHER::::::::::::::::::::");
		
		m_FireMissile = false;
		
		Debug.Log(":::::::::cc:::::"+cc);
		
		m_SoundManager = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<SoundManager>();
	}
	
	// Update is called once per frame
	void Update () {
		
		m_Timer = Time.time;
		
		// Fires only in the first 0.05 s of each m_FireRate window of game time. With a rate of
		// 0.5 it fires at 10.02 s but not at 10.3 s. A frame longer than 0.05 s can skip a window,
		// and m_MissileFired lets only the first short frame inside one window fire.
		if ( m_Timer % m_FireRate >= 0.05f ){
			m_MissileFired = false;
		}
		if ( m_Timer % m_FireRate >= 0 && m_Timer % m_FireRate < 0.05f && m_FireMissile && !m_MissileFired ){
			m_MissileFired = true;
			//References we need
			GameObject GO = Instantiate(Resources.Load("Rocket"), transform.position, m_MainCamera.transform.rotation) as GameObject;
			// Speed is multiplied by the fixed physics step, not the frame time, so launch speed is
			// the same at any frame rate: 550 × 0.02 = 11 units/s.
			GO.rigidbody.velocity = m_MainCamera.transform.TransformDirection( new Vector3( 0,0,m_SpeedOfMovingBullet * Time.fixedDeltaTime ));
			GO.transform.position = transform.position;
			
			StartCoroutine(WaitAndFire(0.0f));
		}
		
		if( m_FireMissileSecondary ){
			
			if(m_SecondaryMissile){
				GameObject GO = Instantiate(Resources.Load("RocketNew"), transform.position, m_MainCamera.transform.rotation) as GameObject;
				GO.rigidbody.velocity = m_MainCamera.transform.TransformDirection( new Vector3( 0,0,m_SpeedOfMovingBullet * Time.fixedDeltaTime ));
				GO.transform.position = transform.position;
				// Clearing this flag limits each secondary request to one rocket. The following
				// frame then clears m_FireMissileSecondary.
				m_SecondaryMissile = false;
	
			}  else if( m_FireMissileSecondary ){
				m_FireMissileSecondary = false;
			}
				
		}
		
	}

	IEnumerator WaitAndFire(float a_TimeToFire) {
		// Even at 0 seconds this resumes on a later frame, so m_FireMissile is checked again at
		// that point.
		yield return new WaitForSeconds(a_TimeToFire);
		if( m_FireMissile ){
		
			if( m_PrimaryMissile ){
				
				// The shot sound plays only while the global sound setting is on.
				if( GameManager.GetSoundActive() ){
					m_SoundManager.PlaySound(eSound.laser_gun);
				}
			//References we need
				
			GameObject go = Instantiate(Resources.Load("Rocket"), transform.position, m_MainCamera.transform.rotation) as GameObject;
			go.rigidbody.velocity = m_MainCamera.transform.TransformDirection( new Vector3( 0,0,m_SpeedOfMovingBullet * Time.fixedDeltaTime ));
			go.transform.position = transform.position;
			
			yield return 0;
			}
			
			if( m_FireMissile ){
				
			}
		
		}
    }	
}
