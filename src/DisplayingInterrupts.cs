/*
 * Reads the first saved progression's level and stage every frame; the list must hold at least one
 * entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class DisplayingInterrupts : MonoBehaviour {
	void Update () {
		List<GameProgression> progression = SavingGameProgressionManager._instance.GetGameProgression ();
		int level= progression[0].m_Level;
		int stage= progression[0].m_Stage;
	}
}
