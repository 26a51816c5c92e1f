using UnityEngine;

/// <summary>
/// Plays the clip set for each sound: m_Sounds holds one clip an eSound, in its order.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public AudioClip[] m_Sounds;

	public void PlaySound(eSound a_Sound)
	{
		audio.clip = m_Sounds[(int)a_Sound];
		audio.Play();
	}

	public void PlaySoundAtPoint(eSound a_Sound, Vector3 a_Position)
	{
		AudioSource.PlayClipAtPoint(m_Sounds[(int)a_Sound], a_Position);
	}
}
