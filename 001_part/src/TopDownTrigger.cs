/*
 * Detaches from its parent tower at start and sets its rotation to identity. While a Player-tagged
 * collider stays inside, it sets CameraPan.topdowntrigger, and it clears that flag on exit. It
 * destroys itself once the tower is gone.
 */
using UnityEngine;
using RootMotion.Demos;
using RootMotion.FinalIK;
using UnityEngine.UI;
using Rewired;

public class TopDownTrigger : MonoBehaviour {

	int players;
	GameObject tower;

	void Start () {
		tower = transform.parent.gameObject;
		transform.parent = transform.parent.parent;
		if(transform.rotation != Quaternion.identity) {
			transform.rotation = Quaternion.identity;
		}
	}

	void Update () {
		if(tower == null) {
			Destroy(gameObject);
		}
	}

	void OnTriggerStay (Collider other) {
		if(other.gameObject.CompareTag("Player")) {
			CameraPan.topdowntrigger = true;
		}
	}

	void OnTriggerExit (Collider other) {
		if(other.gameObject.CompareTag("Player")) {
			CameraPan.topdowntrigger = false;
		}
	}
}
