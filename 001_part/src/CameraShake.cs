using UnityEngine;

/// <summary>
/// Shakes the camera it sits on. Hits, arrows, the car and explosions set shakeAmount (how far)
/// and shakeDuration (seconds); the duration counts down here. The offset is taken back each frame,
/// so whatever else moves the camera keeps its own position. No shake while the Camera Shake option
/// (SaveOptions.shake) is off or a NoCamShake object is enabled.
/// </summary>
public class CameraShake : MonoBehaviour {

	public static float shakeDuration;
	public static float shakeAmount;

	Vector3 offset;

	void Update () {
		transform.localPosition -= offset;
		offset = Vector3.zero;
		if (shakeDuration > 0) {
			if (SaveOptions.shake && NoCamShake.shake) {
				offset = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * shakeAmount;
			}
			shakeDuration = Mathf.Max(0, shakeDuration - Time.deltaTime);
		}
		transform.localPosition += offset;
	}

	/// <summary>
	/// A disabled camera is left where it belongs.
	/// </summary>
	void OnDisable () {
		transform.localPosition -= offset;
		offset = Vector3.zero;
	}
}
