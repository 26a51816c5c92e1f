/*
 * Swaps the renderer's material each LateUpdate between two loaded from Resources, following the
 * lock flag stored by SetLocked, which EnemyFormation's OnGUI sets on its HUD.
 */
using UnityEngine;

public class EnemyHud : MonoBehaviour {

	public bool m_Active = false ;
	Material m_ActiveMaterial ;
	Material m_InActiveMaterial ;
	int m_rotationSpeed ;

	void Start()
	{
		m_Active = false;
		m_ActiveMaterial = Resources.Load("EnemyHud/EnemyHudActive") as Material;
		m_InActiveMaterial = Resources.Load("EnemyHud/EnemyHudInActive") as Material  ;
		m_rotationSpeed = 950;
	}
	void LateUpdate () {

		if(GetLocked())
		{
			renderer.material = m_ActiveMaterial;
		}else{
			renderer.material = m_InActiveMaterial;
		}
	
	}
	
	public void SetLocked(bool a_Active)
	{
		m_Active = a_Active ;
	}
	
	private bool GetLocked()
	{
		return m_Active ;
	}
}
