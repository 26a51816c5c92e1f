using UnityEngine;

/// <summary>
/// Holds the in-game level, stage, wave, score and health for every script that reads or writes
/// them. The score is the player's star points.
/// </summary>
public class GUIManager : MonoBehaviour
{
	private static int m_Level;
	private static int m_Stage;
	private static int m_Wave;
	private static int m_Score;
	private static int m_Health;

	public static bool m_HighScoreGuiEnabled = false;

	public static void SetLevel(int a_Level)
	{
		m_Level = a_Level;
	}

	public static int GetLevel()
	{
		return m_Level;
	}

	public static void SetStage(int a_Stage)
	{
		m_Stage = a_Stage;
	}

	public static int GetStage()
	{
		return m_Stage;
	}

	public static void SetWave(int a_Wave)
	{
		m_Wave = a_Wave;
	}

	public static int GetWave()
	{
		return m_Wave;
	}

	public static void SetScore(int a_Score)
	{
		m_Score = a_Score;
	}

	public static int GetScore()
	{
		return m_Score;
	}

	public static void SetHealth(int a_Health)
	{
		m_Health = a_Health;
	}

	public static int GetHealth()
	{
		return m_Health;
	}
}
