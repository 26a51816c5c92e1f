using UnityEngine;

/// MouseLook rotates the transform based on the mouse delta.
/// Minimum and Maximum values can be used to constrain the possible rotation

/// To make an FPS style character:
/// - Create a capsule.
/// - Add the MouseLook script to the capsule.
///   -> Set the mouse look to use LookX. (You want to only turn character but not tilt it)
/// - Add FPSInputController script to the capsule
///   -> A CharacterMotor and a CharacterController component will be automatically added.

/// - Create a camera. Make the camera a child of the capsule. Reset it's transform.
/// - Add a MouseLook script to the camera.
///   -> Set the mouse look to use LookY. (You want the camera to tilt up and down like a head. The character already turns.)
[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLookiPhone : MonoBehaviour {
	
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 15F;
	public float sensitivityY = 15F;

	public float minimumX = -360F;
	public float maximumX = 360F;

	public float minimumY = -60F;
	public float maximumY = 60F;
	
	float rotationX;
	float rotationY;
	float inputX;
	float inputY;
	
	const float kScale = 0.1f;
	
	Quaternion originalRotation;
	
	/// <summary>
	/// Not a Unity callback: rotation only changes when another script calls this.
	/// </summary>
	public void CustomUpdate ()
	{
		if (axes == RotationAxes.MouseXAndY)
		{
			// Angles accumulate across calls, so a held stick keeps turning by input × sensitivity
			// on every call.
			rotationX += inputX * sensitivityX;
			rotationY += inputY * sensitivityY;
			
			rotationX = ClampAngle (rotationX, minimumX, maximumX);
			rotationY = ClampAngle (rotationY, minimumY, maximumY);
			
			Quaternion yQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
			Quaternion xQuaternion = Quaternion.AngleAxis (rotationY, Vector3.left);
			
			// Yaw and pitch are composed onto the rotation captured at Start, with pitch applied
			// in the already-yawed frame.
			transform.localRotation = originalRotation * yQuaternion * xQuaternion;
		
		} else if (axes == RotationAxes.MouseX) {
			rotationX += inputX * sensitivityX;
		
			rotationX = ClampAngle (rotationX, minimumX, maximumX);
			
			Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
			transform.localRotation = originalRotation * xQuaternion;
		} else {
			rotationY += inputY * sensitivityY;
			
			rotationY = ClampAngle (rotationY, minimumY, maximumY);
			
			Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, Vector3.left);
			transform.localRotation = originalRotation * yQuaternion;
		
		}
	}
	
	void Start ()
	{
		// Captured once. Any later localRotation change by other code is overwritten on the next
		// CustomUpdate.
		originalRotation = transform.localRotation;
		
	}
	
	/// <summary>
	/// Wraps by 360 once, then clamps. With the X limits of ±360, 370 becomes 10, while pitch stops
	/// at ±60.
	/// </summary>
	public static float ClampAngle (float angle, float min, float max)
	{
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
	
	public void SetInput(Vector2 rightStickInput){
		// With kScale 0.1 and sensitivity 15, full deflection of 1.0 turns 1.5° per call.
		inputX = (rightStickInput.x)*kScale;
		inputY = (rightStickInput.y)*kScale;
	}
	
	public enum RotationAxes
	{
		MouseXAndY = 0,
		MouseX = 1,
		MouseY = 2
	}
}
