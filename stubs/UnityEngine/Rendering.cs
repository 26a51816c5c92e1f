// Stand-in for Unity's camera, rendering and audio parts (not Unity, and no renderer): the camera does a
// plain perspective projection; materials, GUI textures, particles and audio keep their values only.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// These are fixed and writable here, unlike Unity, where width and height are read-only
		/// and give the real size of the window.
		/// </summary>
		public static int width = 854;
		public static int height = 480;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.camera;
					if (c != null && c.enabled)
						return c;
				}
				return null;
			}
		}

		float TanHalf { get { return (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>0..1 across the view, z the depth in front of the camera.</summary>
		public Vector3 WorldToViewportPoint(Vector3 a_Position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (a_Position - transform.position);
			float _depth = System.Math.Abs(p.z) < 1e-5f ? 1e-5f : p.z;
			return new Vector3(0.5f + p.x / (_depth * TanHalf * Aspect) * 0.5f, 0.5f + p.y / (_depth * TanHalf) * 0.5f, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 a_Position)
		{
			Vector3 v = WorldToViewportPoint(a_Position);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}

		public Ray ScreenPointToRay(Vector3 a_Position)
		{
			Vector3 _local = new Vector3((a_Position.x / Screen.width - 0.5f) * 2f * TanHalf * Aspect, (a_Position.y / Screen.height - 0.5f) * 2f * TanHalf, 1f);
			return new Ray(transform.position, transform.rotation * _local);
		}
	}

	public class Material : Object
	{
		internal Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();

		public Material(string a_Name)
		{
			m_Name = a_Name;
		}

		public void SetColor(string a_Property, Color a_Color)
		{
			m_Colors[a_Property] = a_Color;
		}
	}

	public class Texture2D : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string a_Name, float a_Length)
		{
			m_Name = a_Name;
			length = a_Length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			// isPlaying stays true after the clip's length has passed, unlike Unity, where a clip
			// that does not loop stops and isPlaying turns false.
			isPlaying = clip != null;
		}

		/// <summary>Plays the clip on a new "One shot audio" object that is gone once the clip has played.</summary>
		public static void PlayClipAtPoint(AudioClip a_Clip, Vector3 a_Position)
		{
			GameObject go = new GameObject("One shot audio");
			go.transform.position = a_Position;
			AudioSource _source = go.AddComponent<AudioSource>();
			_source.clip = a_Clip;
			_source.Play();
			Object.Destroy(go, a_Clip.length);
		}
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public class TextAsset : Object
	{
		public string text;
	}
}
