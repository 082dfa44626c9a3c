/*
 * Spins a coin, shows the saved coin total each frame, and on a trigger hit adds 50 to a static
 * count shared by all coins, saves it under "count" and hides the coin.
 */
using UnityEngine.UI;
using UnityEngine;

public class CoinCollect : MonoBehaviour {
	static int count ;
	public GameObject totalcoins;
	// Use this for initialization
	void Start () {
		count = PlayerPrefs.GetInt ("count");
	}
	
	// Update is called once per frame
	void Update () {
		totalcoins.GetComponentInChildren<Text> ().text = PlayerPrefs.GetInt("count").ToString();
		this.transform.Rotate (new Vector3 (0, 90, 0) * Time.deltaTime);
	}
	public void OnTriggerEnter(){
		if (this.gameObject.CompareTag ("coin")) {
			count = count + 50;
			PlayerPrefs.SetInt("count", count);
			this.gameObject.SetActive (false);

		}
	}
}
