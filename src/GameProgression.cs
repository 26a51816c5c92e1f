/// <summary>
/// One saved progress record: the level and stage the player is at.
/// </summary>
public class GameProgression
{
	public int m_Level;
	public int m_Stage;
}
