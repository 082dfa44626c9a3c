using UnityEngine;


public class BoxHid : MonoBehaviour {
	private GameManager mGameManager;
	void Awake(){
		mGameManager = FindObjectOfType<GameManager> ();
	}
	/// <summary>
	/// Not called by anything here; the method name must stay as it is for any Invoke that
	/// uses it.
	/// </summary>
	void leveFailed(){
		mGameManager.levelFailed ();
	}
	void LeveComplete (){
		mGameManager.levelComplete ();
	}
	void OnTriggerEnter(Collider col){
		Debug.Log ("Ontrigger enter");
		if (col.CompareTag ("Player")) {
			// The name given to Invoke must match the method name exactly, misspelling included.
			// Completion fires one second after the trigger.
			Invoke ("LeveComplete", 1f);
		}
	}

	void OnCollisionEnter(Collision col){
		Debug.Log ("OnCollision enter");
		if (col.transform.CompareTag ("Player")) {
			// A solid hit completes the level after two seconds. Each new contact queues another
			// call.
			Invoke ("LeveComplete", 2f);
		}
	}
}
