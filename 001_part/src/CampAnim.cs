/*
 * Drives the legacy Animation clips for a player model. Update latches attack button presses.
 * FixedUpdate plays the clip for the current animState, then computes the next state from the
 * movement axes and the latch, so a state chosen in one physics step is shown in the next. While
 * that player's settings box is open, it forces idle, stops audio and drops any latched press.
 */
using UnityEngine;

public class CampAnim : MonoBehaviour {
	public int player;
	public float speed;
	public Bow bow;
	
	public int animState;
	
	AudioSource aud;
	
	public Zombie zom;
	
	public bool zombie;
	
	public bool isZombie;
	
	bool attackPressed;
	
	void Start (){
		aud = GetComponent<AudioSource>();
		
		GetComponent<Animation>()["idle"].layer = 0;
		GetComponent<Animation>()["walk"].layer = 0;
		// Attack sits on a higher layer, and with the mixing transform on Root9/Spine it moves
		// only the spine and its children, so the legs keep walking.
		GetComponent<Animation>()["attack"].layer = 1;
		
		Transform rootBone = transform.Find("Root9/Spine");
		
		GetComponent<Animation>()["attack"].AddMixingTransform(rootBone);
	}
	
	void Update (){
		// GetButtonDown is true for one frame only, and FixedUpdate may skip that frame, so the
		// press is stored until the next physics step.
		if(Input.GetButtonDown("P" + player.ToString() + "_Action") || Input.GetButtonDown("P" + player.ToString() + "_X") || Input.GetButtonDown("P" + player.ToString() + "_Square") || Input.GetButtonDown("P" + player.ToString() + "_Circle")){
			attackPressed = true;
		}
	}
	
	void FixedUpdate (){
		if((player == 1 && !PlayerManager.p1SettingsBox) || (player == 2 && !PlayerManager.p2SettingsBox) || (player == 3 && !PlayerManager.p3SettingsBox)|| (player == 4 && !PlayerManager.p4SettingsBox)){
			if(transform.parent.name == "Player1"){
				player = 1;
			}
			if(transform.parent.name == "Player2"){
				player = 2;
			}
			if(transform.parent.name == "Player3"){
				player = 3;
			}
			if(transform.parent.name == "Player4"){
				player = 4;
			}
			
			if(animState == 0){
				GetComponent<Animation>()["idle"].speed = 1.0f;
				GetComponent<Animation>().CrossFade("idle");
			}
			
			if(animState == 1){
				if(zombie){
					GetComponent<Animation>()["zombie"].speed = speed;
					GetComponent<Animation>().CrossFade("zombie");
				}else{
					GetComponent<Animation>()["walk"].speed = speed;
					GetComponent<Animation>().CrossFade("walk");
				}
			}
			
			if(animState == 2){
				GetComponent<Animation>().Play("attack");
			}
			
			if(!isZombie){
				if(Input.GetAxis("P" + player.ToString() + "_Vertical") != 0 || Input.GetAxis("P" + player.ToString() + "_Horizontal") != 0) {
					animState = 1;
					if(!aud.isPlaying){
					}
				}else{
					if(aud.isPlaying){
						aud.Stop();
					}
					animState = 0;
				}
			}else{
				// With isZombie set, zom.walk also counts as moving, so the walk clip plays
				// without any input.
				if(zom.walk || Input.GetAxis("P" + player.ToString() + "_Vertical") != 0 || Input.GetAxis("P" + player.ToString() + "_Horizontal") != 0) {
					animState = 1;
					if(!aud.isPlaying){
					}
				}else{
					if(aud.isPlaying){
						aud.Stop();
					}
					animState = 0;
				}
			}
			if(attackPressed){
				attackPressed = false;
				// An attack press is dropped while the bow is cooling down.
				if(bow.canShoot)
					animState = 2;
			}
		}
		else{
			attackPressed = false;
			if(aud.isPlaying){
				aud.Stop();
			}
			GetComponent<Animation>()["idle"].speed = 1.0f;
			GetComponent<Animation>().CrossFade("idle");
		}
	}
}
