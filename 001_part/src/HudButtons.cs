/*
 * Picks which control prompts one player's HUD shows and tags them with the controller type.
 * First, all eight prompt objects are named "PC", "PS4" or "XBOX" from this player's control code
 * in Players. Next comes a base layout: build and attack during play, or opt and compass
 * otherwise. Two checks then run in order, and each can override the last: a loaded bullet for
 * this player switches to aim and shoot, and being the car driver switches to drive and reverse.
 * Because the driver check runs last, a driver who also has a loaded bullet sees drive and
 * reverse.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HudButtons : MonoBehaviour {

	public GameObject build;
	public GameObject attack;
	public GameObject opt;
	public GameObject compass;
	public GameObject drive;
	public GameObject reverse;
	public GameObject aim;
	public GameObject shoot;
	
	public int player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Control codes 0, 1 and 2 rename all eight objects. Any other code, or a player value
		// outside 1–4, keeps the names from before.
		if (player == 1) { 
			if (Players.p1Control == 0) {
				build.transform.name = "PC";
				attack.transform.name = "PC";
				opt.transform.name = "PC";
				compass.transform.name = "PC";
				drive.transform.name = "PC";
				reverse.transform.name = "PC";
				aim.transform.name = "PC";
				shoot.transform.name = "PC";

			}
			else if (Players.p1Control == 1) {
				build.transform.name = "PS4";
				attack.transform.name = "PS4";
				opt.transform.name = "PS4";
				compass.transform.name = "PS4";
				drive.transform.name = "PS4";
				reverse.transform.name = "PS4";
				aim.transform.name = "PS4";
				shoot.transform.name = "PS4";
			}
			else if (Players.p1Control == 2) {
				build.transform.name = "XBOX";
				attack.transform.name = "XBOX";
				opt.transform.name = "XBOX";
				compass.transform.name = "XBOX";
				drive.transform.name = "XBOX";
				reverse.transform.name = "XBOX";
				aim.transform.name = "XBOX";
				shoot.transform.name = "XBOX";
			}
		}
		
		
		if (player == 2) { 
			if (Players.p2Control == 0) {
				build.transform.name = "PC";
				attack.transform.name = "PC";
				opt.transform.name = "PC";
				compass.transform.name = "PC";
				drive.transform.name = "PC";
				reverse.transform.name = "PC";
				aim.transform.name = "PC";
				shoot.transform.name = "PC";
				
			}
			else if (Players.p2Control == 1) {
				build.transform.name = "PS4";
				attack.transform.name = "PS4";
				opt.transform.name = "PS4";
				compass.transform.name = "PS4";
				drive.transform.name = "PS4";
				reverse.transform.name = "PS4";
				aim.transform.name = "PS4";
				shoot.transform.name = "PS4";
			}
			else if (Players.p2Control == 2) {
				build.transform.name = "XBOX";
				attack.transform.name = "XBOX";
				opt.transform.name = "XBOX";
				compass.transform.name = "XBOX";
				drive.transform.name = "XBOX";
				reverse.transform.name = "XBOX";
				aim.transform.name = "XBOX";
				shoot.transform.name = "XBOX";
			}
		}
		
		
		if (player == 3) { 
			if (Players.p3Control == 0) {
				build.transform.name = "PC";
				attack.transform.name = "PC";
				opt.transform.name = "PC";
				compass.transform.name = "PC";
				drive.transform.name = "PC";
				reverse.transform.name = "PC";
				aim.transform.name = "PC";
				shoot.transform.name = "PC";
				
			}
			else if (Players.p3Control == 1) {
				build.transform.name = "PS4";
				attack.transform.name = "PS4";
				opt.transform.name = "PS4";
				compass.transform.name = "PS4";
				drive.transform.name = "PS4";
				reverse.transform.name = "PS4";
				aim.transform.name = "PS4";
				shoot.transform.name = "PS4";
			}
			else if (Players.p3Control == 2) {
				build.transform.name = "XBOX";
				attack.transform.name = "XBOX";
				opt.transform.name = "XBOX";
				compass.transform.name = "XBOX";
				drive.transform.name = "XBOX";
				reverse.transform.name = "XBOX";
				aim.transform.name = "XBOX";
				shoot.transform.name = "XBOX";
			}
		}
		
		
		if (player == 4) { 
			if (Players.p4Control == 0) {
				build.transform.name = "PC";
				attack.transform.name = "PC";
				opt.transform.name = "PC";
				compass.transform.name = "PC";
				drive.transform.name = "PC";
				reverse.transform.name = "PC";
				aim.transform.name = "PC";
				shoot.transform.name = "PC";
				
			}
			else if (Players.p4Control == 1) {
				build.transform.name = "PS4";
				attack.transform.name = "PS4";
				opt.transform.name = "PS4";
				compass.transform.name = "PS4";
				drive.transform.name = "PS4";
				reverse.transform.name = "PS4";
				aim.transform.name = "PS4";
				shoot.transform.name = "PS4";
			}
			else if (Players.p4Control == 2) {
				build.transform.name = "XBOX";
				attack.transform.name = "XBOX";
				opt.transform.name = "XBOX";
				compass.transform.name = "XBOX";
				drive.transform.name = "XBOX";
				reverse.transform.name = "XBOX";
				aim.transform.name = "XBOX";
				shoot.transform.name = "XBOX";
			}
		}

		

		// Build and attack show only when MapManager.currentMap is below 9, the active scene has
		// build index 2, and the endgame has not started. In every other case opt and compass are
		// shown. Both layouts hide drive, reverse, aim and shoot, so the later checks start from
		// them off.
		if (MapManager.currentMap < 9 && SceneManager.GetActiveScene().buildIndex == 2 && !Monolith.endgame) {
			if(!build.activeSelf) build.SetActive(true);
			if(opt.activeSelf) opt.SetActive(false);
			if(!attack.activeSelf) attack.SetActive(true);
			if(compass.activeSelf) compass.SetActive(false);
			if(drive.activeSelf) drive.SetActive(false);
			if(reverse.activeSelf) reverse.SetActive(false);
			if(aim.activeSelf) aim.SetActive(false);
			if(shoot.activeSelf) shoot.SetActive(false);
		} 
		else {
			if(build.activeSelf) build.SetActive(false);
			if(!opt.activeSelf) opt.SetActive(true);
			if(attack.activeSelf) attack.SetActive(false);
			if(!compass.activeSelf) compass.SetActive(true);
			if(drive.activeSelf) drive.SetActive(false);
			if(reverse.activeSelf) reverse.SetActive(false);
			if(aim.activeSelf) aim.SetActive(false);
			if(shoot.activeSelf) shoot.SetActive(false);
		}

		// && binds tighter than ||, so each clause pairs a player number with that player's own
		// loaded-bullet count. For player 3 with player3loadedbullet at 1, only aim and shoot stay
		// on.
		if (player == 1 && PlayerResources.player1loadedbullet > 0 || (player == 2 && PlayerResources.player2loadedbullet > 0)|| (player == 3 && PlayerResources.player3loadedbullet > 0)|| (player == 4 && PlayerResources.player4loadedbullet > 0) ) {
			if(build.activeSelf) build.SetActive(false);
			if(opt.activeSelf) opt.SetActive(false);
			if(attack.activeSelf) attack.SetActive(false);
			if(compass.activeSelf) compass.SetActive(false);
			if(drive.activeSelf) drive.SetActive(false);
			if(reverse.activeSelf) reverse.SetActive(false);
			if(!aim.activeSelf) aim.SetActive(true);
			if(!shoot.activeSelf) shoot.SetActive(true);
		}

		// Car.driver 0 matches none of players 1–4. Otherwise the driving player's prompts are
		// replaced with drive and reverse, whatever the two earlier steps chose.
		if (player == Car.driver) {
			if(build.activeSelf) build.SetActive(false);
			if(opt.activeSelf) opt.SetActive(false);
			if(attack.activeSelf) attack.SetActive(false);
			if(compass.activeSelf) compass.SetActive(false);
			if(!drive.activeSelf) drive.SetActive(true);
			if(!reverse.activeSelf) reverse.SetActive(true);
			if(aim.activeSelf) aim.SetActive(false);
			if(shoot.activeSelf) shoot.SetActive(false);
		}
		

	}
}
