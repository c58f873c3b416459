using UnityEngine;

/// <summary>
/// Animation state of an animal, written by Animal: 0 idle, 1 walk, 2 jump, 20 fly or run, 30 crow
/// idle. It is handed to the Animator's "state" parameter every frame, as DogAnim does.
/// </summary>
public class AnimalAnim : MonoBehaviour {

	public int animState;

	void Update () {
		if (GetComponent<Animator>() != null) {
			GetComponent<Animator>().SetInteger("state", animState);
		}
	}
}
