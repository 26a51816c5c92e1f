using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The device's touches as NGUI's camera delivers them: OnClick and OnPress reach their object from
/// this component's Update, inside the frame. Each scene holds one, placed before GamePlayManager.
/// </summary>
public class TouchInput : MonoBehaviour
{
	static List<System.Action> m_Pending = new List<System.Action>();

	public static void Deliver(GameObject a_Object, string a_Message, object a_Value)
	{
		m_Pending.Add(() => a_Object.SendMessage(a_Message, a_Value, SendMessageOptions.DontRequireReceiver));
	}

	void Update()
	{
		List<System.Action> _touches = m_Pending;
		m_Pending = new List<System.Action>();
		foreach(System.Action touch in _touches)
		{
			touch();
		}
	}
}
