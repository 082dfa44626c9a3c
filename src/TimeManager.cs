/*
 * Runs a countdown for the current level. Awake picks the start time from times by
 * PlayerPositionManager.currentLevel. Update subtracts frame time, shows the result, and calls
 * GameManager.levelFailed once it reaches zero. It then sets the static isTimerStoped so the
 * failure is reported only once. Level 10, the value modeManager.freeMode sets, gets no display
 * and never fails.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeManager : MonoBehaviour
{
    public Text timerText;
    public float[] times;
    public static bool isTimerStoped = false;

    float startTime;

    public GameManager mGameManager;

    private void Awake()
    {
      timeSetter(PlayerPositionManager.currentLevel);
    }


    // Start is called before the first frame update
    void Start()
    {
        // The flag is static and survives scene loads, so each new timer scene clears it.
        isTimerStoped = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!isTimerStoped)
        {
            startTime -= Time.deltaTime;

            var minutes = Mathf.Floor(startTime / 60);
            var seconds = startTime % 60;
            var roundedSeconds = Mathf.Round(seconds);

            if (PlayerPositionManager.currentLevel != 10)
            {


                // At 125.4 seconds this gives minutes 2 and rounded seconds 5, shown as 00:02:05.
                timerText.text = "00:" + string.Format("{0:00}:{1:00}", minutes, roundedSeconds);
            }

            if (startTime <= 0 && PlayerPositionManager.currentLevel != 10)
            {
                mGameManager.levelFailed();
                Debug.Log("Inside Timer Class");
                isTimerStoped = true;
            }


        }
        
        

    }

    void timeSetter(int number)
    {
        // Only levels 0 to 9 set a time; any other level leaves startTime at 0.
        switch (number)
        {
            case 0:
                startTime = times[0];
                break;
            case 1:
                startTime = times[1];
                break;
            case 2:
                startTime = times[2];
                break;
            case 3:
                startTime = times[3];
                break;
            case 4:
                startTime = times[4];
                break;
            case 5:
                startTime = times[5];
                break;
            case 6:
                startTime = times[6];
                break;
            case 7:
                startTime = times[7];
                break;
            case 8:
                startTime = times[8];
                break;
            case 9:
                startTime = times[9];
                break;
        }
    }
}
