/// <summary>
/// The game's pause flag. It only records the state; time and physics go on.
/// </summary>
public class Pause
{
	public static bool m_IsPaused = false;

	public static bool GetPause()
	{
		return m_IsPaused;
	}

	public static void SetPause(bool a_IsPaused)
	{
		m_IsPaused = a_IsPaused;
	}
}
