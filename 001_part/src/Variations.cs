/*
 * Spawns one random prefab from variation as a child of this transform. It is kept inactive for
 * half a second and then activated.
 */
using UnityEngine;
using System.Collections;

public class Variations : MonoBehaviour {

	public GameObject[] variation;
	private GameObject room;

	void Start () {
	
		room = Instantiate (variation[Random.Range(0, variation.Length)], transform.position, transform.rotation) as GameObject;
		room.transform.parent = transform;

		StartCoroutine ("Reset");
	}


	IEnumerator Reset() {

		// Runs straight away inside Start, before the first yield, so the spawned room is never
		// active before the delay ends.
		room.SetActive (false);

		yield return new WaitForSeconds (0.5f);

		room.SetActive (true);
	
	}
}
