/*
 * Destroys its own object once the watched transform has no children left, checking the count
 * every frame.
 */
using UnityEngine;

public class DestroyEnemyMobFormation : MonoBehaviour {
	public Transform m_thisGameObject;
	public int m_NumberOfChildElements;
	// Update is called once per frame
	void Update () {
		m_NumberOfChildElements = m_thisGameObject.GetChildCount();
		if( m_NumberOfChildElements == 0){
			Destroy(gameObject);
		}
	}
}
