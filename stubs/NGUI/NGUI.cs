// Stand-ins for the NGUI widgets the game uses (not NGUI): labels, sprites and buttons keep their
// values; UIButtonMessage sends its function to its target when clicked.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}

public class UITexture : MonoBehaviour
{
}

public class UIImageButton : MonoBehaviour
{
}

public class UIButtonOffset : MonoBehaviour
{
}

public class UIButton : MonoBehaviour
{
}

public class UIButtonScale : MonoBehaviour
{
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	/// <summary>NGUI calls this when the button is clicked; a disabled button sends nothing.</summary>
	void OnClick()
	{
		if (enabled)
			(target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>The name input. m_Name holds the typed text; m_SoundActive is true while the input is being typed into.</summary>
public class UIInput : MonoBehaviour
{
	public static string m_Name = "";
	public static bool m_SoundActive;
}
