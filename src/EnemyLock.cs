using UnityEngine;

/// <summary>
/// Only caches the main camera, which must be tagged MainCamera.
/// </summary>
public class EnemyLock : MonoBehaviour {

	private Camera m_camera ;
	// Use this for initialization
	void Start () {
		m_camera = GameObject.FindGameObjectWithTag("MainCamera").camera ;
	}
	
}
