using UnityEngine;

/// <summary>
/// Schedules Kill once, m_TimeOut seconds after Start.
/// </summary>
public class EnemyMissileTrailRenderer : MonoBehaviour {
	public GameObject[] m_Child;
	
	
	public float m_TimeOut = 2.5f;
	
	void Start () {
		// Invoke looks up the method by its name, so renaming Kill stops the call.
		Invoke("Kill", m_TimeOut);
	}
	
	//KILL
	//Called once from above Start() method
	//Walks the list of gameobjects in the missile hierarchy
	private void Kill() {
		foreach (GameObject go in m_Child) {
		}
	}	
}
