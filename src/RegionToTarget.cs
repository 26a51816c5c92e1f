using UnityEngine;

/// <summary>
/// A box of m_Size around this object; the enemies fly towards random points inside it.
/// </summary>
public class RegionToTarget : MonoBehaviour
{
	public Vector3 m_Size = new Vector3(10f, 10f, 10f);

	public Vector3 RandomTargetRangeRegion()
	{
		return transform.position + new Vector3(Random.Range(-m_Size.x, m_Size.x), Random.Range(-m_Size.y, m_Size.y), Random.Range(-m_Size.z, m_Size.z)) * 0.5f;
	}
}
