/*
 * Selects the steering input in the RCC_Settings singleton. stairing turns on the steering wheel,
 * tilt turns on the accelerometer and arrows turns on neither, each clearing the other flag. Start
 * only clears the wheel flag, leaving the accelerometer setting as it was.
 */
using UnityEngine;

public class controlManager : MonoBehaviour
{
   
    // Start is called before the first frame update
    void Start()
    {
        RCC_Settings.instance.useSteeringWheelForSteering = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void stairing()
    {
        RCC_Settings.instance.useAccelerometerForSteering = false;
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        Debug.Log("steering function");
    }
    public void arrows()
    {
        RCC_Settings.instance.useAccelerometerForSteering = false;
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        Debug.Log("arrows function");
    }
    public void tilt()
    {
        RCC_Settings.instance.useAccelerometerForSteering = true;
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        Debug.Log("tilt function");
    }


}
