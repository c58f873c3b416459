/*
 * Drives a wheel-collider vehicle from the first Rewired player's input in every physics step. The
 * Horizontal axis steers the axles marked for steering, X or R2 sets forward torque, and Square or
 * L2 sets reverse torque on the motor axles. With none of those four buttons held, the car coasts:
 * torque is removed, a mass-scaled brake is applied and horizontal speed is cut.
 */
using System.Collections.Generic;
using UnityEngine;
using Rewired;
using Rewired.Integration.UnityUI;

public class CarController : MonoBehaviour {
	/// <summary>
	/// Each entry pairs a left and right WheelCollider with flags saying whether that axle steers
	/// and whether it is driven.
	/// </summary>
	public List<AxleInfo> axleInfos;
	public float maxMotorTorque = 350f;
    public float maxSteeringAngle = 30f;
    /// <summary>
    /// Holds 1, 0 or -1 from the button checks and carries over to the next step.
    /// </summary>
    float accelerate;

    void Start() {
        // The centre of mass is set in the rigidbody's local space, half a unit down and 0.3
        // forward.
        GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -0.5f, 0.3f);
    }

	void FixedUpdate() {
        // don't mess around with physics in the update call!
        float motor = maxMotorTorque * accelerate;
		
		float steering = maxSteeringAngle * Rewired.ReInput.players.Players[0].GetAxis("Horizontal");

		foreach (AxleInfo axleInfo in axleInfos) {
            if (axleInfo.steering) {
                axleInfo.leftWheel.steerAngle = steering;
                axleInfo.rightWheel.steerAngle = steering;
            }
            if (axleInfo.motor) {
                axleInfo.leftWheel.motorTorque = motor;
                axleInfo.rightWheel.motorTorque = motor;
            }
        }

        // Forward: releases brakes on every axle and applies full positive torque to the driven
        // ones.
        if (Rewired.ReInput.players.Players[0].GetButton("X") || Rewired.ReInput.players.Players[0].GetButton("R2")) {
            accelerate = 1;
            motor = maxMotorTorque * accelerate;
            foreach (AxleInfo axleInfo in axleInfos) {
		        axleInfo.leftWheel.brakeTorque = 0;
                axleInfo.rightWheel.brakeTorque = 0;
		        if (axleInfo.motor) {
                    axleInfo.leftWheel.motorTorque = motor;
                    axleInfo.rightWheel.motorTorque = motor;
		        }
            }
        }

        // Coasting: horizontal velocity is multiplied by 0.75 every physics step, so 10 m/s
        // becomes 7.5 and then about 5.6, while y is untouched so falling isn't slowed; brake
        // torque is mass times 0.1, for example 150 for a mass of 1500.
        if (!Rewired.ReInput.players.Players[0].GetButton("X") && !Rewired.ReInput.players.Players[0].GetButton("R2") && !Rewired.ReInput.players.Players[0].GetButton("Square") && !Rewired.ReInput.players.Players[0].GetButton("L2")) {
	        GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.75f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z * 0.75f);
	        accelerate = 0;
            foreach (AxleInfo axleInfo in axleInfos) {
		        axleInfo.leftWheel.brakeTorque = GetComponent<Rigidbody>().mass * 0.1f;
                axleInfo.rightWheel.brakeTorque = GetComponent<Rigidbody>().mass * 0.1f;
                if (axleInfo.motor) {
                    axleInfo.leftWheel.motorTorque = 0;
                    axleInfo.rightWheel.motorTorque = 0;
                }
            }
        }

        // Reverse runs after the forward block, so when forward and reverse buttons are held
        // together the reverse torque is what stays applied.
        if (Rewired.ReInput.players.Players[0].GetButton("Square") || Rewired.ReInput.players.Players[0].GetButton("L2")) {
            accelerate = -1;
            motor = maxMotorTorque * accelerate;
            foreach (AxleInfo axleInfo in axleInfos) {
                axleInfo.leftWheel.brakeTorque = 0;
                axleInfo.rightWheel.brakeTorque = 0;
                if (axleInfo.motor) {
                    axleInfo.leftWheel.motorTorque = motor;
                    axleInfo.rightWheel.motorTorque = motor;
                }
            }
        }
    }
}
