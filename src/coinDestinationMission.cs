/*
 * Handles mission pickups and targets for levels 4 and 5. On level 4, the player touching ten of
 * these objects completes the level, counted in a static shared by all instances. On level 5, an
 * object tagged "lion" that collides plays its death animation; after two seconds it is destroyed
 * and GameManager.levelComplete is called.
 */
using UnityEngine;


public class coinDestinationMission : MonoBehaviour
{
    GameManager mGameManager;
    static int coinPicked;
    bool picked;
    private void Awake()
    {
        mGameManager = FindObjectOfType<GameManager>();
    }

    void Start()
    {
        if (PlayerPositionManager.currentLevel == 4)
        {
            coinPicked = 0;
        }
        if(PlayerPositionManager.currentLevel == 5)
        {
            
        }
    }

    // Update is called once per frame
    void Update()
    {
      
    }


    private void OnCollisionEnter(Collision collision)
    {
        if (PlayerPositionManager.currentLevel == 5 && this.CompareTag("lion"))
        {
            
                gameObject.GetComponent<Animation>().Play("death");
                Invoke("finishObject", 2.0f);
            Invoke("LeveComplete", 2.0f);


        }
       

    }

    void finishObject()
    {
        Destroy(this.gameObject);

    }

    void LeveComplete()
    {
        mGameManager.levelComplete();
    }

    private void OnTriggerEnter(Collider col)
    {
        if (!col.CompareTag("Player"))
            return;
        // picked stops one object from counting twice when the player enters its trigger again.
        if (PlayerPositionManager.currentLevel==4 && !picked) {
            picked = true;
            coinPicked++;
            Debug.Log("coinPicked" + coinPicked);
        }
        if (PlayerPositionManager.currentLevel == 5)
        {

        }
        Destroy(gameObject.GetComponent<MapMarker>());
        if (PlayerPositionManager.currentLevel == 4 && coinPicked >= 10) {
            coinPicked = 0;
            Invoke("LeveComplete", 2.0f);

        }
    }
}
