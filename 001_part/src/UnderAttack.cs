/*
 * Shows an under-attack label in the current language, plus a box tied to the player's L2 input.
 * Both show only during the first 15 units of HerdSystem.time, below difficulty 5, and while
 * nobody drives the car.
 */
using UnityEngine;

public class UnderAttack : MonoBehaviour {

	public GameObject attack;
	public GameObject ataque;
	public GameObject box;
	public PlayerHUD player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Car.driver being 0 means no player is driving. If any of the three conditions fails, the
		// else branch hides the box and the label.
		if (HerdSystem.time <= 15 && SaveOptions.difficulty < 5 && Car.driver == 0)
		{
			// player.player selects which of the four L2 flags in Players drives the box. Values
			// outside 1–4 leave the box as it was.
			if (player.player == 1) {
				if (Players.p1L2)
					{
						if(!box.activeSelf) box.SetActive(true);
					}
					else{
						if(box.activeSelf) box.SetActive(false);
					}
			}
			if (player.player == 2) {
				if (Players.p2L2)
				{
					if(!box.activeSelf) box.SetActive(true);
				}
				else{
					if(box.activeSelf) box.SetActive(false);
				}
			}
			if (player.player == 3) {
				if (Players.p3L2)
				{
					if(!box.activeSelf) box.SetActive(true);
				}
				else{
					if(box.activeSelf) box.SetActive(false);
				}
			}
			if (player.player == 4) {
				if (Players.p4L2)
				{
					if(!box.activeSelf) box.SetActive(true);
				}
				else{
					if(box.activeSelf) box.SetActive(false);
				}
			}

			// Language 0–1 uses attack and 2 uses ataque, so any other language shows neither.
			if (Game.language <= 1) {
				if(!attack.activeSelf) attack.SetActive(true);
			}

			if (Game.language == 2) {
				if(!ataque.activeSelf) ataque.SetActive(true);
			}

		}

		else {
			if(box.activeSelf) box.SetActive(false);
			if (Game.language <= 1) {
				if(attack.activeSelf) attack.SetActive(false);
			}
			
			if (Game.language == 2) {
				if(ataque.activeSelf) ataque.SetActive(false);
			}
		}
	}
}
