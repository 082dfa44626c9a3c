using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Keeps the splash up for 4 seconds, then loads the start menu.
        Invoke("startGame", 4.0f);
    }

    void startGame()
    {
#pragma warning disable CS0618 // Type or member is obsolete
        // The scene name must match a scene in the build settings.
        SceneManager.LoadScene("startMenu");
#pragma warning restore CS0618 // Type or member is obsolete

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
