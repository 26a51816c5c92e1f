using UnityEngine;

/// <summary>
/// Unity behaviour with empty Start and Update callbacks.
/// </summary>
public class GameObjectPoolManager : MonoBehaviour
{



	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
