/*
 * Turns the submit button's message, offset, button and scale components off while the score is 0
 * and back on for any other score, checking every frame.
 */
using UnityEngine;

public class DisableSubmit : MonoBehaviour {
	void Update () {
		if( GUIManager.GetScore() == 0 ){
			gameObject.GetComponent<UIButtonMessage>().enabled = false;
			gameObject.GetComponent<UIButtonOffset>().enabled = false;
			gameObject.GetComponent<UIButton>().enabled = false;
			gameObject.GetComponent<UIButtonScale>().enabled = false;
		}
		else{
			gameObject.GetComponent<UIButtonMessage>().enabled = true;
			gameObject.GetComponent<UIButtonOffset>().enabled = true;
			gameObject.GetComponent<UIButton>().enabled = true;
			gameObject.GetComponent<UIButtonScale>().enabled = true;
		}
	}
}
