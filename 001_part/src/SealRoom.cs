/*
 * Keeps DoorSeal.open true while this object has children; once none are left, it destroys itself
 * and clears open.
 */
using UnityEngine;

public class SealRoom : MonoBehaviour {

	void Start () {
	
	}
	

	void OnDisable () {
		DoorSeal.open = false;
	}


	void Update () {
	
		if (transform.childCount > 0) {
			DoorSeal.open = true;
		} else {
			Destroy (this.gameObject);
			DoorSeal.open = false;
		}
	}
}
