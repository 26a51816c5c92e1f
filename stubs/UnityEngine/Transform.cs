// Stand-in for UnityEngine.Transform (not Unity): position and rotation, local and world, and the
// parent-child hierarchy. Scale is not modelled.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		internal Vector3 m_LocalPosition;
		internal Quaternion m_LocalRotation = Quaternion.identity;
		internal Transform m_Parent;
		internal List<Transform> m_Children = new List<Transform>();

		internal Transform()
		{
		}

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = value; }
		}

		public Vector3 position
		{
			// Only parent position and rotation compose here: a child at local (1,0,0) under a
			// parent scaled by 2 sits 1 unit from it, where Unity places it 2 units away.
			get { return m_Parent == null ? m_LocalPosition : m_Parent.position + m_Parent.rotation * m_LocalPosition; }
			set { m_LocalPosition = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return m_LocalRotation.eulerAngles; }
			set { m_LocalRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		/// <summary>Keeps the world pose, as the engine does when a parent is assigned.</summary>
		public Transform parent
		{
			get { return m_Parent; }
			set
			{
				if (ReferenceEquals(value, m_Parent))
					return;
				Vector3 _position = position;
				Quaternion _rotation = rotation;
				if (m_Parent != null)
					m_Parent.m_Children.Remove(this);
				m_Parent = value;
				if (value != null)
					value.m_Children.Add(this);
				position = _position;
				rotation = _rotation;
				Host.Refresh(m_GameObject);
			}
		}

		public int GetChildCount()
		{
			return m_Children.Count;
		}

		public void DetachChildren()
		{
			foreach (Transform child in m_Children.ToArray())
				child.parent = null;
		}

		public Vector3 TransformDirection(Vector3 a_Direction)
		{
			return rotation * a_Direction;
		}
	}
}
