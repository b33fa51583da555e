using UnityEngine;

/// <summary>
/// Driving script of car01. While enabled and canControl: throttle from "Vertical" turns the rear
/// wheels with EngineTorque under maxSpeed while there is fuel; steering from "Horizontal" turns the
/// front wheels, as given with the steering wheel and at full lock with the buttons; fuel burns at
/// Benzin_rate_gear per second under throttle, else at Benzin_rate_wait. The wheel models in
/// FrontLeftWheelT... (one of the three sets, chosen by trans_change) follow their colliders.
/// </summary>
public class CarControllerV2 : MonoBehaviour {

	public bool canControl;
	public float Benzin = 100.0f;
	public float Benzin_rate_gear = 1.0f;
	public float Benzin_rate_wait = 0.1f;
	public float EngineTorque = 600.0f;
	// km/h
	public float maxSpeed = 150.0f;
	public float maxSteerAngle = 30.0f;
	public bool steeringWheelControl;

	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;

	public Transform FrontLeftWheelT;
	public Transform FrontRightWheelT;
	public Transform RearLeftWheelT;
	public Transform RearRightWheelT;

	public Transform FLWheelTransform0;
	public Transform FRWheelTransform0;
	public Transform RLWheelTransform0;
	public Transform RRWheelTransform0;
	public Transform FLWheelTransform1;
	public Transform FRWheelTransform1;
	public Transform RLWheelTransform1;
	public Transform RRWheelTransform1;
	public Transform FLWheelTransform2;
	public Transform FRWheelTransform2;
	public Transform RLWheelTransform2;
	public Transform RRWheelTransform2;

	float spin;

	void Update () {
		if (!canControl)
			return;
		float throttle = Input.GetAxis("Vertical");
		float steer = Input.GetAxis("Horizontal");
		if (!steeringWheelControl && steer != 0)
			steer = steer > 0 ? 1 : -1;

		float torque = 0;
		if (rigidbody.velocity.magnitude * 3.6f < maxSpeed && Benzin > 0)
			torque = EngineTorque * throttle;
		RearLeftWheel.motorTorque = torque;
		RearRightWheel.motorTorque = torque;
		FrontLeftWheel.steerAngle = maxSteerAngle * steer;
		FrontRightWheel.steerAngle = maxSteerAngle * steer;

		if (throttle != 0)
			Benzin -= Benzin_rate_gear * Time.deltaTime;
		else
			Benzin -= Benzin_rate_wait * Time.deltaTime;
		Benzin = Mathf.Max(Benzin, 0);

		spin += RearLeftWheel.rpm / 60 * 360 * Time.deltaTime;
		FrontLeftWheelT.localEulerAngles = new Vector3(spin, FrontLeftWheel.steerAngle, 0);
		FrontRightWheelT.localEulerAngles = new Vector3(spin, FrontRightWheel.steerAngle, 0);
		RearLeftWheelT.localEulerAngles = new Vector3(spin, 0, 0);
		RearRightWheelT.localEulerAngles = new Vector3(spin, 0, 0);
	}
}
