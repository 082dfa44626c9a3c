using UnityEngine;

/// <summary>
/// Holds a vinayl array, but Start and Update are empty.
/// </summary>
public class vinaylmanage : MonoBehaviour
{
    public GameObject[] vinayl;


    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
