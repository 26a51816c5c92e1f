/*
 * Keeps up to ten name and score pairs in numbered PlayerPrefs slots. Reading stops at the first
 * slot with no HighScore key, and saving rewrites every slot from the merged list, so filled slots
 * stay contiguous.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the best scores, highest first, in PlayerPrefs under HighScoreName0.. and HighScore0..
/// </summary>
public class HighScoreManager : MonoBehaviour
{
	public static HighScoreManager _instance;

	private const int m_NumberOfHighScores = 10;

	void Awake()
	{
		_instance = this;
	}

	public void SaveHighScore(string a_Name, int a_Score)
	{
		List<Scores> _highScores = GetHighScore();
		Scores _new = new Scores();
		_new.name = a_Name;
		_new.score = a_Score;

		// A new score goes below the equal ones already kept.
		int _index = 0;
		// Ties go below: with 500, 300, 300 kept, a new 300 stops at index 3.
		while(_index < _highScores.Count && _highScores[_index].score >= a_Score)
		{
			_index++;
		}
		_highScores.Insert(_index, _new);
		// Only the eleventh entry is dropped, and that can be the new score itself.
		if(_highScores.Count > m_NumberOfHighScores)
		{
			_highScores.RemoveAt(m_NumberOfHighScores);
		}

		for(int i = 0; i < _highScores.Count; i++)
		{
			PlayerPrefs.SetString("HighScoreName" + i, _highScores[i].name);
			PlayerPrefs.SetInt("HighScore" + i, _highScores[i].score);
		}
		PlayerPrefs.Save();
	}

	public List<Scores> GetHighScore()
	{
		List<Scores> _highScores = new List<Scores>();
		for(int i = 0; i < m_NumberOfHighScores && PlayerPrefs.HasKey("HighScore" + i); i++)
		{
			Scores _entry = new Scores();
			_entry.name = PlayerPrefs.GetString("HighScoreName" + i);
			_entry.score = PlayerPrefs.GetInt("HighScore" + i);
			_highScores.Add(_entry);
		}
		return _highScores;
	}
}
