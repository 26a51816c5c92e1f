// Stand-in for UnityEngine.GameObject (not Unity): name, tag, layer, activity, components, lookups
// among the active objects and the message calls by name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_ActiveSelf = true;
		internal bool m_WasActive;
		internal bool m_IsAsset;
		internal bool m_DontDestroy;
		string m_Tag = "Untagged";

		/// <summary>
		/// Any int is accepted as the layer here, unlike Unity, which allows only layers 0 to 31.
		/// </summary>
		public int layer;

		public GameObject(string a_Name)
		{
			m_Name = a_Name;
			m_IsAsset = Host.m_Assets;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			if (!m_IsAsset)
			{
				Host.m_Objects.Add(this);
				m_WasActive = Host.m_Building == 0;
			}
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return m_Transform; } }

		public string tag
		{
			get { return m_Tag; }
			// Any string is taken as a tag here, unlike Unity, which throws when the tag is not
			// defined in the project.
			set { m_Tag = value; }
		}

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get { return m_ActiveSelf && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool a_Value)
		{
			m_ActiveSelf = a_Value;
			Host.Refresh(this);
		}

		public void SetActiveRecursively(bool a_Value)
		{
			SetTree(this, a_Value);
			Host.Refresh(this);
		}

		static void SetTree(GameObject a_Object, bool a_Value)
		{
			a_Object.m_ActiveSelf = a_Value;
			foreach (Transform child in a_Object.m_Transform.m_Children)
				SetTree(child.gameObject, a_Value);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type a_Type)
		{
			Component c = (Component)Activator.CreateInstance(a_Type, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !m_IsAsset)
			{
				Host.m_Behaviours.Add(mb);
				if (m_WasActive)
					Host.Wake(mb);
			}
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type a_Type)
		{
			foreach (Component c in m_Components)
			{
				if (a_Type.IsInstanceOfType(c) && !c.m_Destroyed)
					return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return (T)GetComponentInChildren(typeof(T));
		}

		public Component GetComponentInChildren(Type a_Type)
		{
			List<Component> _found = new List<Component>();
			Collect(this, a_Type, false, _found, true);
			return _found.Count > 0 ? _found[0] : null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool a_IncludeInactive) where T : Component
		{
			List<Component> _found = new List<Component>();
			Collect(this, typeof(T), a_IncludeInactive, _found, false);
			return _found.ConvertAll(c => (T)c).ToArray();
		}

		static void Collect(GameObject a_Object, Type a_Type, bool a_IncludeInactive, List<Component> a_Found, bool a_First)
		{
			if (!a_IncludeInactive && !a_Object.activeInHierarchy)
				return;
			foreach (Component c in a_Object.m_Components)
			{
				if (a_Type.IsInstanceOfType(c) && !c.m_Destroyed)
				{
					a_Found.Add(c);
					if (a_First)
						return;
				}
			}
			foreach (Transform child in a_Object.m_Transform.m_Children)
			{
				Collect(child.gameObject, a_Type, a_IncludeInactive, a_Found, a_First);
				if (a_First && a_Found.Count > 0)
					return;
			}
		}

		/// <summary>
		/// The name is matched whole, so a name holding '/' is never read as a path here, unlike
		/// Unity, which follows such a name down the hierarchy.
		/// </summary>
		public static GameObject Find(string a_Name)
		{
			foreach (GameObject go in Host.m_Objects)
			{
				if (go.m_Name == a_Name && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string a_Tag)
		{
			GameObject[] _found = FindGameObjectsWithTag(a_Tag);
			return _found.Length > 0 ? _found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string a_Tag)
		{
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return Host.m_Objects.FindAll(go => go.m_Tag == a_Tag && go.activeInHierarchy).ToArray();
		}

		public void SendMessage(string a_Name)
		{
			SendMessage(a_Name, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string a_Name, object a_Value)
		{
			SendMessage(a_Name, a_Value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string a_Name, SendMessageOptions a_Options)
		{
			Deliver(new GameObject[] { this }, a_Name, null, false, a_Options);
		}

		public void SendMessage(string a_Name, object a_Value, SendMessageOptions a_Options)
		{
			Deliver(new GameObject[] { this }, a_Name, a_Value, true, a_Options);
		}

		public void SendMessageUpwards(string a_Name, object a_Value, SendMessageOptions a_Options)
		{
			List<GameObject> _chain = new List<GameObject>();
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
				_chain.Add(t.gameObject);
			Deliver(_chain, a_Name, a_Value, true, a_Options);
		}

		public void BroadcastMessage(string a_Name)
		{
			List<GameObject> _tree = new List<GameObject>();
			AddTree(this, _tree);
			Deliver(_tree, a_Name, null, false, SendMessageOptions.RequireReceiver);
		}

		static void AddTree(GameObject a_Object, List<GameObject> a_Tree)
		{
			a_Tree.Add(a_Object);
			foreach (Transform child in a_Object.m_Transform.m_Children)
				AddTree(child.gameObject, a_Tree);
		}

		static void Deliver(IEnumerable<GameObject> a_Objects, string a_Name, object a_Value, bool a_HasValue, SendMessageOptions a_Options)
		{
			bool _received = false;
			foreach (GameObject go in a_Objects)
			{
				if (go.m_Destroyed || !go.activeInHierarchy)
					continue;
				foreach (Component c in go.m_Components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && !mb.m_Destroyed && Host.Call(mb, a_Name, a_Value, a_HasValue))
						_received = true;
				}
			}
			if (!_received && a_Options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + a_Name + " has no receiver!");
		}

		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
	}
}
