using UnityEngine;

/// <summary>
/// Reads the bad-word list shipped in Resources/BadWords.txt at start. Each line is "index,word", so
/// dataPairs[i][1] is the word of line i.
/// </summary>
public class ReadBadWords : MonoBehaviour
{
	public string[][] dataPairs = new string[0][];

	void Start()
	{
		TextAsset _badWords = Resources.Load("BadWords") as TextAsset;
		string[] _lines = _badWords.text.Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
		dataPairs = new string[_lines.Length][];
		for(int i = 0; i < _lines.Length; i++)
		{
			dataPairs[i] = _lines[i].Trim().Split(',');
		}
	}
}
