using UnityEngine;
using System.Collections.Generic;

public class DisplayingInterrupts : MonoBehaviour {
	void Update () {
		List<GameProgression> _Test = new List<GameProgression>();
		// Assumes the progression list has at least one entry; an empty list throws at index 0.
		_Test = SavingGameProgressionManager._instance.GetGameProgression ();
		int MyScore= _Test[0].m_Level;
		int MyScore1= _Test[0].m_Stage;
	}
}
