/*
 * Keeps one shared static 2D value that any code can set or read; the last write wins.
 */
using UnityEngine;

public class PCInputManager : MonoBehaviour {

	public static Vector2 m_PCInput;

	public static void SetPCInput(Vector2 a_Mouse)
	{
		m_PCInput = a_Mouse;
	}
	
	public static Vector2 GetPCInput()
	{
		return m_PCInput;
	}
}
