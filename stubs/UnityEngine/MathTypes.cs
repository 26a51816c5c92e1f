// Stand-in for Unity's value types and math helpers (not Unity): vectors, quaternions (Euler order
// Z, X, Y as in the engine), colours, rects, rays, layer masks, Mathf and a seeded Random.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float a_X, float a_Y) { x = a_X; y = a_Y; }

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float a_X, float a_Y, float a_Z) { x = a_X; y = a_Y; z = a_Z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1e-5f ? this / m : zero;
			}
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static float Angle(Vector3 a, Vector3 b)
		{
			float d = Mathf.Clamp(Dot(a.normalized, b.normalized), -1f, 1f);
			return (float)Math.Acos(d) * Mathf.Rad2Deg;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return a + (b - a) * t;
		}

		/// <summary>Turns the direction and blends the length, treating both points as vectors from the origin.</summary>
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			float ma = a.magnitude, mb = b.magnitude;
			float _angle = Angle(a, b) * Mathf.Deg2Rad;
			if (ma < 1e-5f || mb < 1e-5f || _angle < 1e-4f || _angle > Mathf.PI - 1e-4f)
				return Lerp(a, b, t);
			Vector3 _direction = (a / ma) * (float)(Math.Sin((1f - t) * _angle) / Math.Sin(_angle)) + (b / mb) * (float)(Math.Sin(t * _angle) / Math.Sin(_angle));
			return _direction * (ma + (mb - ma) * t);
		}

		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float a_X, float a_Y, float a_Z, float a_W) { x = a_X; y = a_Y; z = a_Z; w = a_W; }

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2f;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		public static Quaternion AngleAxis(float a_Angle, Vector3 a_Axis)
		{
			Vector3 n = a_Axis.normalized;
			double h = a_Angle * Mathf.Deg2Rad * 0.5;
			float s = (float)Math.Sin(h);
			return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(h));
		}

		public static Quaternion Euler(float a_X, float a_Y, float a_Z)
		{
			return AngleAxis(a_Y, Vector3.up) * AngleAxis(a_X, new Vector3(1f, 0f, 0f)) * AngleAxis(a_Z, Vector3.forward);
		}

		public Vector3 eulerAngles
		{
			get
			{
				float _sinX = Mathf.Clamp(-2f * (y * z - w * x), -1f, 1f);
				float ax = (float)Math.Asin(_sinX);
				float ay = (float)Math.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
				float az = (float)Math.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
				return new Vector3(Wrap(ax * Mathf.Rad2Deg), Wrap(ay * Mathf.Rad2Deg), Wrap(az * Mathf.Rad2Deg));
			}
		}

		static float Wrap(float a_Angle)
		{
			return a_Angle < 0f ? a_Angle + 360f : a_Angle;
		}

		public static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float _sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0f ? -1f : 1f;
			Quaternion q = new Quaternion(a.x + (b.x * _sign - a.x) * t, a.y + (b.y * _sign - a.y) * t, a.z + (b.z * _sign - a.z) * t, a.w + (b.w * _sign - a.w) * t);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public static Quaternion FromToRotation(Vector3 a_From, Vector3 a_To)
		{
			Vector3 _axis = Vector3.Cross(a_From, a_To);
			float _angle = Vector3.Angle(a_From, a_To);
			if (_axis.magnitude < 1e-5f)
			{
				if (_angle < 90f)
					return identity;
				_axis = Vector3.Cross(a_From, Math.Abs(a_From.x) < 0.9f ? new Vector3(1f, 0f, 0f) : Vector3.up);
			}
			return AngleAxis(_angle, _axis);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float a_R, float a_G, float a_B) : this(a_R, a_G, a_B, 1f) { }
		public Color(float a_R, float a_G, float a_B, float a_A) { r = a_R; g = a_G; b = a_B; a = a_A; }

		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color green { get { return new Color(0f, 1f, 0f); } }
		public static Color yellow { get { return new Color(1f, 0.92f, 0.016f); } }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float a_X, float a_Y, float a_Width, float a_Height) { x = a_X; y = a_Y; width = a_Width; height = a_Height; }

		public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override bool Equals(object o) { return o is Rect && this == (Rect)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ width.GetHashCode() ^ height.GetHashCode(); }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 a_Origin, Vector3 a_Direction) { origin = a_Origin; direction = a_Direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Vector3 normal;
		public float distance;
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask a_Mask) { return a_Mask.value; }
		public static implicit operator LayerMask(int a_Value) { LayerMask m; m.value = a_Value; return m; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;

		public static float Clamp(float v, float min, float max) { return v < min ? min : (v > max ? max : v); }
		public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
		public static int CeilToInt(float v) { return (int)Math.Ceiling(v); }
		public static int RoundToInt(float v) { return (int)Math.Round(v, MidpointRounding.ToEven); }
	}

	/// <summary>Seeded, so that every launch of the stand-in plays the same.</summary>
	public static class Random
	{
		static System.Random m_Random;

		static System.Random Source
		{
			get
			{
				if (m_Random == null)
					m_Random = new System.Random(20130501);
				return m_Random;
			}
		}

		/// <summary>The upper bound is excluded for ints, as in the engine.</summary>
		public static int Range(int a_Min, int a_Max)
		{
			return a_Max <= a_Min ? a_Min : Source.Next(a_Min, a_Max);
		}

		public static float Range(float a_Min, float a_Max)
		{
			// The result never reaches a_Max here, since NextDouble stays below 1, unlike Unity,
			// whose float Range can return either end.
			return a_Min + (float)Source.NextDouble() * (a_Max - a_Min);
		}
	}
}
