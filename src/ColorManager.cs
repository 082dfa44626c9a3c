/*
 * Drives the car paint screen: tints the body material at SelectionManager.carIndex from colors,
 * shows one vinal object at a time and switches between the colour and vinal panels. The chosen
 * colour and vinal index are copied into VinalManager's static fields so other code can read them.
 */
using UnityEngine.UI;
using UnityEngine;

public class ColorManager : MonoBehaviour {
	public Material[] carbodyMaterial;
	public Color[] colors;
	public GameObject[] vinals;
	public GameObject ColorHolder , VinalHolder, help;
	// Use this for initialization
	void Awake(){

	}
	void Start () {
		Invoke ("helpShowOff", 7f);
		VinalHolder.SetActive (false);
		ColorHolder.SetActive (true);
		// Each start paints the current car with colors[2], so colors needs at least three
		// entries.
		carbodyMaterial [SelectionManager.carIndex].color = colors [2];
	}
	public void ChangeColorNow(int Number){
		// Numbers 0 to 5 apply colors[Number]; any other number does nothing, so only the first
		// six colours can be picked.
		switch (Number) {
		case 0 : 
			carbodyMaterial[SelectionManager.carIndex].color = colors [Number];
			VinalManager.SELECTED_COLOR = colors [Number];
			break;
		case 1 :
			carbodyMaterial[SelectionManager.carIndex].color = colors [Number];
			VinalManager.SELECTED_COLOR = colors [Number];
			break;
		case 2 :
			carbodyMaterial[SelectionManager.carIndex].color = colors [Number];
			VinalManager.SELECTED_COLOR = colors [Number];
			break;
		case 3 :
			carbodyMaterial[SelectionManager.carIndex].color = colors [Number];
			VinalManager.SELECTED_COLOR = colors [Number];
			break;
		case 4 :
			carbodyMaterial[SelectionManager.carIndex].color = colors [Number];
			VinalManager.SELECTED_COLOR = colors [Number];
			break;
		case 5 :
			carbodyMaterial[SelectionManager.carIndex].color = colors [Number];
			VinalManager.SELECTED_COLOR = colors [Number];
			break;
		default:
			break;
		}
	}
	public void applyVinals(int number){
		
		// Only the object at index number is shown; a number outside the range hides all of them
		// and leaves SELECTED_VINAL unchanged.
		for (int i = 0; i < vinals.Length; i++) {
			if (i == number) {
				vinals [i].SetActive (true);
				VinalManager.SELECTED_VINAL = number;

				} else {
					vinals [i].SetActive (false);
				}
			}

	}
	public void showColors(){
		ColorHolder.SetActive (true);
		VinalHolder.SetActive (false);
	}
	public void showVinals(){
		VinalHolder.SetActive (true);
		ColorHolder.SetActive (false);
	}
	void helpShowOff(){
		help.SetActive (false);
	}
}
