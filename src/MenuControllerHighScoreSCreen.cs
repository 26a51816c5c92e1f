using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The high-score screen of the main menu; highscore holds the list it shows.
/// </summary>
public class MenuControllerHighScoreSCreen : MonoBehaviour
{
	public static List<Scores> highscore = new List<Scores>();
}
