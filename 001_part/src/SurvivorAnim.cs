using UnityEngine;

/// <summary>
/// Animation state of a survivor NPC, written by NPCController2, TowerNPC and TutorialNPC: 0 idle,
/// 1 walk, 20 gun idle, 22 shoot, 23 gun walk, 30 no target. It is handed to the Animator's
/// "state" parameter every frame, as DogAnim does.
/// </summary>
public class SurvivorAnim : MonoBehaviour {

	public int animState;

	void Update () {
		if (GetComponent<Animator>() != null) {
			GetComponent<Animator>().SetInteger("state", animState);
		}
	}
}
