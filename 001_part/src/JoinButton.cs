/*
 * Renames its own object every frame to PC, PS4 or XBOX. The name follows the static control code
 * (0, 1 or 2) in Players for the slot given by player (1 to 4). A slot outside 1 to 4, or any
 * other control code, leaves the name unchanged.
 */
using UnityEngine;
using Rewired;

public class JoinButton : MonoBehaviour {

	public int player = 1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(player == 1){
			if(Players.p1Control == 0){
				transform.name = "PC";
			}
			if(Players.p1Control == 1){
				transform.name = "PS4";
			}
			if(Players.p1Control == 2){
				transform.name = "XBOX";
			}
		}
		if(player == 2){
			if(Players.p2Control == 0){
				transform.name = "PC";
			}
			if(Players.p2Control == 1){
				transform.name = "PS4";
			}
			if(Players.p2Control == 2){
				transform.name = "XBOX";
			}
		}
		if(player == 3){
			if(Players.p3Control == 0){
				transform.name = "PC";
			}
			if(Players.p3Control == 1){
				transform.name = "PS4";
			}
			if(Players.p3Control == 2){
				transform.name = "XBOX";
			}
		}
		if(player == 4){
			if(Players.p4Control == 0){
				transform.name = "PC";
			}
			if(Players.p4Control == 1){
				transform.name = "PS4";
			}
			if(Players.p4Control == 2){
				transform.name = "XBOX";
			}
		}
	}
}
