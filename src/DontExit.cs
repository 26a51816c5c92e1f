/*
 * Start and Update are both empty, so the component does nothing.
 */
using UnityEngine;

public class DontExit : MonoBehaviour {
	void Start () {
	}

	void Update () {
	}
}
