using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, each time as a new launch of the app: every static of the
/// game, the stand-ins and the example is first set back to the value it had before anything ran.
/// </summary>
static class Launch
{
	static List<KeyValuePair<FieldInfo, object>> m_Initial;

	/// <summary>The prefs file of the last launch, for a test that launches again on it.</summary>
	public static string m_Prefs;

	public static string NewPrefs(params string[] a_Lines)
	{
		string _path = Path.GetTempFileName();
		File.WriteAllLines(_path, a_Lines);
		return _path;
	}

	public static void Fresh(string a_Prefs)
	{
		if(m_Initial == null)
		{
			m_Initial = new List<KeyValuePair<FieldInfo, object>>();
			foreach(Assembly assembly in new Assembly[] { typeof(GameManager).Assembly, typeof(UnityEngine.Object).Assembly, typeof(Scenes).Assembly })
			{
				foreach(Type type in assembly.GetTypes())
				{
					if(type.IsGenericTypeDefinition)
						continue;
					RuntimeHelpers.RunClassConstructor(type.TypeHandle);
					foreach(FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if(!field.IsLiteral && !field.IsInitOnly)
							m_Initial.Add(new KeyValuePair<FieldInfo, object>(field, Copy(field.GetValue(null))));
					}
				}
			}
		}
		foreach(KeyValuePair<FieldInfo, object> pair in m_Initial)
			pair.Key.SetValue(null, Copy(pair.Value));
		Console.SetError(TextWriter.Null);
		m_Prefs = a_Prefs;
		Scenes.Start(a_Prefs);
	}

	static object Copy(object a_Value)
	{
		if(a_Value is Array)
			return ((Array)a_Value).Clone();
		if(a_Value is ICollection && a_Value.GetType().IsGenericType)
			return Activator.CreateInstance(a_Value.GetType(), a_Value);
		return a_Value;
	}

	/// <summary>A launch with those prefs lines, then GameLevel with its objective waited out: the game is on.</summary>
	public static Dictionary<string, string> Play(params string[] a_Prefs)
	{
		Fresh(NewPrefs(a_Prefs));
		return Do("scene GameLevel", "click OnSkipClicked", "run 6", "state");
	}

	/// <summary>Play, then fire for 10 s: the stage is won.</summary>
	public static Dictionary<string, string> Won(params string[] a_Prefs)
	{
		Play(a_Prefs);
		return Do("press FireButton", "run 10", "release FireButton", "state");
	}

	/// <summary>Play, then let the 3:00 clock run out: the stage is lost.</summary>
	public static Dictionary<string, string> Lost(params string[] a_Prefs)
	{
		Play(a_Prefs);
		return Do("run 180", "state");
	}

	/// <summary>Carries out the example's commands and returns the facts the last "state" printed.</summary>
	public static Dictionary<string, string> Do(params string[] a_Commands)
	{
		StringWriter _output = new StringWriter();
		foreach(string command in a_Commands)
			Commands.Execute(command, _output);
		Dictionary<string, string> _facts = new Dictionary<string, string>();
		foreach(string line in _output.ToString().Split('\n'))
		{
			int i = line.IndexOf(": ");
			if(i > 0)
				_facts[line.Substring(0, i)] = line.Substring(i + 2).TrimEnd('\r');
		}
		return _facts;
	}

	/// <summary>Runs frames until a_Done holds, for at most a_Seconds of game time.</summary>
	public static void Until(Func<bool> a_Done, float a_Seconds)
	{
		for(int i = 0; !a_Done() && i < a_Seconds / Time.fixedDeltaTime; i++)
			Host.RunFrame();
		Assert.True(a_Done());
	}

	public static void NoScriptFailed()
	{
		Assert.Empty(Host.m_Exceptions);
	}
}
