/*
 * Shows a level's objective and distance text before play and freezes time until the player
 * dismisses it with ok. On level 10 the panel is hidden in Awake and objective leaves it hidden,
 * since only indexes 0 to 9 have a case.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectiveManager : MonoBehaviour {
	public string[] text;
	public string[] disText;
	public Text totalDistance;
	public GameObject canvs;
	public Text texto;
	void Awake(){
		if (PlayerPositionManager.currentLevel == 10) {
			canvs.SetActive (false);
		}
	}
	// Use this for initialization
	void Start () {
		Invoke ("objective",  0);
	}
	public void objective(){
		// Each index from 0 to 9 uses the entries with the same index, so text and disText need
		// ten entries each; a time scale of 0 stops physics and scaled movement until ok runs.
		switch (PlayerPositionManager.currentLevel) {
		case 0:
			canvs.SetActive (true);
			texto.text = text [0];
			totalDistance.text = disText [0];
			Time.timeScale = 0;
			break;
		case 1:
			canvs.SetActive (true);
			texto.text = text [1];
			totalDistance.text = disText [1];
			Time.timeScale = 0;
			break;
		case 2:
			canvs.SetActive (true);
			texto.text = text [2];
			totalDistance.text = disText [2];
			Time.timeScale = 0;
			break;
		case 3:
			canvs.SetActive (true);
			texto.text = text [3];
			totalDistance.text = disText [3];
			Time.timeScale = 0;
			break;
		case 4:
			canvs.SetActive (true);
			texto.text = text [4];
			totalDistance.text = disText [4];
			Time.timeScale = 0;
			break;
		case 5:
			canvs.SetActive (true);
			texto.text = text [5];
			totalDistance.text = disText [5];
			Time.timeScale = 0;
			break;
		case 6:
			canvs.SetActive (true);
			texto.text = text [6];
			totalDistance.text = disText [6];
			Time.timeScale = 0;
			break;
		case 7:
			canvs.SetActive (true);
			texto.text = text [7];
			totalDistance.text = disText [7];
			Time.timeScale = 0;
			break;
		case 8:
			canvs.SetActive (true);
			texto.text = text [8];
			totalDistance.text = disText [8];
			Time.timeScale = 0;
			break;
		case 9:
			canvs.SetActive (true);
			texto.text = text [9];
			totalDistance.text = disText [9];
			Time.timeScale = 0;
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Restores a time scale of 1, the same value GameManager uses for normal play.
	/// </summary>
	public void ok(){
		canvs.SetActive (false);
		Time.timeScale = 1;
	}
	public void menuBtnfn(){
		Application.LoadLevel ("startMenu");
	}
}
