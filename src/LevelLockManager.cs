/*
 * Builds the level selection screen: reads nine unlock flags saved by GameManager, disables the
 * button of each level still locked and shows an ad on start. Picking a level stores its index in
 * PlayerPositionManager.currentLevel and loads the "loading" scene; the arrow buttons move the
 * scrollbar by slideValue.
 */
using UnityEngine.UI;
using UnityEngine;
public class LevelLockManager : MonoBehaviour {
	Kaizen ads;
	public Scrollbar viewSlider;
	public float slideValue;
	int levelTwo, levelThere, levelFour, levelFive, levelSix, levelSeven, levelEight, levelNine, levelTen;
	public GameObject[] buttons;
	/// <summary>
	/// Slot i holds the flag for the level two places after i, so buttons[i] must be the button for
	/// the (i+2)th level; the first level has no slot here.
	/// </summary>
	int[] levelLocks = new int[9];
	// Use this for initialization

	void Awake(){
		ads = FindObjectOfType<Kaizen> ();
		levelTwo = PlayerPrefs.GetInt ("levelTwo");
		levelThere = PlayerPrefs.GetInt ("levelThere");
		levelFour = PlayerPrefs.GetInt ("levelFour");
		levelFive = PlayerPrefs.GetInt ("levelFive");
		levelSix = PlayerPrefs.GetInt ("levelSix");
		levelSeven = PlayerPrefs.GetInt ("levelSeven");
		levelEight = PlayerPrefs.GetInt ("levelEight");
		levelNine = PlayerPrefs.GetInt ("levelNine");
		levelTen = PlayerPrefs.GetInt ("levelTen");
	}
	void Start () {
		levelLocks [0] = levelTwo;
		levelLocks [1] = levelThere;
		levelLocks [2] = levelFour;
		levelLocks [3] = levelFive;
		levelLocks [4] = levelSix;
		levelLocks [5] = levelSeven;
		levelLocks [6] = levelEight;
		levelLocks [7] = levelNine;
		levelLocks [8] = levelTen;

		lockUnlock ();
		ads.ShowAds ();
	}
	void lockUnlock(){
		for (int i = 0; i < levelLocks.Length; i++) {
			int num = levelLocks [i];
			if (num == 0) {
				Debug.Log ("value of num is now  " + num);
				buttons [i].transform.GetComponent<Button> ().interactable = false;
			}
			
			else{
				// Unlocked buttons have their child at index 1 destroyed, so each such button
				// needs at least two children.
				Destroy (buttons [i].transform.GetChild (1).gameObject);
			}
				
		}
	}
	public void startLevel(int levelNumber){
		PlayerPositionManager.currentLevel = levelNumber;
		Application.LoadLevel ("loading");
	}
	public void backToMain(){
		Application.LoadLevel ("select_mode");
	}
	public void moveLeft(){
		viewSlider.value += slideValue;
	}
	public void moveRight(){
		viewSlider.value += -slideValue;
	}
}
