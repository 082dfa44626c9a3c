using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicManager : MonoBehaviour {
	public static MusicManager instance;

	// Use this for initialization
	void Start () {
		// The first instance to start keeps the role; later copies remove themselves.
		if (instance == false) {
			instance = this;
		} else {
			Destroy (this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Survives loads of scenes 0 to 4 in the build order and is destroyed in later scenes,
		// which stops the music there.
		if (Application.loadedLevel <= 4) 
		{
			DontDestroyOnLoad (this.transform.gameObject);
		}
		else {
			Destroy (this.transform.gameObject);
		}
	}
}
