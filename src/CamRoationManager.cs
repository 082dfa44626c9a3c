using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns camHolder about Y with the arrow keys or with horizontal swipes on the first touch.
/// </summary>
public class CamRoationManager : MonoBehaviour {
	public GameObject camHolder;
	public float rotationFactor;
	public float minSwipeDistY;
	public float minSwipeDistX;

	private Vector2 startPos ;



	// Update is called once per frame
	void Update () {
		// Both inputs are read every frame, so keys and touch can turn the camera in the same
		// frame.
		onComputer ();
		onMobile ();
	}
	void onComputer(){
		if (Input.GetKey (KeyCode.LeftArrow)) {
			// Left arrow calls rotateRight, and right arrow calls rotateLeft.
			rotateRight ();
		} else if (Input.GetKey (KeyCode.RightArrow)) {
			rotateLeft ();
		} else {
			return;
		}
	}
	void onMobile(){
		if(Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];

			switch(touch.phase)
			{
				//check if the phase of that touch equal Began
			case TouchPhase.Began:
				//If so, set touchStart this needed for calculating direction 
				startPos = touch.position;

				break;
			case TouchPhase.Moved :
				// Only the vertical part of the drag from the touch start is measured.
				float swipeDistVertical = (new Vector3(0, touch.position.y,0) - new Vector3(0,startPos.y,0)).magnitude;

				if (swipeDistVertical > minSwipeDistY)
				{
					float swipeValue = Mathf.Sign(touch.position.y - startPos.y);
					if (swipeValue > 0) { //up swipe
						
					}else if (swipeValue < 0 )//down swipe
					{
					}
				}
				// Measured from the touch start, not the previous frame. Once past minSwipeDistX,
				// the camera keeps turning on every Moved frame.
				float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x , 0 ,0)).magnitude;

				if (swipeDistHorizontal > minSwipeDistX)
				{
					//+ve value means the direction of swipe is right
					//-ve value means the direction of swipe is left
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x);
					if (swipeValue > 0)//right swipe
					{
						rotateRight();
					}else if (swipeValue < 0)
					{
						rotateLeft ();
					}
				}
				break;
			}
		}
	}

	void rotateLeft(){
		camHolder.transform.Rotate (0, -rotationFactor, 0);
	}
	void rotateRight(){
		camHolder.transform.Rotate (0, rotationFactor, 0);
	}
}
