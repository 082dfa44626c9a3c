using UnityEngine;

public class directionArrow : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The arrow removes itself 5 seconds after it starts.
        Invoke("hidE", 5.0f);
    }
    void hidE()
    {
        Destroy(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
