using UnityEngine;

/// <summary>
/// The player's turret: it holds the edge indicators and alerts the enemies switch on, and takes the
/// damage the enemy explosions send. The health lives in GUIManager.
/// </summary>
public class Player : MonoBehaviour
{
	public GameObject m_LeftIndicator;
	public GameObject m_RightIndicator;
	public GameObject m_Top;
	public GameObject m_Bottom;

	public GameObject m_LeftAlert;
	public GameObject m_RightAlert;
	public GameObject m_TopAlert;
	public GameObject m_BottomAlert;

	/// <summary>
	/// False once the health is used up; retry and continue set it again with a health of 100.
	/// </summary>
	public static bool m_PlayerHealthActive = true;

	private static bool m_Alert = false;

	void Start()
	{
		m_PlayerHealthActive = true;
		m_Alert = false;
		GUIManager.SetHealth(100);
	}

	/// <summary>
	/// True once the player has been hit.
	/// </summary>
	public static bool GetAlert()
	{
		return m_Alert;
	}

	void ApplyDamagePlayer(float a_Damage)
	{
		if(!m_PlayerHealthActive)
		{
			return;
		}
		m_Alert = true;
		int _health = GUIManager.GetHealth() - Mathf.CeilToInt(a_Damage);
		if(_health <= 0)
		{
			_health = 0;
			m_PlayerHealthActive = false;
		}
		GUIManager.SetHealth(_health);
	}
}
