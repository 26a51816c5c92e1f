/*
 * Returns a pooled object to the central controller's ballPool three seconds after each time it is
 * enabled.
 */
using UnityEngine;
using System.Collections;

public class DestroyMeBehaviour : MonoBehaviour {

	CentralController cc;
	float yLimit;

	private Transform trans;
	private Rigidbody rb;

	void Awake(){
		trans = transform;
		rb = rigidbody;
		cc = GameObject.FindGameObjectWithTag("CentralController").GetComponent<CentralController>();
		// yLimit sits 10 units below the floor, so a floor at y = 0 gives -10.
		yLimit = cc.floor.transform.position.y - 10f;
	}
	void Start () {
		Debug.Log("::::::::::::::::::::Inside Start DestroyMeBehaviour:::::::::::::::::");
	}

	void SetCentralController(CentralController cc){
		this.yLimit = cc.floor.transform.position.y - 10f;
	}

	void OnEnable(){
		// OnEnable runs on every reuse from the pool, so each activation gets its own three-second
		// timer. Awake runs before the first OnEnable, so cc is set before the coroutine uses it.
		StartCoroutine(WaitingTime(3));
	}

	void FixedUpdate(){
	}
	
	IEnumerator WaitingTime(float a_Seconds){
		Debug.Log("::::::::::::::::::::BEFORE HELL:::::::::::::::::");
		yield return new WaitForSeconds(a_Seconds);
		cc.ballPool.Unspawn(gameObject);
		Debug.Log("::::::::::::::::::::AFTER HEAVAN:::::::::::::::::");
	}
}
