using UnityEngine;
using UnityEngine.SceneManagement;

public class SocailManager : MonoBehaviour
{
    public GameObject loadingImg;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start; only gotoLevel shows it.
        loadingImg.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void openThisLink(string link)
    {
        Application.OpenURL(link);

    }

    public void gotoLevel(string levelName)
    {
        // Shown before the load so it stays on screen until the next scene replaces this one.
        loadingImg.SetActive(true);
        Application.LoadLevel(levelName);
    }

    public void quitGame()
    {
        Application.Quit();
    }
}
