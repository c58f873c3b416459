using UnityEngine;

public class Litter : MonoBehaviour {

	public GameObject[] litter;

	private bool litterPlaced = false;

	public static bool reset;

	// Use this for initialization
	void Start () {

		// litterPlaced belongs to each instance and starts false, so every new instance spawns the
		// whole array once at the world origin. Null slots are skipped.
		if (litterPlaced == false) {
			for (int i = 0; i < litter.Length; i++) {

				if (litter [i] != null) {
					Instantiate(litter [i], Vector3.zero, Quaternion.identity);
				}
			}
			litterPlaced = true;
		}
	}
		
	// Update is called once per frame
	void Update () {


	}
}
