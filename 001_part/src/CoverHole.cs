/*
 * Switches between a wall and a door, with an optional seal, during a short window after
 * MapManager.started turns true. Closer sets close after half a second; the next Update then sets
 * off. For as long as any collider stays in this trigger, OnTriggerStay clears off again. Which
 * value of off shows the wall is swapped by opposite.
 */
using UnityEngine;
using System.Collections;

public class CoverHole : MonoBehaviour {

	private bool off;
	private bool close;
	public GameObject wall;

	private bool started;
	public bool opposite;

	public GameObject seal;
	public GameObject door;
	private bool spawned;

	void Start () {

	}


	void Update () {

		//CHECK IF SET UP
		if(close && !started){
			// off is set true only this once, so after a single OnTriggerStay contact it stays
			// false.
			off = true;
			started = true;
		}


		//SET UP
		if (!opposite) {

			//CLOSE
			if (!off) {
				if (wall.activeSelf) {
					wall.SetActive (false);
				}

				if (door) {
					if (!door.activeSelf) {
						door.SetActive (true);
					}
				}

				if (!spawned) {
					if (seal) {
						if (close) {
							Instantiate (seal, transform.position, transform.rotation);
							spawned = true;

						}
					}
				}
			}

			//OPEN
			if (off) {
				if (!wall.activeSelf) {
					wall.SetActive (true);
				}

				if (door) {
					if (door.activeSelf) {
						door.SetActive (false);
					}
				}
			}
		}


		if (opposite) {

			//CLOSE
			if (off) {
				if (wall.activeSelf) {
					wall.SetActive (false);
				}

				if (door) {
					if (!door.activeSelf) {
						door.SetActive (true);
					}
				}

				if (!spawned) {
					if (seal) {
						if (close) {
							Instantiate (seal, transform.position, transform.rotation);
							spawned = true;
						}
					}
				}
			}

			//OPEN
			else {
				if (!wall.activeSelf) {
					wall.SetActive (true);
				}

				if (door) {
					if (door.activeSelf) {
						door.SetActive (false);
					}
				}
			}
		}


		//TIMER FOR CLOSE
		if (!close && MapManager.started) {
			StartCoroutine ("Closer");
		}
			
	}


	IEnumerator Closer(){

		yield return new WaitForSeconds (0.5f);

		close = true;

		yield return new WaitForSeconds (1f);

		Destroy (GetComponent<Collider> ());
		// Removing the collider and this component 1.5 seconds after the start fixes whatever wall
		// and door state was last applied.
		Destroy (this);
	}

	void OnTriggerStay (Collider other) {
		if (close && started) {
			off = false;
		}
	}
		
}
