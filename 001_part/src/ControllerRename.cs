/*
 * Each frame, renames this object to "PC", "PS4" or "XBOX" from the control code stored in Players
 * for the slot given by player, which can be 1 to 4.
 */
using UnityEngine;

public class ControllerRename : MonoBehaviour {

	public int player;
	void Update () {

		// Codes 0, 1 and 2 map to the three names. Any other code, or a player value outside 1–4,
		// leaves the current name unchanged.
		if (player == 1) { 
			if (Players.p1Control == 0)
				transform.name = "PC";
			else if (Players.p1Control == 1)
				transform.name = "PS4";
			else if (Players.p1Control == 2)
				transform.name = "XBOX";
		}
		
		
		if (player == 2) { 
			if (Players.p2Control == 0)
				transform.name = "PC";
			else if (Players.p2Control == 1)
				transform.name = "PS4";
			else if (Players.p2Control == 2)
				transform.name = "XBOX";
		}
		
		
		if (player == 3) { 
			if (Players.p3Control == 0)
				transform.name = "PC";
			else if (Players.p3Control == 1)
				transform.name = "PS4";
			else if (Players.p3Control == 2)
				transform.name = "XBOX";
		}
		
		
		if (player == 4) { 
			if (Players.p4Control == 0)
				transform.name = "PC";
			else if (Players.p4Control == 1)
				transform.name = "PS4";
			else if (Players.p4Control == 2)
				transform.name = "XBOX";
		}
		
	}

}
