/*
 * Runs the vehicle-selection screen. moveLeft and moveRight step a private index around 0, 1 and 2
 * with wrap-around, mirror it into the static carIndex, and show the matching vehicle and
 * description. vehiclesSelection stores carIndex under "selectedVehicle", which
 * PlayerPositionManager reads, before loading levelName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectionManager : MonoBehaviour
{
    public GameObject[] vehicles;
    public GameObject[] descriptions;
    public static int carIndex = 0;
    public string levelName;

    int index;

    private void Awake()
    {
        // Restores normal time speed on entry.
        Time.timeScale = 1;
    }

    // Start is called before the first frame update
    void Start()
    {
        carIndex = 0;
    }


    public void backToMain()
    {
        Application.LoadLevel("StartMenu");
    }

    public void vehiclesSelection()
    {
        PlayerPrefs.SetInt("selectedVehicle", carIndex);
        Application.LoadLevel(levelName);
    }

    public void changeDiscription(int number)
    {
        for (int i = 0; i < descriptions.Length; i++)
        {
            if (number == i)
            {
                descriptions[i].SetActive(true);
            }
            else
            {
                descriptions[i].SetActive(false);
            }
        }

    }

    void showAndHide(int number)
    {
        for (int i = 0; i < vehicles.Length; i++)
        {
            if (number == i)
            {
                vehicles[i].SetActive(true);
            }
            else
            {
                vehicles[i].SetActive(false);
            }
        }
    }

    public void moveLeft()
    {
        carIndex--;
        // The wrap is fixed at three entries: from 0 the index goes to 2, otherwise it goes down
        // by one.
        if (index <= 0)
            index = 2;
        else
            index--;
        carIndex = index;

        showAndHide(index);
        changeDiscription(index);

    }
    public void moveRight()
    {
        // From 2 the index becomes -1 and then 0, so stepping right wraps to the first vehicle.
        if (index >= 2)
        {
            index = -1;
            index++;
        }


        else
        {
            index++;
        }

        carIndex = index;

        showAndHide(index);
        changeDiscription(index);
    }



}
