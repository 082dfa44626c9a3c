/*
 * Each physics step pushes the two wheels with equal and opposite forces taken from their
 * compression difference, so compressions of 0.3 and 0.1 at 6000 give 1200 and -1200.
 */
using UnityEngine;

public class TSAntiRollBar : MonoBehaviour 
{
	public TSSimpleCar_Wheel wheel1;
	public TSSimpleCar_Wheel wheel2;

    public float coefficient = 6000.0f;
    
	// Update is called once per frame
	void FixedUpdate () 
	{
	    float antiRollForceMagnitude = (wheel1.compression - wheel2.compression) * coefficient;
	    wheel1.AntiRollBarForce = antiRollForceMagnitude;
	    wheel2.AntiRollBarForce = -antiRollForceMagnitude;
	}
}
