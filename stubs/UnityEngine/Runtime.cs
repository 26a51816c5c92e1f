// Stand-in for Unity's runtime services (not Unity): game time, input fed by the host, the
// application, PlayerPrefs kept in a plain file, Resources, Debug, coroutine yields and attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Host.m_Time; } }
		/// <summary>
		/// Always one 0.02 s step, so every frame advances the same amount; in Unity deltaTime is
		/// the measured length of the last frame and varies.
		/// </summary>
		public static float deltaTime { get { return fixedDeltaTime; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		internal static HashSet<KeyCode> m_PendingKeys = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> m_Keys = new HashSet<KeyCode>();
		internal static Dictionary<string, float> m_PendingAxes = new Dictionary<string, float>();
		internal static Dictionary<string, float> m_Axes = new Dictionary<string, float>();

		internal static void BeginFrame()
		{
			m_Keys = m_PendingKeys;
			m_PendingKeys = new HashSet<KeyCode>();
			m_Axes = m_PendingAxes;
			m_PendingAxes = new Dictionary<string, float>();
		}

		public static bool GetKeyDown(KeyCode a_Key)
		{
			return m_Keys.Contains(a_Key);
		}

		public static float GetAxis(string a_Axis)
		{
			float v;
			return m_Axes.TryGetValue(a_Axis, out v) ? v : 0f;
		}
	}

	public enum RuntimePlatform
	{
		WindowsEditor,
		Android
	}

	public static class Application
	{
		internal static string m_LoadedLevelName = "";

		/// <summary>
		/// Fixed to Android on every host, whereas Unity reports the platform actually running, so
		/// code that branches on it always takes the Android path here.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string loadedLevelName { get { return m_LoadedLevelName; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string a_Name)
		{
			Host.m_PendingLevel = a_Name;
		}

		public static void Quit()
		{
			Host.m_QuitRequested = true;
		}
	}

	/// <summary>Kept in a plain file of key=value lines; every change is written at once.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> m_Values = new Dictionary<string, string>();
		static string m_Path;

		/// <summary>Host API: the file the preferences live in; what it holds is read now.</summary>
		public static void SetFilePath(string a_Path)
		{
			m_Path = a_Path;
			m_Values.Clear();
			if (!File.Exists(a_Path))
				return;
			foreach (string line in File.ReadAllLines(a_Path))
			{
				int i = line.IndexOf('=');
				if (i > 0)
					m_Values[line.Substring(0, i)] = line.Substring(i + 1);
			}
		}

		public static bool HasKey(string a_Key)
		{
			return m_Values.ContainsKey(a_Key);
		}

		public static int GetInt(string a_Key)
		{
			int v;
			return HasKey(a_Key) && int.TryParse(m_Values[a_Key], NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
		}

		public static float GetFloat(string a_Key)
		{
			float v;
			return HasKey(a_Key) && float.TryParse(m_Values[a_Key], NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f;
		}

		public static string GetString(string a_Key)
		{
			return HasKey(a_Key) ? m_Values[a_Key] : "";
		}

		public static void SetInt(string a_Key, int a_Value)
		{
			SetString(a_Key, a_Value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string a_Key, float a_Value)
		{
			SetString(a_Key, a_Value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void SetString(string a_Key, string a_Value)
		{
			m_Values[a_Key] = a_Value;
			Save();
		}

		public static void Save()
		{
			if (m_Path == null)
				return;
			List<string> _lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in m_Values)
				_lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(m_Path, _lines);
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();

		/// <summary>A registered asset, or the text file of that name under the game's Resources folder.</summary>
		public static Object Load(string a_Path)
		{
			Object _asset;
			if (m_Assets.TryGetValue(a_Path, out _asset))
				return _asset;
			string _file = Path.Combine(AppContext.BaseDirectory, "Resources", a_Path + ".txt");
			if (!File.Exists(_file))
				return null;
			TextAsset _text = new TextAsset();
			_text.name = a_Path;
			_text.text = File.ReadAllText(_file);
			return _text;
		}

		/// <summary>
		/// Does nothing in this stub; Unity unloads unreferenced assets and returns an
		/// AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object a_Message)
		{
			Console.Error.WriteLine(a_Message);
		}

		public static void LogError(object a_Message)
		{
			Console.Error.WriteLine("Error: " + a_Message);
		}

		/// <summary>
		/// DrawLine and DrawRay draw nothing here; in Unity they show lines in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 a_Start, Vector3 a_End, Color a_Color)
		{
		}

		public static void DrawRay(Vector3 a_Start, Vector3 a_Direction, Color a_Color)
		{
		}
	}

	public class WaitForSeconds
	{
		internal float m_Seconds;

		public WaitForSeconds(float a_Seconds)
		{
			m_Seconds = a_Seconds;
		}
	}

	public class Coroutine
	{
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type a_Type)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string a_Menu)
		{
		}
	}
}
