using UnityEngine;

/// <summary>
/// The on-screen camera stick; the scripts only hold references to it.
/// </summary>
public class Joystick : MonoBehaviour
{
}
