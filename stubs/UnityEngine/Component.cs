// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour (not Unity): shortcuts to the
// owner's parts, messages, coroutines and Invoke.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject == null ? null : m_GameObject.m_Transform; } }

		public override string name
		{
			get { return m_GameObject == null ? "" : m_GameObject.name; }
			set { m_GameObject.name = value; }
		}

		public string tag
		{
			get { return m_GameObject.tag; }
			set { m_GameObject.tag = value; }
		}

		public T GetComponent<T>() where T : Component { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(Type a_Type) { return m_GameObject.GetComponent(a_Type); }
		public T GetComponentInChildren<T>() where T : Component { return m_GameObject.GetComponentInChildren<T>(); }
		public Component GetComponentInChildren(Type a_Type) { return m_GameObject.GetComponentInChildren(a_Type); }

		public void SendMessage(string a_Name) { m_GameObject.SendMessage(a_Name); }
		public void SendMessage(string a_Name, object a_Value) { m_GameObject.SendMessage(a_Name, a_Value); }
		public void SendMessage(string a_Name, SendMessageOptions a_Options) { m_GameObject.SendMessage(a_Name, a_Options); }
		public void SendMessage(string a_Name, object a_Value, SendMessageOptions a_Options) { m_GameObject.SendMessage(a_Name, a_Value, a_Options); }
		public void SendMessageUpwards(string a_Name, object a_Value, SendMessageOptions a_Options) { m_GameObject.SendMessageUpwards(a_Name, a_Value, a_Options); }
		public void BroadcastMessage(string a_Name) { m_GameObject.BroadcastMessage(a_Name); }

		public Camera camera { get { return m_GameObject.camera; } }
		public Renderer renderer { get { return m_GameObject.renderer; } }
		public Rigidbody rigidbody { get { return m_GameObject.rigidbody; } }
		public Collider collider { get { return m_GameObject.collider; } }
		public AudioSource audio { get { return m_GameObject.audio; } }
		public GUITexture guiTexture { get { return m_GameObject.guiTexture; } }
		public GUIText guiText { get { return m_GameObject.guiText; } }
		public ParticleEmitter particleEmitter { get { return m_GameObject.particleEmitter; } }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.m_Awoken && m_GameObject.m_WasActive)
					Host.Call(mb, value ? "OnEnable" : "OnDisable", null, false);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken;
		internal bool m_Started;

		internal bool IsLive()
		{
			return !m_Destroyed && m_Enabled && m_GameObject.m_WasActive;
		}

		public Coroutine StartCoroutine(IEnumerator a_Routine)
		{
			Routine r = new Routine();
			r.m_Owner = this;
			r.m_Body = a_Routine;
			r.Step();
			if (!r.m_Done)
				Host.m_Routines.Add(r);
			// Returns a new empty Coroutine with no link to the routine just started. In Unity,
			// yielding the returned Coroutine from another coroutine waits until this one ends.
			return new Coroutine();
		}

		public void Invoke(string a_Method, float a_Delay)
		{
			Routine r = new Routine();
			r.m_Owner = this;
			r.m_Method = a_Method;
			r.m_ResumeFrame = Host.m_Frame + 1;
			r.m_WaitUntil = Host.m_Time + a_Delay;
			Host.m_Invokes.Add(r);
		}
	}
}
