using UnityEngine;

/// <summary>
/// Sits on "MainMenu" and holds its panels and the upgrade prices. It survives scene loads, so the
/// in-game menu can switch these panels right before it loads the menu scene.
/// </summary>
public class PanelManager : MonoBehaviour
{
	public GameObject m_MainMenuPanel;
	public GameObject m_HighScorePanel;
	public GameObject m_Buy;

	public int[] m_PrimaryWeapon;
	public int[] m_SecondaryWeapon;
	public int[] m_ShieldWeapon;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}
