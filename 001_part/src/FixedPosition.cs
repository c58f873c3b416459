/*
 * Pins the object to startPos in world space every frame.
 */
using UnityEngine;

public class FixedPosition : MonoBehaviour {

	public Vector3 startPos;

	void Update () {

		transform.position = startPos;
	
	}
}
