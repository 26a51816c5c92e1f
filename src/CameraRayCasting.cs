/*
 * Each frame, casts a ray from the screen centre through the MainCamera-tagged camera. It marks
 * this object's EnemyFormation as locked when the ray hits this object's own collider, and as
 * unlocked when nothing is hit.
 */
using UnityEngine;

public class CameraRayCasting : MonoBehaviour
{

	public RaycastHit hit;
	private Ray ray;
	private Vector3 vec;

	public LayerMask layerMask;

	private Camera m_camera;
	public static Collider collider1 = new Collider();

	// Use this for initialization
	void Start ()
	{
		m_camera= GameObject.FindGameObjectWithTag("MainCamera").camera;
	
	}
	
	// Update is called once per frame
	void Update ()
	{


		vec.x = Screen.width/2f;
		vec.y = Screen.height/2f;
		vec.z = 0;
		ray = m_camera.ScreenPointToRay(vec);
		// This overwrites any inspector value every frame: 1 << 11 is 2048, a mask of layer 11
		// alone.
		layerMask = 1 << 11;
		//--------------------------------Camera Raycast-------------------------
		if (Physics.Raycast(ray ,out hit,500f, layerMask  ))
		{
			// Static, so it holds the last hit from whichever instance ran last.
			collider1 = hit.collider;
			// A hit on another layer-11 collider leaves m_Locked unchanged.
			if(collider1 == gameObject.collider)
			{
				gameObject.GetComponent<EnemyFormation>().m_Locked = true;
			}

			Debug.DrawLine(m_camera.transform.position, hit.point, Color.red);
			Debug.DrawLine(ray.origin, hit.point, Color.red);
					
		}
		else
		{
			gameObject.GetComponent<EnemyFormation>().m_Locked = false;
		}
	}
}
