/*
 * Stores progress, settings and upgrade values under separate PlayerPrefs keys and flushes them
 * with Save, but reads back only the level and stage. Callers reach it through the static
 * _instance, which holds the last instance whose Awake ran.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Writes the progress, settings and upgrade values to the PlayerPrefs keys GameManager.Awake reads
/// back on the next launch.
/// </summary>
public class SavingGameProgressionManager : MonoBehaviour
{
	public static SavingGameProgressionManager _instance;

	void Awake()
	{
		_instance = this;
	}

	public void SaveGameProgression(int a_Level, int a_Stage, int a_SoundEnabled, float a_Sensitivity, int a_Score,
		int a_PrimaryDamage, int a_PrimarySpeed, float a_PrimaryCoolDown,
		int a_SecondaryDamage, int a_SecondarySpeed, float a_SecondaryCoolDown, float a_ShieldCoolDown)
	{
		PlayerPrefs.SetInt("LevelAt", a_Level);
		PlayerPrefs.SetInt("StageAt", a_Stage);
		PlayerPrefs.SetInt("SoundEnabled", a_SoundEnabled);
		PlayerPrefs.SetFloat("Sensitivity", a_Sensitivity);
		// The score argument is stored under StarPoints, the key the state report prints as star
		// points.
		PlayerPrefs.SetInt("StarPoints", a_Score);
		PlayerPrefs.SetInt("PrimaryWeaponDamage", a_PrimaryDamage);
		PlayerPrefs.SetInt("PrimaryWeaponSpeed", a_PrimarySpeed);
		PlayerPrefs.SetFloat("PrimaryWeaponCoolDownTime", a_PrimaryCoolDown);
		PlayerPrefs.SetInt("SecondaryWeaponDamage", a_SecondaryDamage);
		PlayerPrefs.SetInt("SecondaryWeaponSpeed", a_SecondarySpeed);
		PlayerPrefs.SetFloat("SecondaryWeaponCoolDown", a_SecondaryCoolDown);
		PlayerPrefs.SetFloat("ShieldWeaponCoolDown", a_ShieldCoolDown);
		PlayerPrefs.Save();
	}

	public List<GameProgression> GetGameProgression()
	{
		List<GameProgression> _progression = new List<GameProgression>();
		GameProgression _saved = new GameProgression();
		// GetInt gives 0 for a key never saved, so a first launch reads level 0 and stage 0. The
		// list always holds exactly one entry.
		_saved.m_Level = PlayerPrefs.GetInt("LevelAt");
		_saved.m_Stage = PlayerPrefs.GetInt("StageAt");
		_progression.Add(_saved);
		return _progression;
	}
}
