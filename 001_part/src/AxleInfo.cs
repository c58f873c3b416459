using UnityEngine.UI;
using UnityEngine;
using Rewired;

[System.Serializable]
public class AxleInfo {
	public WheelCollider leftWheel;
	public WheelCollider rightWheel;
	/// <summary>
	/// Both wheels of an axle share these flags.
	/// </summary>
	public bool motor; // is this wheel attached to motor?
	public bool steering; // does this wheel apply steer angle?
}
