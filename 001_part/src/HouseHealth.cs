/*
 * Drives the home's health bar from the static Home.health and Home.healthMax. Each frame the
 * bar's X scale is set, and ColorCode picks a material band, blinks the bar at health 1 or less,
 * and toggles a localized danger label.
 */
using UnityEngine;

public class HouseHealth : MonoBehaviour {

	private float scale;
	public Renderer healthbarcolor;
	public Material zero;
	public Material one;
	public Material two;
	public Material three;
	public Material four;
	public GameObject health; 
	public GameObject danger;
	public GameObject peligro;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Remap gets an input range of 0 to healthMax and an output range of 0 to 0.07. The clamp
		// stops the bar growing past 0.07 when health exceeds healthMax.
		scale = Home.health.Remap(0, Home.healthMax, 0, 0.07f);
		if(scale > 0.07f) scale = 0.07f;

		if (healthbarcolor)
			ColorCode();


		health.transform.localScale = new Vector3(scale, health.transform.localScale.y, health.transform.localScale.z);
	}

	bool flash = false;

	void FlashOff(){

		healthbarcolor.enabled = false;
	}
	
	void FlashOn(){
		healthbarcolor.enabled = true;
	}

	void ColorCode(){
		if (Home.health <= 1) {
			if (!flash)
			{
				// The blink uses the same half-second schedule with a 0.25s offset, and flash
				// stops the schedule being added again on later frames.
				InvokeRepeating("FlashOn", 0f, .5f);
				InvokeRepeating("FlashOff", .25f, .5f);
				flash    = true;
			}
			
		} else {
			CancelInvoke();
			flash = false;
			healthbarcolor.enabled = true;
		}

		// The warning needs all three conditions: health at or below 2, HerdSystem.time below 15,
		// and a map other than 0. Language 0–1 shows danger, and 2 shows peligro.
		if (Home.health <= 2 && HerdSystem.time < 15 && MapManager.currentMap != 0) {
			if (Game.language <= 1) {
				if(!danger.activeSelf) danger.SetActive(true);
			}
			
			if (Game.language == 2) {
				if(!peligro.activeSelf) peligro.SetActive(true);
			}
		} else {
			if (Game.language <= 1) {
				if(danger.activeSelf) danger.SetActive(false);
			}
			
			if (Game.language == 2) {
				if(peligro.activeSelf) peligro.SetActive(false);
			}
		}

		// Boundaries go to the earlier band, so a health of 3 gets two and 6 gets three. Above 9
		// no branch matches, so the material stays unchanged.
		if (Home.health <= 1) {
			healthbarcolor.material = zero;
		}
		else if ((Home.health >= 1) && (Home.health <= 2)) {
			healthbarcolor.material = one;
		}
		else if ((Home.health >= 2) && (Home.health <= 3)) {
			healthbarcolor.material = two;
		}
		else if ((Home.health >= 3) && (Home.health <= 6)) {
			healthbarcolor.material = three;
		}
		else if ((Home.health >= 6) && (Home.health <= 9)) {
			healthbarcolor.material = four;
		}
	}
}
