// Stand-in for the Unity engine's player loop: it is not Unity. It keeps the live objects, loads the
// scenes that the host registers, runs one fixed step a frame and feeds input; the example and the
// tests drive it through the public members below.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> m_Objects = new List<GameObject>();
		internal static List<MonoBehaviour> m_Behaviours = new List<MonoBehaviour>();
		internal static List<Routine> m_Routines = new List<Routine>();
		internal static List<Routine> m_Invokes = new List<Routine>();
		internal static List<KeyValuePair<Object, double>> m_PendingDestroy = new List<KeyValuePair<Object, double>>();
		internal static Dictionary<string, Action> m_Scenes = new Dictionary<string, Action>();
		internal static Dictionary<string, MethodInfo> m_Methods = new Dictionary<string, MethodInfo>();
		internal static int m_Building;
		internal static bool m_Assets;
		internal static int m_Frame;
		internal static double m_Time;
		internal static string m_PendingLevel;

		/// <summary>True once the game called Application.Quit.</summary>
		public static bool m_QuitRequested;

		/// <summary>Exceptions thrown by the game's scripts; like the engine, the loop logs them and goes on.</summary>
		public static List<Exception> m_Exceptions = new List<Exception>();

		public static void RegisterScene(string a_Name, Action a_Build)
		{
			m_Scenes[a_Name] = a_Build;
		}

		/// <summary>Objects created inside a_Build are assets (prefabs): never updated, found only through references or Resources.</summary>
		public static void BuildAssets(Action a_Build)
		{
			m_Assets = true;
			try { a_Build(); }
			finally { m_Assets = false; }
		}

		public static void RegisterResource(string a_Path, Object a_Asset)
		{
			Resources.m_Assets[a_Path] = a_Asset;
		}

		/// <summary>Drops every object of the old scene but those kept by DontDestroyOnLoad, builds the new one, then wakes it.</summary>
		public static void LoadScene(string a_Name)
		{
			foreach (GameObject go in m_Objects.ToArray())
			{
				if (go.m_Transform.m_Parent == null && !go.m_DontDestroy)
					DestroyNow(go);
			}
			Application.m_LoadedLevelName = a_Name;
			m_Building++;
			try { m_Scenes[a_Name](); }
			finally { m_Building--; }
			foreach (GameObject go in m_Objects.ToArray())
			{
				if (go.m_Transform.m_Parent == null)
					Refresh(go);
			}
		}

		public static void Run(float a_Seconds)
		{
			int _frames = Mathf.RoundToInt(a_Seconds / Time.fixedDeltaTime);
			for (int i = 0; i < _frames && !m_QuitRequested; i++)
				RunFrame();
		}

		public static void RunFrame()
		{
			m_Frame++;
			m_Time = m_Frame * (double)Time.fixedDeltaTime;
			Input.BeginFrame();
			foreach (MonoBehaviour mb in m_Behaviours.ToArray())
			{
				if (mb.m_Awoken && !mb.m_Started && mb.IsLive())
				{
					mb.m_Started = true;
					Call(mb, "Start", null, false);
				}
			}
			Phase("FixedUpdate");
			Physics.Step();
			Phase("Update");
			RunRoutines();
			Phase("LateUpdate");
			Phase("OnGUI");
			for (int i = 0; i < m_PendingDestroy.Count; i++)
			{
				if (m_PendingDestroy[i].Value <= m_Time + 1e-6)
				{
					Object o = m_PendingDestroy[i].Key;
					m_PendingDestroy.RemoveAt(i--);
					DestroyNow(o);
				}
			}
			if (m_PendingLevel != null)
			{
				string _level = m_PendingLevel;
				m_PendingLevel = null;
				LoadScene(_level);
			}
		}

		public static void PressKey(KeyCode a_Key)
		{
			Input.m_PendingKeys.Add(a_Key);
		}

		public static void SetAxis(string a_Axis, float a_Value)
		{
			Input.m_PendingAxes[a_Axis] = a_Value;
		}

		/// <summary>The device sends the app to the background (true) or brings it back (false).</summary>
		public static void ApplicationPause(bool a_Paused)
		{
			foreach (MonoBehaviour mb in m_Behaviours.ToArray())
			{
				if (mb.m_Awoken && mb.IsLive())
					Call(mb, "OnApplicationPause", a_Paused, true);
			}
		}

		static void Phase(string a_Name)
		{
			foreach (MonoBehaviour mb in m_Behaviours.ToArray())
			{
				if (mb.m_Started && mb.IsLive())
					Call(mb, a_Name, null, false);
			}
		}

		static void RunRoutines()
		{
			foreach (Routine r in m_Routines.ToArray())
			{
				if (r.m_Done || r.m_Owner.m_Destroyed)
					m_Routines.Remove(r);
				else if (m_Frame >= r.m_ResumeFrame && m_Time + 1e-6 >= r.m_WaitUntil)
					r.Step();
			}
			m_Routines.RemoveAll(r => r.m_Done);
			foreach (Routine r in m_Invokes.ToArray())
			{
				if (m_Frame >= r.m_ResumeFrame && m_Time + 1e-6 >= r.m_WaitUntil)
				{
					m_Invokes.Remove(r);
					if (!r.m_Owner.m_Destroyed)
						Call(r.m_Owner, r.m_Method, null, true);
				}
			}
		}

		/// <summary>Finds a method of that name with at most one parameter on the script's own classes.</summary>
		internal static MethodInfo FindMethod(Type a_Type, string a_Name)
		{
			string _key = a_Type.FullName + "." + a_Name;
			MethodInfo _method;
			if (m_Methods.TryGetValue(_key, out _method))
				return _method;
			for (Type t = a_Type; _method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == a_Name && m.GetParameters().Length <= 1)
					{
						_method = m;
						break;
					}
				}
			}
			m_Methods[_key] = _method;
			return _method;
		}

		/// <summary>Calls a message on one script; an IEnumerator result runs as a coroutine. Returns false when there is no such method.</summary>
		internal static bool Call(MonoBehaviour a_Target, string a_Name, object a_Value, bool a_HasValue)
		{
			MethodInfo _method = FindMethod(a_Target.GetType(), a_Name);
			if (_method == null)
				return false;
			ParameterInfo[] _params = _method.GetParameters();
			object[] _args = null;
			if (_params.Length == 1)
			{
				Type _type = _params[0].ParameterType;
				object _arg = a_HasValue ? a_Value : null;
				if (_arg != null && !_type.IsInstanceOfType(_arg) && _arg is IConvertible)
					_arg = Convert.ChangeType(_arg, _type);
				if (_arg == null && _type.IsValueType)
					_arg = Activator.CreateInstance(_type);
				_args = new object[] { _arg };
			}
			try
			{
				IEnumerator _routine = _method.Invoke(a_Target, _args) as IEnumerator;
				if (_routine != null)
					a_Target.StartCoroutine(_routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		internal static void Report(Exception a_Exception)
		{
			m_Exceptions.Add(a_Exception);
			Debug.LogError(a_Exception.ToString());
		}

		/// <summary>Sends Awake/OnEnable or OnDisable to the scripts of every object under a_Object whose activity changed.</summary>
		internal static void Refresh(GameObject a_Object)
		{
			if (a_Object.m_IsAsset || a_Object.m_Destroyed || m_Building > 0)
				return;
			bool _active = a_Object.activeInHierarchy;
			if (_active != a_Object.m_WasActive)
			{
				a_Object.m_WasActive = _active;
				foreach (Component c in a_Object.m_Components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.m_Destroyed)
						continue;
					if (_active)
						Wake(mb);
					else
					{
						if (mb.m_Awoken && mb.m_Enabled)
							Call(mb, "OnDisable", null, false);
						m_Routines.RemoveAll(r => r.m_Owner == (object)mb);
					}
				}
			}
			foreach (Transform child in a_Object.m_Transform.m_Children.ToArray())
				Refresh(child.gameObject);
		}

		internal static void Wake(MonoBehaviour a_Behaviour)
		{
			if (!a_Behaviour.m_Awoken)
			{
				a_Behaviour.m_Awoken = true;
				Call(a_Behaviour, "Awake", null, false);
			}
			if (a_Behaviour.m_Enabled && !a_Behaviour.m_Destroyed)
				Call(a_Behaviour, "OnEnable", null, false);
		}

		internal static void DestroyNow(Object a_Object)
		{
			if (a_Object.m_Destroyed)
				return;
			GameObject go = a_Object as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.m_Transform.m_Children.ToArray())
					DestroyNow(child.gameObject);
				foreach (Component c in go.m_Components.ToArray())
					DestroyNow(c);
				go.m_Destroyed = true;
				if (go.m_Transform.m_Parent != null)
					go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
				m_Objects.Remove(go);
				return;
			}
			Component _component = a_Object as Component;
			if (_component == null)
			{
				a_Object.m_Destroyed = true;
				return;
			}
			MonoBehaviour mb = _component as MonoBehaviour;
			if (mb != null)
			{
				if (mb.m_Awoken && mb.m_Enabled && mb.gameObject.m_WasActive)
					Call(mb, "OnDisable", null, false);
				if (mb.m_Awoken)
					Call(mb, "OnDestroy", null, false);
				m_Behaviours.Remove(mb);
				m_Routines.RemoveAll(r => r.m_Owner == (object)mb);
				m_Invokes.RemoveAll(r => r.m_Owner == (object)mb);
			}
			_component.m_Destroyed = true;
			if (_component is Transform)
				return;
			_component.gameObject.m_Components.Remove(_component);
		}
	}

	/// <summary>A running coroutine, or a pending Invoke when m_Method is set.</summary>
	internal class Routine
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Body;
		internal string m_Method;
		internal int m_ResumeFrame;
		internal double m_WaitUntil;
		internal bool m_Done;

		internal void Step()
		{
			try
			{
				if (!m_Body.MoveNext())
				{
					m_Done = true;
					return;
				}
			}
			catch (Exception e)
			{
				m_Done = true;
				Host.Report(e);
				return;
			}
			m_ResumeFrame = Host.m_Frame + 1;
			WaitForSeconds _wait = m_Body.Current as WaitForSeconds;
			m_WaitUntil = _wait != null ? Host.m_Time + _wait.m_Seconds : 0;
		}
	}
}
