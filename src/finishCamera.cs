using UnityEngine;

public class finishCamera : MonoBehaviour
{
    public GameObject cam;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            // Enabling the Animator starts the finish camera animation when the player enters.
            cam.GetComponent<Animator>().enabled = true;
        }
    }
}
