/*
 * On level 7, shows the counter countFor8 from the scene's DistanceManager1 each frame and hides
 * its parent panel once the count reaches 20.
 */
using UnityEngine;
using UnityEngine.UI;

public class distanceManager : MonoBehaviour
{
    GameManager mGameManager;
    public GameObject car, heli;
    public Text text;
    
    public GameObject arrow;
    DistanceManager1 mDistanceManager1;
    public Text ArmyBegText;

    void Start()
    {
        mGameManager = FindObjectOfType<GameManager>();
        mDistanceManager1 = FindObjectOfType<DistanceManager1>();

    }

    // Update is called once per frame
    void Update()
    {
        if(PlayerPositionManager.currentLevel ==7)
        {
            // The panel is reactivated every frame, but from 20 onward the check below deactivates
            // it again within the same frame.
            ArmyBegText.transform.parent.gameObject.SetActive(true);
            ArmyBegText.text = mDistanceManager1.countFor8.ToString();
            if(mDistanceManager1.countFor8 >= 20)
            {
                ArmyBegText.transform.parent.gameObject.SetActive(false);
            }
        }
        
    }
}
