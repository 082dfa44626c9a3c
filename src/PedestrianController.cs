/*
 * Drives an animated pedestrian from traffic-AI output. Start registers two callbacks on the
 * sibling TSTrafficAI: the AI pushes steering, brake and throttle into OnAIUpdate, and pulls the
 * current speed through UpdateSpeed. Update forwards the stored speed and a scaled direction to a
 * Locomotion built on the Animator.
 */
using UnityEngine;

public class PedestrianController : MonoBehaviour
{
    protected Animator animator;
    private float speed = 0.0f;
    public float direction = 0.0f;        

    private Locomotion locomotion;

    private Rigidbody body;

    // Use this for initialization
    void Start ()
    {
        body = GetComponent<Rigidbody>();
        animator = GetComponent<Animator>();

        locomotion = new Locomotion(animator);

        TSTrafficAI trafficAI = GetComponent<TSTrafficAI>();
        trafficAI.OnUpdateAI = OnAIUpdate;
        trafficAI.UpdateCarSpeed = UpdateSpeed;
    }
	
    void UpdateSpeed(out float carSpeed)
    {
        // Reports the velocity along the walker's own forward (local z) as speed.
        carSpeed = transform.InverseTransformDirection(body.velocity).z;
    }

    void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
    {
        // Throttle 0.8 with brake 0.3 gives 0.5, and any brake above throttle gives 0.
        speed = Mathf.Clamp01(throttle - brake);
        direction = steering;
    }

	// Update is called once per frame
	void Update ()
    {
        if (animator)
        {
            if (body.constraints != RigidbodyConstraints.FreezeRotation)
                body.constraints = RigidbodyConstraints.FreezeRotation;

            locomotion.Do(speed, 45.0f * direction);   
        }
    }
	

}
