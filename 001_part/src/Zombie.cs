/*
 * Moves a physics-driven body that either wanders or, once it has a target and seesPlayer is set,
 * turns toward that target and pushes itself along. Other objects change its state through methods
 * such as setTarget, followSound, stopFollow and healthDown, and through collisions with tagged
 * weapons or a Hand trigger. Health is read in Update, and a non-player body at zero or below is
 * replaced by a dead-body prefab. A static reset flag shared by every instance, and the Hand
 * trigger, both remove the body and add one to WatcherSystem.zunits, at most once per instance.
 */
using UnityEngine;
using System.Collections;
using Rewired;

public class Zombie : MonoBehaviour {

	/// <summary>
	/// Force applied each physics step while chasing; wandering uses 75% of it.
	/// </summary>
	public float zombieSpeed;
	/// <summary>
	/// Slerp fraction per physics step, so 0.05 closes 5% of the remaining angle to the target
	/// heading on each step.
	/// </summary>
	public float zombieTurn = 0.05f;
	/// <summary>
	/// Chase target, set by setTarget or StopF and cleared after 6 seconds by StopF or StopF2.
	/// </summary>
	private GameObject followMe;
	public bool seesPlayer;

	public float health = 1.0f;

	/// <summary>
	/// Health lost per tagged weapon hit, from lowest to highest tier; ReadCSV overwrites these
	/// when a table is present.
	/// </summary>
	private float attackLow = 0.5f;
	private float attackMid = 0.75f;
	private float attackHigh = 1.0f;
	private float attackMax = 2.0f;

	/// <summary>
	/// Rebuilt from the current yaw on each step, with pitch and roll zeroed, as the start of each
	/// Slerp.
	/// </summary>
	private Quaternion smoothRotate;
	/// <summary>
	/// Wander heading that noBRAINS turns toward.
	/// </summary>
	private Quaternion newRot;

	private Rigidbody rb;

	public float wanderTime;

	private float timer;

	public GameObject body;

	/// <summary>
	/// Shared by all instances: while it is true, every Zombie destroys itself on its next Update.
	/// </summary>
	public static bool reset;
	/// <summary>
	/// Guards the zunits increment, because both the reset path and the Hand trigger add to it.
	/// </summary>
	private bool returned;

	public GameObject deadBody;
	public GameObject blood;
	public GameObject recycle;
	public GameObject spotted;

	/// <summary>
	/// Limits the spotted marker to one every 5 seconds.
	/// </summary>
	private bool spot;

	/// <summary>
	/// When true, the body turns away from its target, skips wandering and death handling, and
	/// keeps its inspector stats.
	/// </summary>
	public bool player;

	public bool walk; 
	public bool bite;
	public bool hit;
	public bool eat;

	void Start () 
	{
		smoothRotate = transform.rotation;
		newRot = transform.rotation;
		rb = GetComponent<Rigidbody>();
		// The int overload of Random.Range gives 0 to 359, so spawned bodies face different ways.
		transform.eulerAngles = new Vector3 (transform.eulerAngles.x, Random.Range(0, 360), transform.eulerAngles.z);

		ReadCSV();
	}

	/// <summary>
	/// Reads tuning values from a CSVTable on the same object; without a table, the inspector
	/// values stay. rb must already be set, which Start does first.
	/// </summary>
	void ReadCSV()
	{
		CSVTable table = transform.GetComponent<CSVTable>();

		if (table)
		{
			attackLow = float.Parse(table.Find_id("Attack_Low").value);
			attackMid = float.Parse(table.Find_id("Attack_Medium").value);
			attackHigh = float.Parse(table.Find_id("Attack_High").value);
			attackMax = float.Parse(table.Find_id("Attack_Max").value);

			if (!player) 
			{
				health = float.Parse (table.Find_id ("Zombie_Health").value);
				zombieSpeed = float.Parse (table.Find_id ("Zombie_Speed").value);
				zombieTurn = float.Parse (table.Find_id ("Zombie_Turn").value);
				rb.mass = float.Parse (table.Find_id ("Zombie_Weight").value);
				rb.drag = float.Parse (table.Find_id ("Zombie_Drag").value);
			}
		}
	}

	void Update () 
	{
		// Endgame zeroes health, so each non-player body dies in the same Update.
		if (Monolith.endgame) 
		{
			health = 0;
		}

		if (reset) 
		{
			if (!returned) 
			{
				WatcherSystem.zunits++;
				returned = true;
			}

			// Destroy takes effect at the end of the frame, so the rest of Update still runs this
			// frame.
			Destroy (this.gameObject);
			reset = true;
		}

		timer += Time.deltaTime;

		// Every wanderTime seconds, picks a new yaw within -90 to 89 degrees of the current one,
		// for example 10 becomes between -80 and 99.
		if (timer >= wanderTime) 
		{
			newRot.eulerAngles = new Vector3 (transform.eulerAngles.x, transform.eulerAngles.y + Random.Range(-90, 90), transform.eulerAngles.z);
			timer = 0f;
		}

		// Ragdoll destroys the object, so the herd count drops once, and only while
		// HerdSystem.time is under 20 and the map index is under 10.
		if (health <= 0 && !player) 
		{
			if (HerdSystem.time < 20 && MapManager.currentMap < 10) 
			{
				HerdSystem.zomAmount--;
			}

			Ragdoll ();
		}
	}

	void FixedUpdate () 
	{
		if (player) 
		{
			// Eating counts as walking even though the velocity is zeroed below.
			if (rb.velocity != Vector3.zero || eat == true) 
			{
				walk = true;
			}
			else 
			{
				walk = false;
			}
		}

		else 
		{
			if (rb.velocity != Vector3.zero || eat == true) 
			{
				walk = true;
			}
			else 
			{
				walk = false;
			}
		}

		if (eat == true) 
		{
			// Holds the body still on every physics step while it eats.
			rb.velocity = Vector3.zero;
		}

		// A non-player with seesPlayer set but no target does neither branch and stands idle.
		if (seesPlayer == true && followMe != null) 
			{
				BRAINS ();
			} 

			else
			{
				if (seesPlayer == false && player == false) 
				{
					noBRAINS ();
				}
			}
	}

	void noBRAINS()
	{
		// Turns only about the vertical axis toward newRot and pushes forward at reduced force.
		smoothRotate.eulerAngles = new Vector3 (0.0f, transform.eulerAngles.y, 0.0f);
		transform.rotation = Quaternion.Slerp (smoothRotate, newRot, zombieTurn);
		rb.AddForce (transform.forward * zombieSpeed * 0.75f);
	}

	void BRAINS()
	{
		if (seesPlayer == true) 
		{
			smoothRotate.eulerAngles = new Vector3 (0.0f, transform.eulerAngles.y, 0.0f);
			// A player body instead faces away from the target and pushes along -forward.
			Quaternion rotateTarget = Quaternion.LookRotation (followMe.transform.position - transform.position);

			if (player == true) 
			{
				rotateTarget = Quaternion.LookRotation (transform.position - followMe.transform.position);
				transform.rotation = Quaternion.Slerp(smoothRotate, rotateTarget, zombieTurn);
			}

			else 
			{
				transform.rotation = Quaternion.Slerp(smoothRotate, rotateTarget, zombieTurn);
			}

			if (eat == false) 
			{
				if (player == true) 
				{
					rb.AddForce (-transform.forward * zombieSpeed);
				} 

				else 
				{
					rb.AddForce (transform.forward * zombieSpeed);
				}
			}

			// Raises the marker to a fixed height of 2.5 above the ground plane.
			if (spot == false) 
			{
				GameObject prefab = Instantiate (spotted, transform.position, Quaternion.identity) as GameObject;			
				prefab.transform.position = new Vector3 (this.transform.position.x, 2.5f, this.transform.position.z);
				spot = true;
				StartCoroutine (SpottedCool ());
			}
		} 
		
		else 
		{
				rb.velocity = new Vector3 (0,0,0);
			spot = false;
		}
	}

	IEnumerator SpottedCool()
	{
		yield return new WaitForSeconds(5.0F);
		spot = false;
	}

	void startFollow(){
		seesPlayer = true;
	}

	void followSound(){
		seesPlayer = true;
		// Passes the current target into StopF, which keeps it for 6 seconds and then clears it;
		// each call starts its own timer, so the earliest timer to finish clears the target.
		StartCoroutine ("StopF", followMe);
	}

	IEnumerator StopF(GameObject audio)
		{
			followMe = audio;
			seesPlayer = true;
			yield return new WaitForSeconds(6.0F);
			followMe = null;
			seesPlayer = false;
		}

	void stopFollow(){
		seesPlayer = false;
	}

	/// <summary>
	/// Stops the chase after a 6 second delay rather than at once.
	/// </summary>
	void stopFollowC()
	{
		StartCoroutine("StopF2");
	}

		IEnumerator StopF2()
		{
			yield return new WaitForSeconds(6.0F);
			followMe = null;
			seesPlayer = false;
		}

	/// <summary>
	/// Because Destroy is deferred, the transform is still readable for the spawns below; the dead
	/// body takes this object's name.
	/// </summary>
	void  Ragdoll(){
		Destroy (this.gameObject);

       if(deadSound != null)
        {
            Instantiate(deadSound, transform.position, Quaternion.identity);
        }

        var holder = Instantiate(deadBody, transform.position, transform.rotation) as GameObject;
		holder.transform.name = transform.name;
}
	public GameObject hitSound;

		/// <summary>
		/// Damage shows in the next Update's death check; the blood effect lasts 100 seconds.
		/// </summary>
		void healthDown(float strength){

		if (this.hitSound != null)
        {
                Instantiate(this.hitSound, transform.position, Quaternion.identity);
        }

			GameObject hole = Instantiate(blood, transform.position, transform.rotation) as GameObject;
			Destroy(hole, 100);
			health -= strength;
	}

	public GameObject deadSound;

		void setTarget(GameObject player){
			followMe = player;
	}

	/// <summary>
	/// Removes the body with a recycle effect that lasts 5 seconds.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Hand") 
		{
			if (!returned) 
			{
				WatcherSystem.zunits++;
				returned = true;
			}

			GameObject prefab = Instantiate (recycle, transform.position, transform.rotation) as GameObject;		
			Destroy(prefab, 5);

			Destroy (this.gameObject);
		}
			

	}

	/// <summary>
	/// While touching a tree, pushes sideways by 50 along the body's right on each physics step.
	/// </summary>
	void OnCollisionStay(Collision hit)
	{
		if (!player)
		{
			if (hit.gameObject.CompareTag ("Tree")) 
			{
				rb.AddForce (transform.right * 50);
			}
		}
	}

	/// <summary>
	/// The else-if chain applies only the highest matching tier per collision; player bodies take
	/// no damage here.
	/// </summary>
	void OnCollisionEnter(Collision hit)
	{
		if (player == false) 
		{
			if (hit.gameObject.CompareTag ("Attack_Max")) 
			{
		if (this.hitSound != null)
		{
				Instantiate(this.hitSound, transform.position, Quaternion.identity);
		}
				
				GameObject hole = Instantiate (blood, transform.position, transform.rotation) as GameObject;
				Destroy (hole, 100);
				health = health - attackMax;
			}

			else if (hit.gameObject.CompareTag ("Attack_High")) 
			{
		if (this.hitSound != null)
        {
                Instantiate(this.hitSound, transform.position, Quaternion.identity);
        }

				GameObject hole = Instantiate (blood, transform.position, transform.rotation) as GameObject;
				Destroy (hole, 100);
				health = health - attackHigh;
			}

			else if (hit.gameObject.CompareTag ("Attack_Medium")) 
			{
			if (this.hitSound != null)
			{
					Instantiate(this.hitSound, transform.position, Quaternion.identity);
			}

				GameObject hole = Instantiate (blood, transform.position, transform.rotation) as GameObject;
				Destroy (hole, 100);
				health = health - attackMid;
			}

			else if (hit.gameObject.CompareTag ("Attack_Low")) 
			{
			if (this.hitSound != null)
			{
                Instantiate(this.hitSound, transform.position, Quaternion.identity);
			}

				GameObject hole = Instantiate (blood, transform.position, transform.rotation) as GameObject;
				Destroy (hole, 100);
				health = health - attackLow;
			}
		}
	}
}
