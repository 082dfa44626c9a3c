/*
 * Makes all three cars heavier and caps their top speed on level indexes 2, 4, 7 and 10, read from
 * the shared static PlayerPositionManager.currentLevel; on every other level the values already
 * set on the cars stay unchanged.
 */
using UnityEngine.UI;
using UnityEngine;

public class CarParameterHandler : MonoBehaviour {
	public GameObject[] cars;
	
	// Use this for initialization
	void Start () {
		if (PlayerPositionManager.currentLevel == 2 || PlayerPositionManager.currentLevel == 4 || PlayerPositionManager.currentLevel == 7 || PlayerPositionManager.currentLevel == 10) {
			cars [0].GetComponent<Rigidbody> ().mass = 4000;
			cars[1].GetComponent<Rigidbody>().mass = 4000;
			cars [2].GetComponent<Rigidbody> ().mass = 4000;

			cars[0].GetComponent<RCC_CarControllerV3>().maxspeed = 150;
			cars[1].GetComponent<RCC_CarControllerV3>().maxspeed = 150;
			cars[2].GetComponent<RCC_CarControllerV3>().maxspeed = 150;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
