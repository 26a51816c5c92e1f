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
public class MouseLook : MonoBehaviour {
	
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 100F;
	public float sensitivityY = 100F;

	public float minimumX = -360F;
	public float maximumX = 360F;

	public float minimumY = -60F;
	public float maximumY = 60F;

	float rotationY = 0F;
	float rotationX = 0F;
	
	private Vector2 m_TempRotationOfCamera;
	
	public float inputX;
	public float inputY;
	
	public Joystick m_NavCamera;
	
	public Vector2 m_CameraRotate;
	public float m_MaxfactorOfSensitivity;
	
	public bool m_EnableEditorTouchInput;
	
	public Vector2 GetRotationOfCamera(){
		
		// Stick input is scaled by fixedDeltaTime × 80, which is 1.6 at a fixed step of 0.02.
		// Input 0.5 at sensitivity 100 then gives 80° for this call.
		m_TempRotationOfCamera = new Vector2( inputX * sensitivityX * (Time.fixedDeltaTime*80.0f), inputY * sensitivityY * (Time.fixedDeltaTime*80.0f) );
		
		// When enabled, mouse axes replace the stick value entirely and are not scaled by time.
		if ( m_EnableEditorTouchInput ){
			m_TempRotationOfCamera = new Vector2( Input.GetAxis("Mouse X")*sensitivityX, Input.GetAxis("Mouse Y")*sensitivityY);
		}
		
		return m_TempRotationOfCamera;
	}
	
	void Update ()
	{
		if (axes == RotationAxes.MouseXAndY)
		{
			rotationX += GetRotationOfCamera().x;
			// ClampAngle wraps the yaw past ±360, so turning goes on in either direction.
			rotationX = ClampAngle (rotationX, minimumX, maximumX);
			
			rotationY += GetRotationOfCamera().y;
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
			
			// Pitch is negated so positive Y input tilts up. Roll is always 0.
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
		
		} else if (axes == RotationAxes.MouseX) {
		} else {
		}
	}
	
	/// <summary>
	/// This wraps by 360 before clamping, so 370 becomes 10, and -70 with min -60 is held at -60.
	/// </summary>
	public static float ClampAngle (float angle, float min, float max)
	{
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
	
	void Start ()
	{
		//Init
		sensitivityX = GameManager.GetSensitivity();
		// Both sensitivities come from GameManager at Start and override the Inspector values.
		sensitivityY = GameManager.GetSensitivity();
		
		Debug.Log(":::::::::::::::::::::::::::sensitivityX::::::::::::::::"+sensitivityX+"::::::::::::sensitivityY:::::::::::::"+sensitivityY);

		// Make the rigid body not change rotation
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
	
	/// <summary>
	/// Raw stick values are stored here and scaled later in GetRotationOfCamera.
	/// </summary>
	public void SetInput(Vector2 rightStickInput){
		inputX = rightStickInput.x;
		inputY = rightStickInput.y;
	}
	
	public Vector2 GetInput(){
		return new Vector2(inputX, inputY);
	}
	
	public enum RotationAxes
	{
		MouseXAndY = 0,
		MouseX = 1,
		MouseY = 2
	}
}
