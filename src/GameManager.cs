/*
 * Holds the in-level menus and moves between scenes. Pausing, failing and completing show their
 * panel and slow time to 0.01 instead of stopping it, and resume sets the scale back to 1.
 * nextLevel saves the unlock flag for the following level, raises the shared
 * PlayerPositionManager.currentLevel and returns to level selection.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public GameObject pauseMenu;
    public GameObject levelFailedMenu;
    public GameObject levelCompleteMenu;
    public GameObject coinBar;
    public GameObject distanceBar;
    public GameObject timeBar;
    public GameObject pauseBtn;
    public GameObject arrow;
    Kaizen ads;
    /// <summary>
    /// Never read.
    /// </summary>
    float time = 180;
    // Use this for initialization
    void Awake()
    {
        // Time.timeScale is global and survives scene loads, so without this reset a scene reached
        // from a pause or end panel would start at 0.01.
        Time.timeScale = 1;
        pauseMenu.SetActive(false);
        levelFailedMenu.SetActive(false);
        levelCompleteMenu.SetActive(false);
    }
    void Start()
    {
        if(PlayerPositionManager.currentLevel == 10)
        {
            coinBar.SetActive(false);
            distanceBar.SetActive(false);
            timeBar.SetActive(false);
            pauseBtn.SetActive(true);
        }
    }

    public void pauseGame()
    {
        pauseMenu.SetActive(true);
        Time.timeScale = 0.01f;
    }
    public void resumeGame()
    {
        pauseMenu.SetActive(false);
        Time.timeScale = 1;

    }
    public void restartGame()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    public void levelFailed()
    {
        levelFailedMenu.SetActive(true);
        Time.timeScale = 0.01f;

    }
    public void levelComplete()
    {
        levelCompleteMenu.SetActive(true);
        Time.timeScale = 0.01f;
    }

    void unlockLevels(int number)
    {
        // Level index n unlocks level n+1, so index 0 writes "levelTwo"; these keys must match the
        // ones LevelLockManager reads, spelling "levelThere" included. Index 9 or above writes
        // nothing.
        switch (number)
        {
            case 0: PlayerPrefs.SetInt("levelTwo", 1); break;
            case 1: PlayerPrefs.SetInt("levelThere", 1); break;
            case 2: PlayerPrefs.SetInt("levelFour", 1); break;
            case 3: PlayerPrefs.SetInt("levelFive", 1); break;
            case 4: PlayerPrefs.SetInt("levelSix", 1); break;
            case 5: PlayerPrefs.SetInt("levelSeven", 1); break;
            case 6: PlayerPrefs.SetInt("levelEight", 1); break;
            case 7: PlayerPrefs.SetInt("levelNine", 1); break;
            case 8: PlayerPrefs.SetInt("levelTen", 1); break;
            default:
                break;
        }
    }

    public void nextLevel()
    {
        // The unlock uses the index before the increment: finishing index 3 sets "levelFive" and
        // leaves currentLevel at 4.
        unlockLevels(PlayerPositionManager.currentLevel);
        PlayerPositionManager.currentLevel++;
		Application.LoadLevel ("levelSelection");
    }

    public void backToMain()
    {
        Application.LoadLevel("startMenu");
    }

}
