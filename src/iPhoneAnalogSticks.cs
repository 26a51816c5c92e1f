using UnityEngine;

/// <summary>
/// The analog sticks on the main camera; the scripts only hold references to them.
/// </summary>
public class iPhoneAnalogSticks : MonoBehaviour
{
}
