/*
 * Start shows one random entry of wall and hides the rest; with chance set, a coin flip may hide
 * them all. With hide set, Update hides the chosen wall while it is nearer than Map/CameraTarget
 * on z and within 11 units of it on x.
 */
using UnityEngine;

public class RandomWall : MonoBehaviour {

	public GameObject[] wall;
	public bool chance;
	public bool hide;
	private GameObject target;
	public int choice;

	void Start () {

		target = GameObject.Find ("/Map/CameraTarget");

		if (chance) {
			// Range(0,2) with ints excludes 2, so rand is 0 or 1 and the chance branch either
			// picks one wall or hides them all.
			int rand = Random.Range (0, 2);

			if (rand == 0) {
				// The integer Range excludes its upper bound; for a length of 3, choice is 0, 1 or
				// 2.
				choice = Random.Range (0, wall.Length);

				for (int i = 0; i < wall.Length; i++) {
					if (i == choice) {
						wall [i].SetActive (true);
					} else {
						wall [i].SetActive (false);
					}
				}
			} else {
				for (int i = 0; i < wall.Length; i++) {
					wall [i].SetActive (false);
				}
			}
		}

		else {
			choice = Random.Range (0, wall.Length);

			for (int i = 0; i < wall.Length; i++) {

				if (i == choice) {
					wall [i].SetActive (true);
				} else {
					wall [i].SetActive (false);
				}
			}
		}


			
	}


	void Update () {

		if (hide) {
			// Example: with the target at x 0 and the wall at a lower z, a wall at x 10 is hidden
			// and one at x 12 is shown.
			if (transform.position.z < target.transform.position.z && transform.position.x > target.transform.position.x - 11 && transform.position.x < target.transform.position.x + 11) {
				if (wall [choice].activeSelf) {
					wall [choice].SetActive (false);
				}
			} else {
				if (!wall [choice].activeSelf) {
					wall [choice].SetActive (true);
				}
			}
		}
			
	}
}
