using UnityEngine;

public class Lookatcam : MonoBehaviour {

	GameObject cam;
	Quaternion targetRot;

	// Use this for initialization
	void Start () {
		// Searched again in Update if the camera is missing, for example when it appears after
		// this object.
		cam = GameObject.Find ("Cameras/Camera");
	}
	
	// Update is called once per frame
	void Update () {
		if(!cam){
			cam = GameObject.Find ("Cameras/Camera");
			if(!cam){
				return;
			}
		}
		// Aims at a point 20 below and 20 behind the camera to give the sprite a fixed tilt.
		Vector3 targ = new Vector3(cam.transform.position.x, cam.transform.position.y - 20, cam.transform.position.z - 20);
		// From the target to this object, so the sprite's forward points away from the camera.
		transform.rotation = Quaternion.LookRotation(transform.position - targ);
	}
}
