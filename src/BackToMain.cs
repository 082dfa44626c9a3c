using UnityEngine;

public class BackToMain : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Loads the start menu by scene name, so that name must match a scene in the build.
	/// </summary>
	public void back_to_main(){
		Application.LoadLevel ("startMenu");
	}
}
