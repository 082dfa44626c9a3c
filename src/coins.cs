using UnityEngine;
using UnityEngine.UI;

public class coins : MonoBehaviour
{
    public GameObject countText;
    // Start is called before the first frame update
    void Start()
    {
        // Shows the saved coin total; GetInt returns 0 if "count" was never saved.
        countText.GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("count").ToString();

    }

    // Update is called once per frame
    void Update()
    {
    }
}
