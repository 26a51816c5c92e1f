/*
 * Plays audio clips through one AudioSource on the scene's AudioListener. Both static PlaySound
 * overloads share the cached listener: the first call finds one, or adds one to the main camera or
 * any camera, and later calls reuse it. The instance side only records the selected background
 * sound, which Start sets to the main menu sound.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public BGSOUNDS m_BGSounds;
	public AudioSource[] m_AudioSource;

	public enum BGSOUNDS
	{
		MAINMENUBGSOUND,
		INGAMEBGSOUND
	};

	void Start ()
	{
		Debug.Log("Inside AudioManager");

		m_BGSounds = AudioManager.BGSOUNDS.MAINMENUBGSOUND;
	}

	public void SwitchSound(AudioManager.BGSOUNDS a_BGSounds)
	{
		switch(a_BGSounds)
		{
		case AudioManager.BGSOUNDS.MAINMENUBGSOUND:

			break;

		case AudioManager.BGSOUNDS.INGAMEBGSOUND:
			
			break;
		}
	}

	
	/// <summary>
	/// Static, so it is shared by both overloads and every AudioManager instance.
	/// </summary>
	private static AudioListener mListener;

	static public AudioSource PlaySound( AudioClip clip, float volume, float pitch )
	{
		if (clip != null)
		{
			// Create the listener if one doesn't already exist
			if (mListener == null)
			{
				mListener = FindObjectOfType(typeof(AudioListener)) as AudioListener;

				if (mListener == null)
				{
					Camera cam = Camera.main;
					if (cam == null) cam = FindObjectOfType(typeof(Camera)) as Camera;
					if (cam != null) mListener = cam.gameObject.AddComponent<AudioListener>();
				}
			}

			// If we have a listener, play the sound
			if (mListener != null)
			{
				// Reuses the AudioSource on the listener's object, so a new call replaces whatever
				// clip that source was playing.
				AudioSource source = mListener.audio;
				if (source == null) source = mListener.gameObject.AddComponent<AudioSource>();
				source.clip = clip;
				source.volume = volume;
				source.pitch = pitch;
				// This overload always loops, so the clip keeps playing until the source is
				// stopped or given another clip.
				source.loop = true;

				source.Play();
				return source;

			}
		}
		// Returns null when the clip is null or when neither a listener nor a camera could be
		// found.
		return null;
	}

	/// <summary>
	/// Like the overload above, but keeps the source's own volume, pitch and loop setting.
	/// </summary>
	static public AudioSource PlaySound( AudioClip clip )
	{
		if (clip != null)
		{
			// Create the listener if one doesn't already exist
			if (mListener == null)
			{
				mListener = FindObjectOfType(typeof(AudioListener)) as AudioListener;

				if (mListener == null)
				{
					Camera cam = Camera.main;
					if (cam == null) cam = FindObjectOfType(typeof(Camera)) as Camera;
					if (cam != null) mListener = cam.gameObject.AddComponent<AudioListener>();
				}
			}

			if (mListener != null)
			{
				AudioSource source = mListener.audio;
				if (source == null) source = mListener.gameObject.AddComponent<AudioSource>();
				source.clip = clip;
				source.Play();
				return source;

			}
		}
		return null;
	}
}
