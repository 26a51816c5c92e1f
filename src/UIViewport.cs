/*
 * Fits this camera's viewport to the screen rectangle between two world transforms, as seen by a
 * source camera, and scales its orthographic size to match. ExecuteInEditMode makes this happen in
 * the editor too.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;
	
	private Camera mCam;


	void Start()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}


	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so br.y is the bottom edge: on a 1000×500 screen, tl
			// (100,400) and br (300,150) give rect (0.1, 0.3, 0.2, 0.5).
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			// With fullSize 1, that example gives orthographic size 0.5.
			float min = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != min) mCam.orthographicSize = min;
		}
	}
}
