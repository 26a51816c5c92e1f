/*
 * On any collision, destroys the other object and calls Kill.
 */
using UnityEngine;
using System.Collections;

public class Destroyer : MonoBehaviour {
	void OnCollisionEnter (Collision a_Collider) {
		Kill ();
		Destroy(a_Collider.gameObject);
	}

	IEnumerator WaitToDestroy( float a_Timer ) {
		yield return new WaitForSeconds(a_Timer);
	}
	void Kill () {
		WaitToDestroy(5);
	}
}
