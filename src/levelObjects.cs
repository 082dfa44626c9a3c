using UnityEngine;

public class levelObjects : MonoBehaviour
{
    GameManager mGameManager;
    // Start is called before the first frame update
    void Start()
    {
            mGameManager = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision terrain)
    {
        if (terrain.gameObject.CompareTag("terrain"))
        {
        
            Debug.Log("gir gya");
            // Fails the level 2 seconds after touching terrain; each contact schedules another
            // call.
            Invoke("objectdropFail", 2.0f);
        }

    }

    void objectdropFail()
    {
        mGameManager.levelFailed();
    }
}
