/*
 * Builds the gameplay scene for the static currentLevel, which a menu can set before this scene
 * loads. Start keeps the vehicle chosen by the stored "selectedVehicle" preference and destroys
 * the others. It then keeps only that level's item group and map, and moves the kept vehicle onto
 * that level's spawn point.
 */
using UnityEngine;

public class PlayerPositionManager : MonoBehaviour
{
    public GameObject[] playerPositions;
    public GameObject[] levelItems;
    public GameObject[] maps;
    public GameObject playerHolder;
    public GameObject[] cars;
    public static int currentLevel;

    private void Awake()
    {

       
        
       
        
}
 private void Start()
    {
        // Only values 0 to 2 pick a car; any other value leaves playerHolder as assigned in the
        // Inspector and destroys no car.
        switch(PlayerPrefs.GetInt("selectedVehicle"))
        {

            case 0:
                playerHolder = cars[0];
                Destroy(cars[1]);
                Destroy(cars[2]);
                break;
            case 1:
                playerHolder = cars[1];
                Destroy(cars[0]);
                Destroy(cars[2]);
                break;
            case 2:
                playerHolder = cars[2];
                Destroy(cars[1]);
                Destroy(cars[0]);
                break;

        }


        showHideLevelItems(currentLevel);
        showMap(currentLevel);
        // playerHolder can still be null here when the preference was out of range and no holder
        // was assigned.
        if(playerHolder !=null)
        setPlayerPosition(currentLevel);
        Debug.Log(currentLevel);
    }

    void showMap(int num)
    {
        for (int i = 0; i < maps.Length; i++)
        {
            if (i == num)
                maps[i].SetActive(true);
            else
                Destroy(maps[i]);
        }
    }

    void showHideLevelItems(int num)
    {
        for (int i = 0; i < levelItems.Length; i++)
        {
            if (i == num)
                levelItems[i].SetActive(true);
            else
                Destroy(levelItems[i]);
        }

    }

    void setPlayerPosition(int num)
    {

        for (int i = 0; i < playerPositions.Length; i++)
        {
            if (i == num) {

                playerHolder.transform.position = playerPositions[i].transform.position;
                playerHolder.transform.rotation = playerPositions[i].transform.rotation;
               
              
            }
            else
            {
                playerPositions[i].SetActive(false);
            }
                

        }
    }
}
