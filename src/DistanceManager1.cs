/*
 * Tracks the distance from the player's car to the current target and shows it rounded up with a
 * "/m" suffix. Start keeps the car chosen by the "selectedVehicle" preference, destroys the other
 * two, and picks the first target of the level given by PlayerPositionManager.currentLevel. Each
 * time a waypoint is reached, UpdateTargetDestination raises that level's counter and moves the
 * target to the next entry of its array.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceManager1 : MonoBehaviour
{
    private int distnce;
    public GameObject car;
    public GameObject leveloneFinish;
    public GameObject leveltwoFinish;
    public GameObject[] level3finish;
    public GameObject[] level4finish;
    public GameObject[] level5finish;
    public GameObject[] level6finish;
    public GameObject[] level7finish;
    public GameObject[] level8finish;
    public GameObject[] level9finish;
    public GameObject[] level10finish;
    public GameObject[] cars;
    /// <summary>
    /// One visit counter per multi-stop level; each starts at 0, the index of the first target, and
    /// rises by one per waypoint reached.
    /// </summary>
    int countFor3, countFor4, countFor5, countFor6, countFor7, countFor9, countFor10;
    public int countFor8;
    public Text distanceText;
    private GameObject targetDestination;


    void Start()
    {
        switch (PlayerPrefs.GetInt("selectedVehicle"))
        {
            case 0:
                car = cars[0];
                Destroy(cars[1]);
                Destroy(cars[2]);
                break;
            case 1:
                car = cars[1];
                Destroy(cars[0]);
                Destroy(cars[2]);
                break;
            case 2:
                car = cars[2];
                Destroy(cars[1]);
                Destroy(cars[0]);
                break;
            // Any other stored value keeps the existing car reference and destroys no car.
            default:
                break;
        }
        countFor3 = 0;
        countFor4 = 0;
        countFor5 = 0;
        countFor6 = 0;
        countFor7 = 0;
        countFor8 = 0;
        countFor9 = 0;
        countFor10 = 0;



        // Level indexes are zero-based: 0 and 1 use single finish objects, 2 to 9 start at the
        // first element of their arrays; any other index, such as 10, leaves targetDestination
        // unset.
        switch (PlayerPositionManager.currentLevel)
        {
            case 0: targetDestination = leveloneFinish; break;
            case 1: targetDestination = leveltwoFinish; break;
            case 2: targetDestination = level3finish[0]; break;
            case 3: targetDestination = level4finish[0]; break;
            case 4: targetDestination = level5finish[0]; break;
            case 5: targetDestination = level6finish[0]; break;
            case 6: targetDestination = level7finish[0]; break;
            case 7: targetDestination = level8finish[0]; break;
            case 8: targetDestination = level9finish[0]; break;
            case 9: targetDestination = level10finish[0]; break;
        }
    }

    void Update()
    {
        // Level 10 is skipped, the same level on which GameManager hides the distance bar.
        if (PlayerPositionManager.currentLevel != 10)
        {
            float distance = Vector3.Distance(car.transform.position, targetDestination.transform.position);
            // Rounding up means a distance of 12.3 shows as "13/m".
            distanceText.text = Mathf.CeilToInt(distance).ToString() + "/m";
        }
    }

    public void UpdateTargetDestination()
    {

        Debug.Log("Destination Updated");

        /*All destinations and number of visits are in this function*/


        if (PlayerPositionManager.currentLevel == 2)
        {
            countFor3++; Debug.Log(countFor3);
            // On level index 2 the first waypoint raises countFor3 to 1 and targets
            // level3finish[1]; in general an array of n entries allows n-1 calls on its level.
            targetDestination = level3finish[countFor3];
        }
        else if (PlayerPositionManager.currentLevel == 3)
        {
            countFor4++; Debug.Log(countFor4);
            targetDestination = level4finish[countFor4];
        }
        else if (PlayerPositionManager.currentLevel == 4)
        {
            countFor5++;
            Debug.Log(countFor5);
            targetDestination = level5finish[countFor5];
        }
        else if (PlayerPositionManager.currentLevel == 5)
        {
            countFor6++;
            targetDestination = level6finish[countFor6];
        }
        else if (PlayerPositionManager.currentLevel == 6)
        {
            countFor7++;
            targetDestination = level7finish[countFor7];
        }
        else if (PlayerPositionManager.currentLevel == 7)
        {
            countFor8++;
            Debug.Log("Army Begs: " + countFor8);
            targetDestination = level8finish[countFor8];
        }
        else if (PlayerPositionManager.currentLevel == 8)
        {
            countFor9++;
            targetDestination = level9finish[countFor9];
        }
        else if (PlayerPositionManager.currentLevel == 9)
        {
            countFor10++;
            targetDestination = level10finish[countFor10];
        }
    }

}
