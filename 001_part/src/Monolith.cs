/*
 * Shows shard pieces on the monolith while a player is inside its trigger. For each Shards flag it
 * activates element 1 of that shard array if the shard is collected and element 0 if not. When
 * nobody is inside it hides them all and turns off CameraPan.zoom. Each shard array needs at least
 * two elements.
 */
using UnityEngine;

public class Monolith : MonoBehaviour {
	
	public GameObject ball;
	public GameObject top;

	private CameraPan campan;

	public GameObject[] caveShard;
	public GameObject[] cryptShard;
	public GameObject[] hospitalShard;

	private bool active;
	/// <summary>
	/// Counts players who entered; clamped at zero on exit.
	/// </summary>
	private int playersInside;

    public static bool endgame;
    public GameObject clear;

    public Light lit;
    private float size;

    void Start () {
		GameObject g1 = GameObject.Find("Cameras");
		campan = g1.GetComponent<CameraPan> ();

    }
	

	void Update () {

        // Intensity rises by 1 per second, so it goes from 1 to 3 in about two seconds; the last
        // step can pass 3 by one frame's deltaTime.
        if (endgame && lit.intensity < 3)
        {
            lit.intensity += Time.deltaTime;
        }

		if (active) {

			if (Shards.cave) {
				if (!caveShard [1].activeSelf) {
					caveShard [1].SetActive (true);
				}
			} else {
				if (!caveShard [0].activeSelf) {
					caveShard [0].SetActive (true);
				}
			}

			if (Shards.crypt) {
				if (!cryptShard [1].activeSelf) {
					cryptShard [1].SetActive (true);
				}
			} else {
				if (!cryptShard [0].activeSelf) {
					cryptShard [0].SetActive (true);
				}
			}

			if (Shards.hospital) {
				if (!hospitalShard [1].activeSelf) {
					hospitalShard [1].SetActive (true);
				}
			} else {
				if (!hospitalShard [0].activeSelf) {
					hospitalShard [0].SetActive (true);
				}
			}
		
			// End sequence once all three shards are collected.
			if (Shards.cave && Shards.crypt && Shards.hospital) {
				
				// Lerp with t equal to deltaTime moves each shard that fraction of the remaining
				// gap per frame, about 1/60 at 60 fps, so the shards slow as they reach the ball.
				caveShard [1].transform.position = Vector3.Lerp (caveShard [1].transform.position, ball.transform.position, Time.deltaTime);
				cryptShard [1].transform.position = Vector3.Lerp (cryptShard [1].transform.position, ball.transform.position, Time.deltaTime);
				hospitalShard [1].transform.position = Vector3.Lerp (hospitalShard [1].transform.position, ball.transform.position, Time.deltaTime);


				campan.zoomtarget = ball.transform;
				CameraPan.zoom = true;

				Vector3 ff = new Vector3 (top.transform.localPosition.x, 0.1f, top.transform.localPosition.z);
				// Moves top's local y toward 0.1 at half that rate, keeping its x and z.
				top.transform.localPosition = Vector3.Lerp (top.transform.localPosition, ff, Time.deltaTime * 0.5f);

				// Once top's y passes 0.05, ball is activated and endgame is set, which starts the
				// light ramp above.
				if (top.transform.localPosition.y > 0.05f) {
					if (!ball.activeSelf) {
						ball.SetActive (true);
                        endgame = true;
					}
				}
			}
		} else {
			CameraPan.zoom = false;

			if (caveShard[0].activeSelf) {
				caveShard [0].SetActive (false);
			}
			if (caveShard[1].activeSelf) {
				caveShard [1].SetActive (false);
			}

			if (cryptShard[0].activeSelf) {
				cryptShard [0].SetActive (false);
			}
			if (cryptShard[1].activeSelf) {
				cryptShard [1].SetActive (false);
			}
		
			if (hospitalShard[0].activeSelf) {
				hospitalShard [0].SetActive (false);
			}
			if (hospitalShard[1].activeSelf) {
				hospitalShard [1].SetActive (false);
			}
		}
	}


	void OnTriggerEnter(Collider other) {
	
		// Entry checks exact player names but exit checks the Player tag; it deactivates once
		// no counted player remains inside.
		if (other.gameObject.name == "Player1"
			|| other.gameObject.name == "Player2"
			|| other.gameObject.name == "Player3"
			|| other.gameObject.name == "Player4") {
			playersInside++;
			active = true;
		}
	}

	void OnTriggerExit(Collider other) {

		if (other.gameObject.tag == "Player" && active) {
			playersInside--;
			if (playersInside <= 0) {
				playersInside = 0;
				active = false;
			}
		}
	}

}
