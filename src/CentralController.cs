/*
 * Builds a GameObjectPool of the m_PrefabsToPool prefab during Awake, so pooled objects exist
 * before Start runs.
 */
using UnityEngine;

public class CentralController : MonoBehaviour
{
	public GameObject ballPrefab;

	public GameObject m_PrefabsToPool;
	public GameObject m_ExplosionPrefab;
	public GameObject floor;
	public GameObjectPool ballPool;
	public GameObject spawnPoint;
	public int numberOfBallsToPreInstantiate = 5;


	void Awake()
	{
		// With the default of 5, the pool is constructed with 10 and pre-populated with 5.
		ballPool = new GameObjectPool(m_PrefabsToPool, numberOfBallsToPreInstantiate * 2, false);
		ballPool.PrePopulate(numberOfBallsToPreInstantiate);
	}
	
	private void InitializeGameObject(GameObject target)
	{
	}
	
	void OnGUI()
	{
	}
	
	public void SpawnBall()
	{
	}
	
	public void UnspawnBall(GameObject ball)
	{
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
