/*
 * Holds a star-point total in one static field that any code can set and read.
 */
using UnityEngine;
using Prime31;

public class FetchStarPoints : MonoBehaviour {
	public static int _starPoints;
	public static void SetScoreIAB(int a_starPoints) {
		_starPoints = a_starPoints;
	}

	public static int GetScoreIAB() {
		return _starPoints; 
	}
}
