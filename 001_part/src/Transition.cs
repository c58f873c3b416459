/*
 * Eases the local x toward targetPos each frame by speed times the remaining gap times frame time.
 * When x equals 3 exactly, or reset is set, it snaps x and both positions back to -3.
 */
using UnityEngine;

public class Transition : MonoBehaviour {

	public float currentPos = -3;
	public float targetPos = -3;
	public float speed = 5;
	private Vector3 move;
	private float targetDiff;
	public bool reset;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		move = transform.localPosition;
		currentPos = move.x;
		targetDiff = move.x - targetPos;

		if (move.x > targetPos) {
				// Example: x 0, target -3, speed 5 and deltaTime 0.02 give a gap of 3 and a step
				// of 0.3, so x becomes -0.3.
				move.x -= speed * targetDiff * Time.deltaTime;
		}

		if (move.x < targetPos) {
				move.x += -speed * targetDiff * Time.deltaTime;
		}

		if(move.x == 3)
			reset = true;
		if (reset) {
			currentPos = -3;
			targetPos = -3;
			move.x = -3;
			reset = false;
		}

		transform.localPosition = move;

	}
}
