using UnityEngine;

public class ArrowManager : MonoBehaviour {
	public GameObject FinishLine;
	
	// Use this for initialization
	void Start () {
		// Finds the first object tagged "Destination"; it may not exist yet, so Update keeps
		// retrying.
		FinishLine = GameObject.FindGameObjectWithTag ("Destination");
	}
	
	// Update is called once per frame
	void Update () {
		// Retry while no target is set, including after the current target is destroyed.
		if(!FinishLine){
			FinishLine = GameObject.FindGameObjectWithTag ("Destination");
		}
		else{
			transform.LookAt(FinishLine.transform);
		}
	}
}
