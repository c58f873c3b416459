/*
 * Draws a floating health bar for a companion from the health value on the assigned Dog script.
 * Each frame the bar turns to face a point below and behind the scene camera, and its width is set
 * from that health value. ColorCode picks one of five materials by health band and makes the bar
 * blink while health is at or below 1. The bar destroys itself once Monolith.endgame is set.
 */
using UnityEngine;

public class CompanionHUD : MonoBehaviour {

	public Dog DeathScript;
	public GameObject health;
	public Renderer healthbarcolor;
	public Material zero;
	public Material one;
	public Material two;
	public Material three;
	public Material four;
	public int player = 1;

	private GameObject campos;
	private Vector3 pos;
	private float scale;
	public GameObject healthBar;
	public GameObject firstbase;
	
	void Start () {
		campos = GameObject.Find ("Cameras/Camera");

		// Detaching from the parent keeps the bar's current world pose, but it stops following the
		// parent's later movement.
		transform.parent = null;
	}

	bool flash = false;

	void FlashOff(){
		healthbarcolor.enabled = false;
	}
	
	void FlashOn(){
		healthbarcolor.enabled = true;
	}

	void ColorCode(){
		if (DeathScript.health <= 1) {
			if (!flash){
				// FlashOn repeats every 0.5s from time 0 and FlashOff every 0.5s from 0.25s, so
				// the renderer shows for 0.25s and hides for 0.25s. The flash flag keeps these
				// from being scheduled again on every frame.
				InvokeRepeating("FlashOn", 0f, .5f);
				InvokeRepeating("FlashOff", .25f, .5f);
				flash = true;
			}
			
		} else {
			// CancelInvoke with no arguments stops both repeating calls, and re-enabling the
			// renderer makes sure the bar is not left hidden mid-blink.
			CancelInvoke();
			flash = false;
			healthbarcolor.enabled = true;
		} 
		// The bands share their edges, so the first test that matches wins: a health of exactly 2
		// gets material one. Above 5 no branch matches, so the last material stays.
		if (DeathScript.health <= 1) {
			healthbarcolor.material = zero;
		}
		else if ((DeathScript.health >= 1) && (DeathScript.health <= 2)) {
			healthbarcolor.material = one;
		}
		else if ((DeathScript.health >= 2) && (DeathScript.health <= 3)) {
			healthbarcolor.material = two;
		}
		else if ((DeathScript.health >= 3) && (DeathScript.health <= 4)) {
			healthbarcolor.material = three;
		}
		else if ((DeathScript.health >= 4) && (DeathScript.health <= 5)) {
			healthbarcolor.material = four;
		}
	}

	void Update () {
		pos = new Vector3(campos.transform.position.x, campos.transform.position.y - 20f, campos.transform.position.z - 20f);
		transform.rotation = Quaternion.LookRotation (transform.position - pos);

		if (Monolith.endgame) {
			// Destroy takes effect at the end of the frame, so the rest of this Update still runs
			// once more.
			Destroy(gameObject);
		}

		if (healthbarcolor)
			ColorCode ();


		// Remap gets an input range of 0 to 3.05 (2.85 + 0.2) and an output range of 0 to 1.5 for
		// the X scale. Only X changes; Y and Z are kept.
		scale = DeathScript.health.Remap (0, (float)(2.8500000 + 0.2000000), 0, (float)1.5000000);
		health.transform.localScale = new Vector3 (scale, health.transform.localScale.y, health.transform.localScale.z);
	}
}
