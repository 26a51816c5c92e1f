/*
 * Each frame, casts a 500-unit ray from this object along the camera's screen-centre direction,
 * hitting only layer 11, and keeps the result in hit and the static collider1.
 */
using UnityEngine;

public class GameObjectRaycasting : MonoBehaviour
{
	public RaycastHit hit;
	Ray ray;
	Vector3 vec;

	public static Collider collider1=new Collider();


	public LayerMask layerMask;

	Camera m_camera;

	
	// Use this for initialization
	void Start ()
	{
		m_camera=GameObject.FindGameObjectWithTag("MainCamera").camera;

	}
	
	// Update is called once per frame
	void Update ()
	{
		vec.x=Screen.width/2f;
		vec.y=Screen.height/2f;
		vec.z=0;

		ray=m_camera.ScreenPointToRay(vec);


		Vector3 fwd=ray.direction;
		// Replaces any inspector-set mask every frame.
		layerMask=1<<11;


		
		Debug.DrawRay(transform.position, fwd, Color.green);
		
		if (Physics.Raycast(transform.position, fwd, out hit,500.0f,layerMask))
		{

			collider1=hit.collider;

			if(collider1)
			{

			}


			Debug.DrawLine (transform.position, hit.point, Color.yellow);
		}

	
	}
}
