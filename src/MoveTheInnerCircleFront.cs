using UnityEngine;

public class MoveTheInnerCircleFront : MonoBehaviour {
	// Use this for initialization
	void Start () {
		transform.position = new Vector3 ( transform.position.x, transform.position.y, 3.0f );
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame so world z stays at 3 even if something else moves the object.
		transform.position = new Vector3 ( transform.position.x, transform.position.y, 3.0f );
	}
}
