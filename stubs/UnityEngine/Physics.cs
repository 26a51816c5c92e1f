// Stand-in for Unity's physics (not Unity, nor any physics engine): every collider is a sphere, each
// fixed step moves the rigidbodies by their velocity and sends OnCollisionEnter to both sides of a pair
// that begins to touch; raycasts and overlap tests use the same spheres and honour the layer mask.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool freezeRotation;

		public void AddExplosionForce(float a_Force, Vector3 a_Position, float a_Radius, float a_Upwards)
		{
			Vector3 _away = transform.position - (a_Position - Vector3.up * a_Upwards);
			float _distance = _away.magnitude;
			if (a_Radius > 0f && _distance > a_Radius)
				return;
			float _falloff = a_Radius > 0f ? 1f - _distance / a_Radius : 1f;
			// Mass plays no part here, so every body gets the same change in velocity from the
			// same explosion, unlike Unity, where a heavier rigidbody gains less speed.
			velocity = velocity + _away.normalized * (a_Force * _falloff * Time.fixedDeltaTime);
		}
	}

	public class Collider : Component
	{
		bool m_ColliderEnabled = true;

		public bool enabled
		{
			get { return m_ColliderEnabled; }
			set { m_ColliderEnabled = value; }
		}

		internal virtual float Radius { get { return 0.5f; } }
		internal Vector3 Center { get { return transform.position; } }

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.GetComponent<Rigidbody>();
					if (rb != null)
						return rb;
				}
				return null;
			}
		}

		/// <summary>The point of the sphere's bounding box closest to a_Position.</summary>
		public Vector3 ClosestPointOnBounds(Vector3 a_Position)
		{
			Vector3 c = Center;
			float r = Radius;
			return new Vector3(Mathf.Clamp(a_Position.x, c.x - r, c.x + r), Mathf.Clamp(a_Position.y, c.y - r, c.y + r), Mathf.Clamp(a_Position.z, c.z - r, c.z + r));
		}

		internal bool IsLive()
		{
			return !m_Destroyed && m_ColliderEnabled && gameObject.m_WasActive;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override float Radius { get { return radius; } }
	}

	/// <summary>Stands as the sphere around the box: half its largest side.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);

		internal override float Radius { get { return System.Math.Max(size.x, System.Math.Max(size.y, size.z)) * 0.5f; } }
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;

		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public static class Physics
	{
		static HashSet<long> m_Touching = new HashSet<long>();
		static HashSet<int> m_IgnoredLayers = new HashSet<int>();

		/// <summary>The project's layer collision matrix: pairs of layers whose colliders never touch.</summary>
		public static void IgnoreLayerCollision(int a_Layer1, int a_Layer2, bool a_Ignore)
		{
			int _key = System.Math.Min(a_Layer1, a_Layer2) * 32 + System.Math.Max(a_Layer1, a_Layer2);
			if (a_Ignore)
				m_IgnoredLayers.Add(_key);
			else
				m_IgnoredLayers.Remove(_key);
		}

		static bool Ignored(int a_Layer1, int a_Layer2)
		{
			return m_IgnoredLayers.Contains(System.Math.Min(a_Layer1, a_Layer2) * 32 + System.Math.Max(a_Layer1, a_Layer2));
		}

		static List<Collider> LiveColliders()
		{
			List<Collider> _colliders = new List<Collider>();
			foreach (GameObject go in Host.m_Objects)
			{
				if (!go.m_WasActive)
					continue;
				foreach (Component c in go.m_Components)
				{
					Collider _collider = c as Collider;
					if (_collider != null && _collider.IsLive())
						_colliders.Add(_collider);
				}
			}
			return _colliders;
		}

		internal static void Step()
		{
			foreach (GameObject go in Host.m_Objects.ToArray())
			{
				Rigidbody rb = go.m_WasActive ? go.GetComponent<Rigidbody>() : null;
				if (rb != null)
					go.transform.position = go.transform.position + rb.velocity * Time.fixedDeltaTime;
			}
			List<Collider> _colliders = LiveColliders();
			HashSet<long> _touching = new HashSet<long>();
			List<Collider[]> _begun = new List<Collider[]>();
			for (int i = 0; i < _colliders.Count; i++)
			{
				for (int j = i + 1; j < _colliders.Count; j++)
				{
					Collider a = _colliders[i], b = _colliders[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if (ra == null && rb == null)
						continue;
					if (ReferenceEquals(ra, rb) || Ignored(a.gameObject.layer, b.gameObject.layer))
						continue;
					if (Vector3.Distance(a.Center, b.Center) > a.Radius + b.Radius)
						continue;
					long _key = (long)System.Math.Min(a.m_Id, b.m_Id) << 32 | (uint)System.Math.Max(a.m_Id, b.m_Id);
					_touching.Add(_key);
					if (!m_Touching.Contains(_key))
						_begun.Add(new Collider[] { a, b });
				}
			}
			m_Touching = _touching;
			foreach (Collider[] pair in _begun)
			{
				Hit(pair[0], pair[1]);
				Hit(pair[1], pair[0]);
			}
		}

		/// <summary>Tells a_Self that it touched a_Other: the contact lies on a_Other's surface, its normal points at a_Self.</summary>
		static void Hit(Collider a_Self, Collider a_Other)
		{
			if (!a_Self.IsLive() || !a_Other.IsLive())
				return;
			Vector3 _normal = (a_Self.Center - a_Other.Center).normalized;
			Collision _collision = new Collision();
			_collision.collider = a_Other;
			_collision.contacts = new ContactPoint[] { new ContactPoint { point = a_Other.Center + _normal * a_Other.Radius, normal = _normal } };
			a_Self.gameObject.SendMessage("OnCollisionEnter", _collision, SendMessageOptions.DontRequireReceiver);
			Rigidbody _body = a_Self.attachedRigidbody;
			if (_body != null && _body.gameObject != a_Self.gameObject)
				_body.gameObject.SendMessage("OnCollisionEnter", _collision, SendMessageOptions.DontRequireReceiver);
		}

		public static bool Raycast(Ray a_Ray, out RaycastHit a_Hit, float a_Distance, int a_LayerMask)
		{
			return Raycast(a_Ray.origin, a_Ray.direction, out a_Hit, a_Distance, a_LayerMask);
		}

		/// <summary>The nearest sphere ahead of the origin; spheres that hold the origin are not hit.</summary>
		public static bool Raycast(Vector3 a_Origin, Vector3 a_Direction, out RaycastHit a_Hit, float a_Distance, int a_LayerMask)
		{
			a_Hit = new RaycastHit();
			Vector3 d = a_Direction.normalized;
			bool _found = false;
			foreach (Collider c in LiveColliders())
			{
				if (((1 << c.gameObject.layer) & a_LayerMask) == 0)
					continue;
				Vector3 oc = a_Origin - c.Center;
				float _b = Vector3.Dot(oc, d);
				float _c = Vector3.Dot(oc, oc) - c.Radius * c.Radius;
				float _disc = _b * _b - _c;
				if (_c <= 0f || _disc < 0f)
					continue;
				float t = -_b - (float)System.Math.Sqrt(_disc);
				if (t < 0f || t > a_Distance || (_found && t >= a_Hit.distance))
					continue;
				_found = true;
				a_Hit.collider = c;
				a_Hit.distance = t;
				a_Hit.point = a_Origin + d * t;
				a_Hit.normal = (a_Hit.point - c.Center).normalized;
			}
			return _found;
		}

		public static Collider[] OverlapSphere(Vector3 a_Position, float a_Radius)
		{
			return LiveColliders().FindAll(c => Vector3.Distance(c.Center, a_Position) <= a_Radius + c.Radius).ToArray();
		}
	}
}
