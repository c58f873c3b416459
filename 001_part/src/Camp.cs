/*
 * Per-player controller. Start assigns a player number from the object's name and passes it to the
 * bow, animation and HUD scripts. FixedUpdate moves the player through Players.Move unless that
 * player's settings box is open. Update lets the Square or Triangle button set the linked Death
 * script to zero health with optOut. When the player is not a zombie, a backward raycast colours
 * the aim renderer by what it points at.
 */
using UnityEngine;

public class Camp : MonoBehaviour {
	public Players PlayerFunctions;
	public float speed;
	public int player;
	public float rotateSpeed;
	public Death deathScript;
	public Bow weaponScript;
	public CampAnim animScript;
	public PlayerHUD hudScript;
	public Material luz;
	public Material red;
	public Material green;
	public Renderer aim;
	
	public bool zombie;
	
	/// <summary>
	/// Names other than Player1 to Player4 keep the inspector value. The copies below run only
	/// once, so later changes to player are not pushed to the other scripts.
	/// </summary>
	void Start (){	
		if(name == "Player1"){
			player = 1;
		}
		if(name == "Player2"){
			player = 2;
		}
		if(name == "Player3"){
			player = 3;
		}
		if(name == "Player4"){
			player = 4;
		}
		
		if(weaponScript != null){
			weaponScript.player = player;
		}
		if(animScript != null){
			animScript.player = player;
		}
		if(hudScript != null){
			hudScript.player = player;
		}
	}
	
	void FixedUpdate (){
		// Each player reads its own static settings flag, so an open settings box freezes only
		// that player's movement.
		if((player == 1 && !PlayerManager.p1SettingsBox) || (player == 2 && !PlayerManager.p2SettingsBox) || (player == 3 && !PlayerManager.p3SettingsBox)|| (player == 4 && !PlayerManager.p4SettingsBox)){
			if(PlayerFunctions != null){
				PlayerFunctions.Move(player, speed, rotateSpeed);
			}
		}
	}
	
	void Update (){
		if(player == 1){

            for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
            {
                Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[0];

                if (PlayerContrl.GetButtonDown("Square"))
                {
                    deathScript.health = 0;
                    deathScript.optOut = true;
                }
            }
        }
		if(player == 2){

            for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
            {
                Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[1];

                if (PlayerContrl.GetButtonDown("Square"))
                {
                    deathScript.health = 0;
                    deathScript.optOut = true;
                }
            }
        }
		if(player == 3){

            for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
            {
                Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[2];

                if (PlayerContrl.GetButtonDown("Square"))
                {
                    deathScript.health = 0;
                    deathScript.optOut = true;
                }
            }
        }
		if(player == 4){

            for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
            {
                Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[3];

                if (PlayerContrl.GetButtonDown("Square"))
                {
                    deathScript.health = 0;
                    deathScript.optOut = true;
                }
            }
        }
        // Triangle reads pad player-1 and has the same effect as Square above.
        for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
        {
            Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[player-1];

            if (PlayerContrl.GetButtonDown("Triangle"))
            {
                deathScript.health = 0;
                deathScript.optOut = true;
            }
        }
		if(!zombie){
		    RaycastHit hit;
		    // The ray points along the object's local negative z, backwards in model space.
		    Vector3 fwd = transform.TransformDirection(-Vector3.forward);
		    
		    // This is reset every frame, so the colour falls back to luz when the ray hits
		    // nothing. A Player tag is tested last and gives green.
		    aim.material = luz;
		    if (Physics.Raycast (transform.position, fwd, out hit)) {
		   		if(hit.transform.tag == "Zombie"){
		       		aim.material = red;
		       	}else{
		       		aim.material = luz;
		       	}
		       	if(hit.transform.tag == "Player"){
		       		aim.material = green;
		       	}
				
				
		       	
		    }
		}
	}
}
