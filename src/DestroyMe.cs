using UnityEngine;

public class DestroyMe : MonoBehaviour {
	CentralController cc;
	/// Time before this object is destroyed.
	public float m_TimeOut = 2.5f;

	void Start () {
		// m_TimeOut is read once at Start; changing it later has no effect on this object.
		Invoke ("Kill", m_TimeOut);
	}

	void Kill () {
		Destroy (gameObject);
	}
}
