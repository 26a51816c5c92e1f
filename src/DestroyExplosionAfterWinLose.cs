using UnityEngine;

/// Destroys explosions when game over and win conditions happen , otherwise
/// there exists errors
public class DestroyExplosionAfterWinLose : MonoBehaviour {
	public GamePlayManager m_GamePlayManager;
	void Start () {
		m_GamePlayManager = GameObject.FindGameObjectWithTag("GamePlayManager").GetComponent<GamePlayManager>();
	}
	void Update () {
		// Polled each frame, so explosions vanish on the first frame a win or lose screen is
		// active.
		if( m_GamePlayManager.GetGameWinLoseScreenActive() ){
			KillMe();
		}
	}

	void KillMe(){
		Destroy(gameObject);
	}
}
