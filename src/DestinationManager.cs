/*
 * Completes the level when an object tagged with the value of Tag touches this object by collision
 * or trigger; GameManager is looked up once in Start and other contacts are ignored.
 */
using UnityEngine;

public class DestinationManager : MonoBehaviour {
	GameManager mGameManager;
	public string Tag;
	// Use this for initialization
	void Start () {
		mGameManager = FindObjectOfType<GameManager> ();
	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.CompareTag (Tag)) {
			Debug.Log ("inside the CollsionEnter" + col.gameObject.name);
			mGameManager.levelComplete ();
		}
		else{
			return;
		}
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag (Tag)) {
			Debug.Log ("inside the triggerEnter" + col.gameObject.name);
			mGameManager.levelComplete ();
		}
		else{
			return;
		}
	}


}
