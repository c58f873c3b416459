/*
 * Gives a zombie its bite. Trigger contact with companions, players, NPCs or a PlayerBody sends
 * healthDown with biteStrength, and one shared cooldown gates every kind of bite.
 * Player-controlled zombies in slots 1 to 4 also start a swing timer from their trigger buttons.
 * Biting a PlayerBody sets zom.eat, which stays set until the bitten object is destroyed or leaves
 * the trigger after the cooldown.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;
using Rewired;

public class ZombieBite : MonoBehaviour {

	/// <summary>
	/// A swing becomes available again after swingLength plus coolDown, so 1 + 3 gives 4 seconds.
	/// </summary>
	public float swingLength = 1.0f;
	public float coolDown = 3.0f;

	public float biteStrength = 1.0f;

	public bool canSwing = true;
	public MeleeHUD hud;
	public int player;
	private bool cool;

	public ZombieController zom;

	public GameObject sound;

	private GameObject target;
	private bool started;

	void Start () 
	{
		ReadCSV();
	}

	/// <summary>
	/// InvariantCulture makes a value such as "1.5" parse the same under any locale.
	/// </summary>
	void ReadCSV()
	{
		CSVTable table = transform.GetComponent<CSVTable>();

		if (table)
		{
			swingLength = float.Parse(table.Find_id("Zombie_Bite_Duration").value, CultureInfo.InvariantCulture);
			coolDown = float.Parse(table.Find_id("Zombie_Bite_Cooldown").value, CultureInfo.InvariantCulture);
			biteStrength = float.Parse(table.Find_id("Zombie_Bite_Strength").value, CultureInfo.InvariantCulture);
		}
	}

	void Update () 
	{
		// Slot 0 or any other value skips input and HUD updates.
		if (player == 1 || player == 2 || player == 3 || player == 4) {

			if (player == 1) 
			{
				// && binds tighter than ||, so either trigger starts a swing only while canSwing
				// holds.
				if (Players.p1R1 == true && canSwing == true || Players.p1R2 == true && canSwing == true) 
				{
					StartCoroutine ("SwingTime");
					canSwing = false;
				}
			}

			if (player == 2) 
			{
				if (Players.p2R1 == true && canSwing == true || Players.p2R2 == true && canSwing == true) 
				{
					StartCoroutine ("SwingTime");				
					canSwing = false;
				}
			}

			if (player == 3) 
			{
				if (Players.p3R1 == true && canSwing == true || Players.p3R2 == true && canSwing == true) 
				{
					StartCoroutine ("SwingTime");				
					canSwing = false;
				}
			}

			if (player == 4) 
			{
				if (Players.p4R1 == true && canSwing == true || Players.p4R2 == true && canSwing == true) 
				{
					StartCoroutine ("SwingTime");				
					canSwing = false;
				}
			}

			HUD ();
		}

		// Feeding ends once the bitten object is destroyed, because Unity then compares it equal
		// to null.
		if (started == true) 
		{
			if (target == null) 
			{
				zom.eat = false;
				started = false;
			}
		}
	}

	void HUD()
	{
		if (hud != null) 
		{
			hud.coolDown = 1.0f;
		}
	}

	void OnTriggerStay(Collider player)
	{
		// Companions and NPCs must be within 1 unit of this transform, while other players need
		// only overlap the trigger.
		float distance = Vector3.Distance (player.transform.position, transform.position);

		if (player.gameObject.tag == "Companion" && cool == false && distance < 1.0f) 
		{
			player.gameObject.SendMessage ("healthDown", biteStrength); 
			StartCoroutine ("BiteDelay");
			cool = true;

			if (zom != null) 
			{
				zom.bite = true;
				Instantiate (sound, transform.position, Quaternion.identity);
			}
		}

		// cool is set inside each branch, so at most one branch bites per call.
		if (player.CompareTag ("Player") && cool == false && player.transform.name != "NPC") 
		{
			player.SendMessage ("healthDown", biteStrength); 

			// Vibrates motor 0 at full strength for half a second, on the Rewired player picked by
			// the object's name.
			int player_id = 0;
			float strength = 1.0f;
			float dur = 0.5f;

			if (player.transform.name == "Player1") 
			{
				ReInput.players.Players [0].SetVibration (player_id, strength, dur);
			}

			if (player.transform.name == "Player2") 
			{
				ReInput.players.Players [1].SetVibration (player_id, strength, dur);
			}

			if (player.transform.name == "Player3") 
			{
				ReInput.players.Players [2].SetVibration (player_id, strength, dur);
			}

			if (player.transform.name == "Player4") 
			{
				ReInput.players.Players [3].SetVibration (player_id, strength, dur);
			}

			StartCoroutine ("BiteDelay");
			cool = true;

			if (zom != null) 
			{
				zom.bite = true;
				Instantiate (sound, transform.position, Quaternion.identity);
			}
		}

		if (player.CompareTag ("Player") && cool == false && player.transform.name == "NPC") 
		{
			float distanceNPC = Vector3.Distance (player.transform.position, transform.position);
			if (distanceNPC < 1.0f)
			{
				player.SendMessage ("healthDown", biteStrength); 
				StartCoroutine ("BiteDelay");
				cool = true;

				if (zom != null) 
				{
					zom.bite = true;
					Instantiate (sound, transform.position, Quaternion.identity);
				}
			}
		}

		// Biting a body starts feeding and records the target, which Update watches.
		if (player.CompareTag ("PlayerBody") && cool == false && player.transform.name != "NPC") 
		{
			player.SendMessage ("healthDown", biteStrength); 
			StartCoroutine ("BiteDelay");
			cool = true;

			if (zom != null) 
			{
				zom.eat = true;
				started = true;
				target = player.gameObject;
				Instantiate (sound, transform.position, Quaternion.identity);
			}
		}
	} 

	void OnTriggerExit(Collider player)
	{
		// Feeding ends on exit only when the bite is off cooldown, so during the bite cooldown
		// eat stays set until the target is destroyed.
		if (player.CompareTag ("PlayerBody") && cool == false && transform.name != "NPC") 
		{
			zom.eat = false;
		}
	}
	IEnumerator BiteDelay()
	{
		// One shared cooldown (coolDown seconds) covers every kind of bite.
		yield return new WaitForSeconds(coolDown);
		cool = false;
	}
	IEnumerator SwingTime()
	{
		yield return new WaitForSeconds(swingLength + coolDown);
		canSwing = true;
	}
}
