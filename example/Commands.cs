/*
 * Turns one typed line into one input for the running game: the first word picks the command and
 * the trimmed rest is its argument. Most commands pass their input to Host, TouchInput, UIInput or
 * the scene loader and then run a frame, so the game has reacted before the next line is read. A
 * refused command prints one message and runs no frame. Clicks look for buttons only among the
 * panels Scenes records, while press and release search the whole scene by name.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The typed commands of the start. Each input (key, click, press, release, type, mouse, apppause)
/// is handed to the device and then one frame runs, in which the game receives it.
/// </summary>
public static class Commands
{
	/// <summary>Carries out one line; false once the run is to stop.</summary>
	public static bool Execute(string a_Line, TextWriter a_Output)
	{
		// The split makes at most two parts, so "click Yes No" gives the verb click and the
		// argument "Yes No". The remainder is trimmed below because it can start with spaces.
		string[] _words = a_Line.Trim().Split(new char[] { ' ' }, 2, System.StringSplitOptions.RemoveEmptyEntries);
		// A blank line does nothing and keeps the run going.
		if(_words.Length == 0)
		{
			return true;
		}
		string _argument = _words.Length > 1 ? _words[1].Trim() : "";
		string _refused = null;
		switch(_words[0])
		{
		case "scene":
			if(_argument != Strings.LEVEL_NAME_MANAGER && _argument != Strings.LEVEL_NAME_GAME)
			{
				_refused = "no scene named " + _argument;
				break;
			}
			Application.LoadLevel(_argument);
			Host.RunFrame();
			Host.RunFrame();
			break;
		case "run":
			float _seconds;
			// Invariant culture makes "1.5" parse the same under any machine locale.
			if(!float.TryParse(_argument, NumberStyles.Float, CultureInfo.InvariantCulture, out _seconds))
			{
				_refused = "run needs a number of seconds";
				break;
			}
			Host.Run(_seconds);
			break;
		case "key":
			if(_argument != "Escape")
			{
				_refused = "no key named " + _argument;
				break;
			}
			Host.PressKey(KeyCode.Escape);
			Host.RunFrame();
			break;
		case "click":
			GameObject _button = Button(_argument);
			if(_button == null)
			{
				_refused = "no button " + _argument + " is showing";
				break;
			}
			UIInput.m_SoundActive = false;
			TouchInput.Deliver(_button, "OnClick", null);
			Host.RunFrame();
			break;
		case "press":
		case "release":
			// The bool sent with OnPress is true for press and false for release.
			GameObject _pressed = GameObject.Find(_argument);
			if(_pressed == null)
			{
				_refused = "nothing named " + _argument + " is showing";
				break;
			}
			TouchInput.Deliver(_pressed, "OnPress", _words[0] == "press");
			Host.RunFrame();
			break;
		case "type":
			UIInput.m_Name = _argument;
			UIInput.m_SoundActive = true;
			Host.RunFrame();
			break;
		case "mouse":
			// Splitting on single spaces means "mouse 0.5 -1" sets Mouse X to 0.5 and Mouse Y to
			// -1. Two spaces between the numbers make three parts, and the command is refused.
			string[] _axes = _argument.Split(' ');
			float _x, _y;
			if(_axes.Length != 2 || !float.TryParse(_axes[0], NumberStyles.Float, CultureInfo.InvariantCulture, out _x) || !float.TryParse(_axes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out _y))
			{
				_refused = "mouse needs two numbers";
				break;
			}
			Host.SetAxis("Mouse X", _x);
			Host.SetAxis("Mouse Y", _y);
			Host.RunFrame();
			break;
		case "apppause":
			if(_argument != "true" && _argument != "false")
			{
				_refused = "apppause needs true or false";
				break;
			}
			Host.ApplicationPause(_argument == "true");
			Host.RunFrame();
			break;
		case "state":
			State(a_Output);
			break;
		case "quit":
			return false;
		default:
			_refused = "unknown command: " + _words[0];
			break;
		}
		// A refused command prints its reason but still returns true, so the run goes on.
		if(_refused != null)
		{
			a_Output.WriteLine(_refused);
		}
		// The run also stops when the game asked to quit during the frames just run.
		return !Host.m_QuitRequested;
	}

	/// <summary>The showing button of that name: buttons sit on the panels.</summary>
	static GameObject Button(string a_Name)
	{
		// Panels are searched in the order they were built, and null or inactive ones are skipped.
		// The first button whose name matches wins, so a button on a hidden panel can't be
		// clicked.
		foreach(GameObject panel in Scenes.m_Panels)
		{
			if(panel == null || !panel.activeInHierarchy)
			{
				continue;
			}
			foreach(UIButtonMessage button in panel.GetComponentsInChildren<UIButtonMessage>())
			{
				if(button.name == a_Name)
				{
					return button.gameObject;
				}
			}
		}
		return null;
	}

	/// <summary>One "name: value" line a fact.</summary>
	public static void State(TextWriter a_Output)
	{
		a_Output.WriteLine("scene: " + Application.loadedLevelName);
		// Two decimals in invariant culture, so 3.14159 prints as 3.14.
		a_Output.WriteLine("time: " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
		a_Output.WriteLine("level: " + GUIManager.GetLevel());
		a_Output.WriteLine("stage: " + GUIManager.GetStage());
		a_Output.WriteLine("wave: " + GUIManager.GetWave());
		a_Output.WriteLine("score: " + GUIManager.GetScore());
		a_Output.WriteLine("health: " + GUIManager.GetHealth());
		a_Output.WriteLine("game state: " + GamePlayManager.m_GameStates);
		a_Output.WriteLine("paused: " + Pause.GetPause().ToString().ToLower());
		List<string> _panels = new List<string>();
		foreach(GameObject panel in Scenes.m_Panels)
		{
			if(panel != null && panel.activeInHierarchy)
			{
				_panels.Add(panel.name);
			}
		}
		a_Output.WriteLine("panels: " + string.Join(", ", _panels));
		// The clock is empty when no object tagged Time is found.
		GameObject _clock = GameObject.FindGameObjectWithTag("Time");
		a_Output.WriteLine("clock: " + (_clock == null ? "" : _clock.GetComponent<UILabel>().text));
		a_Output.WriteLine("enemies spawned: " + EnemyManager.GetNumberOfEnemies());
		a_Output.WriteLine("enemies destroyed: " + EnemyManager.m_EnemiesDestroyed);
		a_Output.WriteLine("saved progress: level " + PlayerPrefs.GetInt("LevelAt") + ", stage " + PlayerPrefs.GetInt("StageAt") + ", star points " + PlayerPrefs.GetInt("StarPoints"));
		List<string> _scores = new List<string>();
		// This needs HighScoreManager._instance to have been set by an Awake; the entries
		// themselves come from PlayerPrefs.
		foreach(Scores entry in HighScoreManager._instance.GetHighScore())
		{
			_scores.Add(entry.name + " " + entry.score);
		}
		a_Output.WriteLine("high scores: " + string.Join(", ", _scores));
		a_Output.WriteLine("ads: banner " + (Admob.AdvertisementHandler.m_Shown ? "shown" : "hidden") + ", leaderboard icon " + (PlayPhone.MultiNet.MNDirectButton.m_Shown ? "shown" : "hidden"));
		a_Output.WriteLine("leaderboard scores: " + string.Join(", ", PlayPhone.MultiNet.MNDirect.m_PostedScores));
		a_Output.WriteLine("analytics: " + (FlurryAndroid.m_SessionStarted ? "session started" : "no session") + ", last event " + FlurryAndroid.m_LastEvent);
	}
}
