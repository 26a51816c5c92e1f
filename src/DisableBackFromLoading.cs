/*
 * Only logs a message when Escape, which is the Android back key, is pressed.
 */
using UnityEngine;

public class DisableBackFromLoading : MonoBehaviour {

	void Update () {
	    if (Input.GetKeyDown(KeyCode.Escape)) {
            Debug.Log("INSIDE DEVICE BACK KEY");
        }
	}
}
