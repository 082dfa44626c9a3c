using UnityEngine;

public class FallFromSky : MonoBehaviour {
	public GameObject helicopter;
	// Use this for initialization
	void Start () {
		// Snaps to the helicopter's position once at start; it does not follow afterwards.
		this.gameObject.transform.position = helicopter.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
