using UnityEngine;

public class ArrowShowHide : MonoBehaviour {
	public GameObject[] arrows;
	// Use this for initialization
	void Awake () {
		// Needs at least three entries in arrows; all start hidden.
		arrows [0].SetActive (false);
		arrows [1].SetActive (false);
		arrows [2].SetActive (false);
	}
	void Start(){
		
	}
	// Update is called once per frame
	void Update () {
		
	}
}
