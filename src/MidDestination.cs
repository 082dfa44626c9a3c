/*
 * When the player's car reaches this waypoint by trigger or collision, it advances
 * DistanceManager1 to the next target, shows nextDestination, points the ArrowManager arrow at it,
 * clears its own MapMarker flag, retags itself "mid" and then destroys its parent object, which
 * takes this object with it.
 */
using UnityEngine;

public class MidDestination : MonoBehaviour {
	public GameObject nextDestination;
	ArrowManager mArrowManager;
	DistanceManager1 mDistanceManager1;
	// Use this for initialization
	void Start () {
		mArrowManager = FindObjectOfType<ArrowManager> ();
		mDistanceManager1 = FindObjectOfType<DistanceManager1> ();
	}
	void OnTriggerEnter(Collider car){
		if (car.transform.CompareTag ("Player")) {
			mDistanceManager1.UpdateTargetDestination ();
			nextDestination.SetActive (true);
			this.transform.GetComponent<MapMarker> ().isActive = false;
			this.gameObject.tag = "mid";
            mArrowManager.FinishLine = nextDestination;
            Destroy(this.transform.parent.gameObject);

        }
	}
	void OnCollisionEnter(Collision car){
		if (car.transform.CompareTag ("Player")) {
			mDistanceManager1.UpdateTargetDestination ();
			
			nextDestination.SetActive (true);
			this.transform.GetComponent<MapMarker> ().isActive = false;
			this.gameObject.tag = "mid";
			mArrowManager.FinishLine = nextDestination;
            Destroy(this.transform.parent.gameObject);
        }
	}
}
