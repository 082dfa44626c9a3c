using UnityEngine;

public class ObjectRotation : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns at 90 degrees per second on Y, independent of frame rate.
		this.transform.Rotate (new Vector3 (0, 90, 0) * Time.deltaTime);
	}
}
