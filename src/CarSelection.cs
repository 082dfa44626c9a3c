/*
 * Connects the vehicle stored under the "selectedVehicle" preference to the position manager, the
 * RCC camera and the distance tracker, so all three follow the same entry of cars.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSelection : MonoBehaviour {
	
	public GameObject[] cars;
	private PlayerPositionManager mPlayerPositionManager;
	private RCC_Camera mRCC_Camera;
	private DistanceManager1 mDistanceManager1;

	// Use this for initialization

	void Start () {
		mPlayerPositionManager = FindObjectOfType<PlayerPositionManager> ();
		mRCC_Camera = FindObjectOfType<RCC_Camera> ();
		mDistanceManager1 = FindObjectOfType<DistanceManager1> ();
		switch (PlayerPrefs.GetInt ("selectedVehicle")) {
		case 0:
			mPlayerPositionManager.playerHolder = cars [0];
			mRCC_Camera.playerCar = cars [0].transform;
			mDistanceManager1.car = cars [0];
			break;
		case 1: 
			mPlayerPositionManager.playerHolder = cars [1];
			mRCC_Camera.playerCar = cars [1].transform;
			mDistanceManager1.car = cars [1];
			break;
		case 2:
			mPlayerPositionManager.playerHolder = cars [2];
			mRCC_Camera.playerCar = cars [2].transform;
			mDistanceManager1.car = cars [2];
			break;
		// Any other stored value leaves all three references as they were.
		default:
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
