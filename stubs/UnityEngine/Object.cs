// Stand-in for UnityEngine.Object (not Unity): a destroyed object equals null, Instantiate clones a
// hierarchy with its scripts' public fields and points references inside it at the clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int m_NextId;
		internal int m_Id = ++m_NextId;
		internal bool m_Destroyed;
		internal string m_Name = "";

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		static bool IsNull(Object a_Object)
		{
			return ReferenceEquals(a_Object, null) || a_Object.m_Destroyed;
		}

		public static bool operator ==(Object a_Left, Object a_Right)
		{
			if (IsNull(a_Left) || IsNull(a_Right))
				return IsNull(a_Left) && IsNull(a_Right);
			return ReferenceEquals(a_Left, a_Right);
		}

		public static bool operator !=(Object a_Left, Object a_Right)
		{
			return !(a_Left == a_Right);
		}

		public static implicit operator bool(Object a_Object)
		{
			return !IsNull(a_Object);
		}

		/// <summary>
		/// Equals compares references only, so a destroyed object never equals null through Equals
		/// here, unlike Unity, where Equals agrees with ==.
		/// </summary>
		public override bool Equals(object a_Other)
		{
			return ReferenceEquals(this, a_Other);
		}

		public override int GetHashCode()
		{
			return m_Id;
		}

		public override string ToString()
		{
			return m_Destroyed ? "null" : name + " (" + GetType().FullName + ")";
		}

		public static void Destroy(Object a_Object)
		{
			Destroy(a_Object, 0f);
		}

		public static void Destroy(Object a_Object, float a_Delay)
		{
			if (!IsNull(a_Object))
				Host.m_PendingDestroy.Add(new KeyValuePair<Object, double>(a_Object, Host.m_Time + a_Delay));
		}

		public static void DontDestroyOnLoad(Object a_Object)
		{
			GameObject go = a_Object as GameObject ?? ((Component)a_Object).gameObject;
			while (go.m_Transform.m_Parent != null)
				go = go.m_Transform.m_Parent.gameObject;
			go.m_DontDestroy = true;
		}

		public static Object FindObjectOfType(Type a_Type)
		{
			foreach (GameObject go in Host.m_Objects)
			{
				if (!go.m_Destroyed && go.activeInHierarchy)
				{
					Component c = go.GetComponent(a_Type);
					if (c != null)
						return c;
				}
			}
			return null;
		}

		public static Object Instantiate(Object a_Original)
		{
			GameObject _source = a_Original as GameObject ?? ((Component)a_Original).gameObject;
			return Clone(a_Original, _source.transform.position, _source.transform.rotation);
		}

		public static Object Instantiate(Object a_Original, Vector3 a_Position, Quaternion a_Rotation)
		{
			return Clone(a_Original, a_Position, a_Rotation);
		}

		static Object Clone(Object a_Original, Vector3 a_Position, Quaternion a_Rotation)
		{
			GameObject _source = a_Original as GameObject ?? ((Component)a_Original).gameObject;
			Dictionary<Object, Object> _map = new Dictionary<Object, Object>();
			bool _assets = Host.m_Assets;
			Host.m_Assets = false;
			Host.m_Building++;
			GameObject _root;
			try
			{
				_root = CloneTree(_source, null, _map);
				foreach (KeyValuePair<Object, Object> pair in _map)
				{
					if (pair.Key is Component && !(pair.Key is Transform))
						CopyFields(pair.Key, pair.Value, _map);
				}
				_root.name = _source.name + "(Clone)";
				_root.transform.position = a_Position;
				_root.transform.rotation = a_Rotation;
			}
			finally
			{
				Host.m_Building--;
				Host.m_Assets = _assets;
			}
			Host.Refresh(_root);
			return a_Original is GameObject ? _root : _map[a_Original];
		}

		static GameObject CloneTree(GameObject a_Source, Transform a_Parent, Dictionary<Object, Object> a_Map)
		{
			GameObject go = new GameObject(a_Source.name);
			go.tag = a_Source.tag;
			go.layer = a_Source.layer;
			go.m_ActiveSelf = a_Source.m_ActiveSelf;
			go.m_Transform.m_LocalPosition = a_Source.m_Transform.m_LocalPosition;
			go.m_Transform.m_LocalRotation = a_Source.m_Transform.m_LocalRotation;
			a_Map[a_Source] = go;
			a_Map[a_Source.m_Transform] = go.m_Transform;
			foreach (Component c in a_Source.m_Components)
			{
				if (!(c is Transform))
					a_Map[c] = go.AddComponent(c.GetType());
			}
			if (a_Parent != null)
			{
				go.m_Transform.m_Parent = a_Parent;
				a_Parent.m_Children.Add(go.m_Transform);
			}
			foreach (Transform child in a_Source.m_Transform.m_Children)
				CloneTree(child.gameObject, go.m_Transform, a_Map);
			return go;
		}

		/// <summary>Copies what the engine would serialize: public fields of scripts, every field of the engine's own components.</summary>
		static void CopyFields(Object a_Source, Object a_Clone, Dictionary<Object, Object> a_Map)
		{
			for (Type t = a_Source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				bool _engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only public script fields are copied. A private field marked SerializeField
					// keeps its default in the clone, and a public field marked NonSerialized is
					// still copied, unlike Unity, which does the opposite for both.
					if (_engine || f.IsPublic)
						f.SetValue(a_Clone, Remap(f.GetValue(a_Source), a_Map));
				}
			}
			Behaviour _behaviour = a_Source as Behaviour;
			if (_behaviour != null)
				((Behaviour)a_Clone).m_Enabled = _behaviour.m_Enabled;
		}

		static object Remap(object a_Value, Dictionary<Object, Object> a_Map)
		{
			Object _object = a_Value as Object;
			if (!ReferenceEquals(_object, null))
			{
				Object _mapped;
				return a_Map.TryGetValue(_object, out _mapped) ? _mapped : _object;
			}
			Array _array = a_Value as Array;
			if (_array != null)
			{
				Array _copy = (Array)_array.Clone();
				for (int i = 0; i < _copy.Length; i++)
					_copy.SetValue(Remap(_array.GetValue(i), a_Map), i);
				return _copy;
			}
			if (a_Value is IList && a_Value.GetType().IsGenericType)
			{
				IList _list = (IList)Activator.CreateInstance(a_Value.GetType());
				foreach (object item in (IList)a_Value)
					_list.Add(Remap(item, a_Map));
				return _list;
			}
			return a_Value;
		}
	}
}
