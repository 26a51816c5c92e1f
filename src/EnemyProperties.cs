/*
 * Holds enemy stat tables in public arrays, which Unity lets you fill in the Inspector; each Set
 * method copies the entry at the given index into a private current value that the matching Get
 * returns.
 */
using UnityEngine;

public class EnemyProperties : MonoBehaviour {

    public float[] m_Health;
    public float[] m_Damage;
    public float[] m_FireRate;
    public int[] m_StarPoint;

    /// <summary>
    /// Each current value stays 0 until its Set method runs.
    /// </summary>
    private float m_EnemyHealth;
    private float m_EnemyDamage;
    private float m_EnemyFireRate;
    private int m_StarPointsEarned;

    public void SetHealth(int a_IndexHealth)
    {
        // An index outside the array's bounds throws IndexOutOfRangeException, as in every Set
        // method.
        m_EnemyHealth = m_Health[a_IndexHealth];
    }

    public float GetHealth()
    {
        return m_EnemyHealth;
    }

    public void SetDamage(int a_IndexDamage)
    {
        m_EnemyDamage = m_Damage[a_IndexDamage];
    }

    public float GetDamage()
    {
        return m_EnemyDamage;
    }

    public void SetFireRate(int a_IndexFireRate)
    {
        m_EnemyFireRate = m_FireRate[a_IndexFireRate];
    }

    public float GetFireRate()
    {
        return m_EnemyFireRate;
    }
    public void SetStarPoints(int a_IndexStarPointsEarned)
    {
        m_StarPointsEarned = m_StarPoint[a_IndexStarPointsEarned];
    }
    public int GetStarPoints()
    {
        return m_StarPointsEarned;
    }
}
