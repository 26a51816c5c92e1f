/*
 * Logs press, release and click events to the console; OnPress logs a press when its flag is true
 * and a release otherwise.
 */
using UnityEngine;

public class CheckScript : MonoBehaviour
{
	public GameObject m_Button;
	// Use this for initialization
	void Start ()
	{
	
	}



	void OnRelease()
	{
		Debug.Log("::::::::::::OnRelease::::::::::::::");
	}

	void OnClickChecked(GameObject obj_)
	{
		Debug.Log("::::::::::::OnClick::::::::::::::");
	}

	void OnPress(GameObject obj_, bool _flag)
	{
		if(_flag)
		{
			Debug.Log("::::::::::::OnPress::::::::::::::");
		}
		else
		{
			Debug.Log("::::::::::::OnRelease::::::::::::::");
		}
	}
}
