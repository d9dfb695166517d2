// Stand-in for the car-controller asset's RCCCarControllerV2 (not the asset): only the public
// fields that the scripts in src/ read and write, with no driving physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public float engineTorque;
	public float maxspeed;
	public float Benzin;
	public float Benzin_rate_gear;
	public float Benzin_rate_wait;
	public bool steeringWheelControl;
	public bool canControl;
	public bool mobileController;

	public Transform FrontLeftWheelTransform;
	public Transform FrontRightWheelTransform;
	public Transform RearLeftWheelTransform;
	public Transform RearRightWheelTransform;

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
}
