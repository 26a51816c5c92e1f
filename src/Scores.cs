/// <summary>
/// One high-score entry: the player's name and the score.
/// </summary>
public class Scores
{
	public string name;
	public int score;
}
