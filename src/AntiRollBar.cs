/*
 * Each physics step, compares the suspension extension of two wheels and pushes the more extended
 * side down and the other side up, which resists body roll.
 */
using UnityEngine;


public class AntiRollBar : MonoBehaviour
{
	public WheelCollider WheelL;
	public WheelCollider WheelR;
	public float AntiRoll = 5000.0f;

	private void FixedUpdate()
	{
			WheelHit hit;
	
		// A wheel off the ground counts as fully extended (1.0).
		float travelL = 1.0f;
		float travelR = 1.0f;
	
		bool groundedL = WheelL.GetGroundHit (out hit );
		if ( groundedL )
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;

		bool groundedR = WheelR.GetGroundHit (out hit);
		if ( groundedR )
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;

		// Example: travelL 0.8, travelR 0.3 and AntiRoll 5000 give 2500, which pushes the left
		// wheel down and the right wheel up.
		var antiRollForce = (travelL - travelR) * AntiRoll;

		if (groundedL)
			rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce,WheelL.transform.position); 

		if (groundedR)
			rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position); 
	}
}
