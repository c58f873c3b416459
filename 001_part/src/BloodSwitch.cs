/*
 * Removes its object on Awake when the blood option is off. With the confetti cheat on and a
 * confetti prefab assigned, it spawns confetti in its place instead.
 */
using UnityEngine;

public class BloodSwitch : MonoBehaviour {

	public GameObject confetti;
	// Use this for initialization
	void Awake () {
		if (!SaveOptions.blood) {
			Destroy (gameObject);
			return;
		}
		if (Cheats.confetti && confetti) {
			Instantiate (confetti, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}
}
