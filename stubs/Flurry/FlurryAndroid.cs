// Stand-in for the Flurry analytics plug-in (not Flurry): it sends nothing and records the session and
// the last event it was told, so that a run can show them.
using System.Collections.Generic;

public class FlurryAndroid
{
	public static bool m_SessionStarted;
	public static string m_LastEvent = "";

	public static void onStartSession(string a_ApiKey, bool a_CaptureUncaughtExceptions, bool a_UseHttps)
	{
		m_SessionStarted = true;
	}

	public static void logEvent(string a_Event)
	{
		m_LastEvent = a_Event;
	}

	public static void logEvent(string a_Event, Dictionary<string, string> a_Parameters)
	{
		m_LastEvent = a_Event;
		foreach (KeyValuePair<string, string> pair in a_Parameters)
			m_LastEvent += " " + pair.Key + "=" + pair.Value;
	}
}
