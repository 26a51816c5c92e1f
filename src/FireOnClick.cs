using UnityEngine;

/// <summary>
/// The fire button: while it is held down, the launcher tagged ShootFrom fires its primary missiles.
/// </summary>
public class FireOnClick : MonoBehaviour
{
	void OnPress(bool a_IsPressed)
	{
		MissileLauncher _missileLauncher = GameObject.FindGameObjectWithTag("ShootFrom").GetComponent<MissileLauncher>();
		_missileLauncher.m_FireMissile = a_IsPressed;
		_missileLauncher.m_PrimaryMissile = a_IsPressed;
	}
}
