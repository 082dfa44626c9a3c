// Stand-ins for the car controller (RCC_*), traffic (TS*) and minimap (MapMarker) assets: they hold the
// values that src/ sets and reads, and compute nothing of a car's physics. Locomotion is a small working
// replacement of the animation helper.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float maxspeed;
}

public class RCC_Camera : MonoBehaviour
{
    public Transform playerCar;
}

/// <summary>The global settings object, made on first use.</summary>
public class RCC_Settings
{
    internal static RCC_Settings current;
    public static RCC_Settings instance => current ?? (current = new RCC_Settings());
    public bool useSteeringWheelForSteering = true;
    public bool useAccelerometerForSteering;
}

public class MapMarker : MonoBehaviour
{
    public bool isActive = true;
}

public class TSSimpleCar_Wheel : MonoBehaviour
{
    public float compression;
    public float AntiRollBarForce;
}

/// <summary>Holds what the traffic system would compute and hands it on each FixedUpdate.</summary>
public class TSTrafficAI : MonoBehaviour
{
    public delegate void UpdateAIDelegate(float steering, float brake, float throttle, bool isUpSideDown);
    public delegate void CarSpeedDelegate(out float speed);

    public float steering, brake, throttle, currentSpeed;
    public UpdateAIDelegate OnUpdateAI;
    public CarSpeedDelegate UpdateCarSpeed;

    void FixedUpdate()
    {
        UpdateCarSpeed?.Invoke(out currentSpeed);
        OnUpdateAI?.Invoke(steering, brake, throttle, false);
    }
}

/// <summary>Sets the Animator's "Speed" and "Direction".</summary>
public class Locomotion
{
    readonly Animator animator;

    public Locomotion(Animator animator)
    {
        this.animator = animator;
    }

    public void Do(float speed, float direction)
    {
        animator.SetFloat("Speed", speed);
        animator.SetFloat("Direction", direction);
    }
}
