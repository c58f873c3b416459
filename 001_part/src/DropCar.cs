/*
 * Destroys its own object when it collides with anything tagged Obj.
 */
using UnityEngine;

public class DropCar : MonoBehaviour {

	void OnCollisionEnter (Collision other){
		if (other.gameObject.tag == "Obj") {
			Destroy (gameObject);
		}
	}
}
