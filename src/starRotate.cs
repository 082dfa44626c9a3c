using UnityEngine;

public class starRotate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Spins 90 degrees per second about Y, independent of frame rate.
        transform.Rotate(new Vector3(0, 90, 0) * Time.deltaTime);
    }

    private void OnTriggerEnter(Collider col)
    {
        // Hidden, not destroyed, on pickup.
        if (col.CompareTag("Player"))
            gameObject.SetActive(false);
    }
}
