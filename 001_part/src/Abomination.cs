using UnityEngine;

/// <summary>
/// Abomination enemy. Its sight trigger (seePlayerAbom) sends setTarget with the player it saw and
/// sets seesPlayer while that player stays in sight. Raising reset removes every abomination, as
/// ZombieController does for its own reset.
/// </summary>
public class Abomination : MonoBehaviour {

	public static bool reset;

	public bool seesPlayer;
	public GameObject target;

	void setTarget (GameObject player) {
		target = player;
	}

	void Update () {
		if (reset) {
			Destroy (gameObject);
		}
	}
}
