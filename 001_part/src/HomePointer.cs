/*
 * Turns this object each frame about its vertical axis along the line between it and a target: the
 * herd spawner while the herd timer is under 15 seconds, otherwise another active player, or a
 * fixed home point when none is active. Player objects are found by path and cached, and the
 * static active flags are shared by every instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HomePointer : MonoBehaviour {

	bool pointSet;
	Vector3 pointPosition;
	public int player;
	GameObject p1, p2, p3, p4;
	/// <summary>
	/// Shared flags marking players to point at; each instance's Start clears all four.
	/// </summary>
	public static bool active1, active2, active3, active4;
	
	void Start () {
		// The player number comes from this object's name; other names leave it at 0, so no player
		// is skipped later.
		if (transform.name == "Player1") { player = 1; }
		if (transform.name == "Player2") { player = 2; }
		if (transform.name == "Player3") { player = 3; }
		if (transform.name == "Player4") { player = 4; }

		active1 = false;
		active2 = false;
		active3 = false;
		active4 = false;
	}

	void Update () {

		// Lookups by path repeat each frame until found, and only for players not marked dead.
		if (!p1 && !MapChooser.player1Dead){ p1 = GameObject.Find("/Players/Player1"); }
		if (!p2 && !MapChooser.player2Dead){ p2 = GameObject.Find("/Players/Player2"); }
		if (!p3 && !MapChooser.player3Dead){ p3 = GameObject.Find("/Players/Player3"); }
		if (!p4 && !MapChooser.player4Dead){ p4 = GameObject.Find("/Players/Player4"); }

		if (HerdSystem.time < 15f){

			// Point To The Spawning Herd
			if (pointSet == false){ 
				// The spawner is looked up once per herd; if it is missing, pointPosition keeps
				// its last value.
				GameObject herd = GameObject.Find("/TheHerd/HerdZombies(Clone)/Spinner/HerdSpawner");
				if (herd){ pointPosition = herd.transform.position; }
				pointSet = true; 
			}

			// The direction from the target to this object is reduced to yaw only, and each frame
			// the rotation moves halfway there, so the turn slows as it closes in.
			Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - pointPosition);
			lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
			transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);

		} else {

			// Revert Herd False
			pointSet = false;

			// Point towards other players when handled.

			// If we're at the hub
			if (SceneManager.GetActiveScene().buildIndex == 2){

				// Point Back To Zero Point
				if (!active1 && !active2 && !active3 && !active4){

					// At build index 2 with no active player, the target is the world origin.
					Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - Vector3.zero);
					lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
					transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);

				} else if (HerdSystem.time > 15f) {

					// Each active player other than this one is blended in turn, so the last one
					// gets the most weight, e.g. with players 1 and 3 active the turn goes halfway
					// to 1, then halfway from there to 3.
					if (active1 && player != 1 && p1){
						Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - p1.transform.position);
						lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
						transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);
					}

					if (active2 && player != 2 && p2){
						Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - p2.transform.position);
						lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
						transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);
					}

					if (active3 && player != 3 && p3){
						Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - p3.transform.position);
						lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
						transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);
					}

					if (active4 && player != 4 && p4){
						Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - p4.transform.position);
						lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
						transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);
					}
				}
			
			// If not at the hub
			} else {

				// Point Back To Zero Point
				if (!active1 && !active2 && !active3 && !active4){

					// Outside the hub with no active player, the target is (0, 0, -11).
					Vector3 subPos = new Vector3(0f,0f,-11f);
					Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - subPos);
					lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
					transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);

				} else if (HerdSystem.time > 15f) {

					if (active1 && player != 1 && p1){
						Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - p1.transform.position);
						lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
						transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);
					}

					if (active2 && player != 2 && p2){
						Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - p2.transform.position);
						lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
						transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);
					}

					if (active3 && player != 3 && p3){
						Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - p3.transform.position);
						lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
						transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);
					}

					if (active4 && player != 4 && p4){
						Quaternion lookAtRotation = Quaternion.LookRotation(transform.position - p4.transform.position);
						lookAtRotation.eulerAngles = new Vector3(0f, lookAtRotation.eulerAngles.y, 0f);
						transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, 0.5f);
					}
				}
			}
		}
	}
}
