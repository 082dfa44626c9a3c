/*
 * Locks or unlocks ten customization buttons from saved preference flags and lets the player
 * unlock one by watching a rewarded ad. Awake reads the five colour and five vinal flags, Start
 * copies them in order into ColorsAndVinal, and lockUnlock matches each slot to the colorBTN
 * button with the same index. watchAdToUnlock remembers which preference key to set; when the ad
 * finishes, unlockColorAndVinal writes 1 to that key and calls Awake and Start again to refresh
 * the buttons.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;
public class ColorLockManager : MonoBehaviour {
	private string saveThisPrefs;
	public GameObject[] colorBTN;
	public GameObject watchAdDailog;
	public GameObject notInternet;
	 int colorOne;
	 int colorTwo;
	 int colorThree;
	 int colorFour;
	 int colorFive;

	 int vinalOne;
	 int vinalTwo;
	 int vinalThree;
	 int vinalFour;
	 int vinalFive;




	/// <summary>
	/// Slots 0 to 4 hold the colour flags and 5 to 9 the vinal flags, so colorBTN needs at least
	/// ten entries in that order.
	/// </summary>
	int[] ColorsAndVinal = new int[10];
	// Use this for initialization

	void Awake(){
		watchAdDailog.SetActive (false);

		colorOne = PlayerPrefs.GetInt ("colorOne");
		colorTwo = PlayerPrefs.GetInt ("colorTwo");
		colorThree = PlayerPrefs.GetInt ("colorThree");
		colorFour = PlayerPrefs.GetInt ("colorFour");
		colorFive = PlayerPrefs.GetInt ("colorFive");

		vinalOne = PlayerPrefs.GetInt ("vinalOne");
		vinalTwo = PlayerPrefs.GetInt ("vinalTwo");
		vinalThree = PlayerPrefs.GetInt ("vinalThree");
		vinalFour = PlayerPrefs.GetInt ("vinalFour");
		vinalFive = PlayerPrefs.GetInt ("vinalFive");
	}
	void Start () {
		ColorsAndVinal [0] = colorOne;
		ColorsAndVinal [1] = colorTwo;
		ColorsAndVinal [2] = colorThree;
		ColorsAndVinal [3] = colorFour;
		ColorsAndVinal [4] = colorFive;
		ColorsAndVinal [5] = vinalOne;
		ColorsAndVinal [6] = vinalTwo;
		ColorsAndVinal [7] = vinalThree;
		ColorsAndVinal [8] = vinalFour;
		ColorsAndVinal [9] = vinalFive;

		lockUnlock ();
	}
	void lockUnlock(){
		for (int i = 0; i < ColorsAndVinal.Length; i++) {
			int num = ColorsAndVinal [i];
			// A flag of 0, which is also what GetInt returns for a key never saved, leaves the
			// button disabled.
			if (num == 0) {
				Debug.Log ("value of num is now  " + num);
				colorBTN [i].transform.GetComponent<Button> ().interactable = false;
			}
			else{
				Debug.Log ("try to get child of "+ colorBTN [i].transform.name);
				// An unlocked button has its second child destroyed and is made clickable; a
				// button with one child or fewer is left as it is.
				if (colorBTN [i].transform.childCount > 1) {
					Destroy (colorBTN [i].transform.GetChild (1).gameObject);
					colorBTN [i].transform.GetComponent<Button> ().interactable = true;
				}
			}
		}
	}
	public void watchAdToUnlock(string playerPerfString){
		watchAdDailog.SetActive (true);
		saveThisPrefs = playerPerfString;
	}
	public void hideWatchAd(){
		watchAdDailog.SetActive (false);
	}
	public void hideNotInternet(){
		notInternet.SetActive (false);
		watchAdDailog.SetActive (false);
	}
	public void ShowRewardedVideo () {
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		} else {
			notInternet.SetActive (true);
			Advertisement.Initialize ("YOUR_GAME_ID");
		}
	}

	private void HandleShowResult (ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			unlockColorAndVinal ();
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}

	void unlockColorAndVinal(){

		PlayerPrefs.SetInt (saveThisPrefs, 1);
		Debug.Log (saveThisPrefs + " is saved with the value of 1");
		Awake ();
		Start ();
	}
}
