/*
 * For whichever of cave, crypt or hospital is flagged, reads the matching Shards flag. If that
 * shard is already collected at Start, the boss is turned off and the exit shown. If it is
 * collected during play, only the exit is shown.
 */
using UnityEngine;

public class ShardUnlocked : MonoBehaviour {

	public bool cave;
	public bool crypt;
	public bool hospital;

	public GameObject boss;
	public GameObject exit;

	// Use this for initialization
	void Start () {
	
		if (cave) {
			if (Shards.cave) {
				boss.SetActive (false);
				exit.SetActive (true);
			}
		}

		if (crypt) {
			if (Shards.crypt) {
				boss.SetActive (false);
				exit.SetActive (true);
			}
		}

		if (hospital) {
			if (Shards.hospital) {
				boss.SetActive (false);
				exit.SetActive (true);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if (cave) {
			if (Shards.cave) {
				exit.SetActive (true);
			}
		}

		if (crypt) {
			if (Shards.crypt) {
				exit.SetActive (true);
			}
		}

		if (hospital) {
			if (Shards.hospital) {
				exit.SetActive (true);
			}
		}

	}
}
