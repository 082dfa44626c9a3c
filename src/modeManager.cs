using UnityEngine;

public class modeManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void backToMain()
    {
        Application.LoadLevel("startMenu");
    }

    public void careerMode()
    {
        Application.LoadLevel("levelSelection");
    }

    public void freeMode()
    {
        Debug.Log("freeMode");
        // 10 marks free drive, which TimeManager neither displays nor fails.
        PlayerPositionManager.currentLevel = 10;
        Application.LoadLevel("loading");
    }
}
