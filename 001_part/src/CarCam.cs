using UnityEngine;
using RootMotion.Demos;
using RootMotion.FinalIK;
using UnityEngine.UI;
using Rewired;

public class CarCam : MonoBehaviour {

	public Transform cam; //cam object
	public Transform hudcam;
	SmoothFollow2D smooth; //SmoothFollow2D script attached on cam
	UnityStandardAssets.Cameras.AutoCam ac; //AutoCam script attached on cam
	CameraPan cp; //CameraPan script attached on cam
	Vector3 targetPos; //target position
	Vector3 targetRot; //target rotation
	bool carcam;

	void Start () {
		cp = GetComponent<CameraPan>();
		ac = GetComponent<UnityStandardAssets.Cameras.AutoCam>();
		smooth = GetComponent<SmoothFollow2D>();
	            
	}

	/// <summary>
	/// Car.driver is one-based with 0 meaning no driver, so a driver of 1 reads Rewired player
	/// index 0.
	/// </summary>
	void Update () {
		if(Car.driver > 0) {
			if(ReInput.players.Players[Car.driver -1].GetButtonDown("L3") || ReInput.players.Players[Car.driver - 1].GetButtonDown("R3") ) {
				// Clicking either stick toggles the view. The flag is never cleared when the
				// driver leaves, so it resumes on the next entry.
				carcam = !carcam;
			}
		}

		//if true
		if(Car.driver > 0 && carcam) { 
			targetPos = new Vector3(0, 19f, -15f);
			targetRot = new Vector3(45f, 0, 0);
			smooth.enabled = false;
			cp.enabled = false;
			ac.enabled = true;
		} else { //if false
			targetPos = new Vector3(0, 19f, -52f);
			targetRot = new Vector3(45f, 0, 0);
			smooth.enabled = true;
			cp.enabled = true;
			ac.enabled = false;
		}
		
		//lerp cam position to target position
		cam.localPosition = Vector3.Lerp(cam.localPosition, targetPos, Time.deltaTime * 5f);
		hudcam.localPosition = Vector3.Lerp(hudcam.localPosition, targetPos, Time.deltaTime * 5f);

		//lerp cam rotation to target rotation
		cam.localEulerAngles = Vector3.Lerp(cam.localEulerAngles, targetRot, Time.deltaTime * 5f);
		hudcam.localEulerAngles = Vector3.Lerp(hudcam.localEulerAngles, targetRot, Time.deltaTime * 5f);

	}
}
