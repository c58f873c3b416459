/*
 * Runs one zombie enemy, and on Awake it may swap itself for a variant prefab chosen from static
 * area flags and the scene's build index. Each frame, Update turns the zombie at random headings,
 * checks for death, and runs FindPlayers. FindPlayers moves it between three states: wandering,
 * following a sound, and chasing a target. The wandering, target, hearSound and seesPlayer fields
 * hold that state, and SetSoundTarget and the distance checks change it. Tagged attack colliders
 * lower health by amounts tied to difficulty and rumble the attacking player's controller. At zero
 * health Ragdoll swaps the zombie for a dead body and may drop loot.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.UI;
using Rewired;

public class ZombieController : MonoBehaviour {

	private float yPos;
	public GameObject[] Players;
	public float speed;
	public float turn = 0.08f;
	/// <summary>
	/// smoothRotate is rebuilt each frame as the current yaw only, and each Slerp starts from it.
	/// newRot is the wander heading that WanderTimer picks.
	/// </summary>
	private Quaternion smoothRotate, newRot;

	public float wanderTime;
	private bool seesPlayer = false, hearSound = false;

	private float timer = 0;
	public float spawnrate = 2f;
	public float health = 1;

	private bool wandering = true;
	/// <summary>
	/// The object being chased or followed: a player, an entry of Bodies, or the object of a heard
	/// sound. A null or destroyed target sends FindPlayers back to wandering.
	/// </summary>
	private GameObject target;
	private float playerDist, targetDist;
	public float proximityDist;
	public float fovDist;
	private bool playerInDist, playerInProx;
	public float escapeDist;

	private float playerAngle;
	public float fovAngle;
	private bool playerInAngle;
	public bool kidferal;
	public bool spitter;

	public GameObject vomit;
	public bool explosive;
	public GameObject explosion;
	public bool incubator;
	public GameObject zombie, spawnpos;
	private bool spawning;
	private bool spitting, canSpit;

	private Transform sound;
	public bool onFire;
	public GameObject[] Bodies;
	private Rigidbody rb;
	public static bool reset;
	public GameObject flameBody;
	public GameObject deadBody;
	public bool sameParent;
	public GameObject spotted;
	private bool spot;
	public GameObject blood, recycle;
	public bool player;

	public bool walk, bite, hit, eat, spit;
	public GameObject hitSound, deadSound;

	private int drop;
	public GameObject bone;
	private int bulletdrop;
	public GameObject bullets;

	/// <summary>
	/// Damage per hit for each attack tag. ReadCSV loads them and Update overwrites them from
	/// SaveOptions.difficulty every frame, so CSV values only last while difficulty is below 0.
	/// </summary>
	private float attackLow=.5f, attackMid=.75f, attackHigh=1f, attackMax=2f;
	public int dropRate = 30;
	public int bulletdropRate = 10;

	/// <summary>
	/// The pose captured at the end of Start. OnEnable restores it when the object is re-enabled.
	/// </summary>
	private Quaternion startRot;
	private Vector3 startPos;
	private bool started=false;
	private Vector3 lootPos;

    public bool rot;
 

	private GameObject vomitfx;

    public GameObject zombiePrego;
    public GameObject zombieAbomination;
    public GameObject zombieFeral;
    public GameObject zombieFeralabom;
    public GameObject zombieIncubator;
    public GameObject zombieExplosivo;
    public GameObject zombieBoss;
    public GameObject zombieSpitter;

    void Awake() {
        // Random.Range with ints excludes the top, so value is 0 to 14 and each number has a 1 in
        // 15 chance. The blocks below test different numbers, so at most one replacement is
        // spawned per Awake.
        int value = Random.Range(0, 15);

        if (Shards.cave || Shards.crypt || Shards.hospital) {
            if (value == 1) {
                // The replacement keeps this object's name and parent. Destroy waits until the end
                // of the frame, so the rest of Awake still runs.
                if (zombieAbomination) { GameObject instance = (GameObject)Instantiate(zombieAbomination, transform.position, transform.rotation); instance.transform.name = transform.name; instance.transform.parent = transform.parent; Destroy(gameObject); }
            } else if (value == 6) {
                if (zombiePrego) { GameObject instance = (GameObject)Instantiate(zombiePrego, transform.position, transform.rotation); instance.transform.name = transform.name; instance.transform.parent = transform.parent; Destroy(gameObject); }
            }
        }

        // This block needs all three flags set, unlike the one above, which needs any one.
        if (Shards.cave && Shards.crypt && Shards.hospital) {
            if (value == 4) {
                if (zombieFeral) { GameObject instance = (GameObject)Instantiate(zombieFeral, transform.position, transform.rotation); instance.transform.name = transform.name; instance.transform.parent = transform.parent; Destroy(gameObject); }
            } else if (value == 5) {
                if (zombieFeralabom) { GameObject instance = (GameObject)Instantiate(zombieFeralabom, transform.position, transform.rotation); instance.transform.name = transform.name; instance.transform.parent = transform.parent; Destroy(gameObject); }
            } else if (value == 7) {
                // The same feral prefab as value 4, but placed at height 3 rather than at this
                // zombie's height.
                if (zombieFeral) { Vector3 zPos = new Vector3(transform.position.x, 3, transform.position.z); GameObject instance = (GameObject)Instantiate(zombieFeral, zPos, transform.rotation); instance.transform.name = transform.name; instance.transform.parent = transform.parent; Destroy(gameObject); }
            }
        }

        if (Shards.cave || (SceneManager.GetActiveScene().buildIndex == 10 || SceneManager.GetActiveScene().buildIndex == 11)) {
            if (value == 2) {
                if (zombieExplosivo) { GameObject instance = (GameObject)Instantiate(zombieExplosivo, transform.position, transform.rotation); instance.transform.name = transform.name; instance.transform.parent = transform.parent; Destroy(gameObject); }
            }
        }
        else if (Shards.crypt || (SceneManager.GetActiveScene().buildIndex == 12 || SceneManager.GetActiveScene().buildIndex == 13)) {
            if (value == 2) {
                if (zombieSpitter) { GameObject instance = (GameObject)Instantiate(zombieSpitter, transform.position, transform.rotation); instance.transform.name = transform.name; instance.transform.parent = transform.parent; Destroy(gameObject); }
            }
        }
        // This test is independent of the chain above. It uses value 3, so it cannot clash with
        // the value 2 swaps.
        if (Shards.hospital || (SceneManager.GetActiveScene().buildIndex == 14 || SceneManager.GetActiveScene().buildIndex == 15)) {
            if (value == 3) {
                if (zombieIncubator) { GameObject instance = (GameObject)Instantiate(zombieIncubator, transform.position, transform.rotation); instance.transform.name = transform.name; instance.transform.parent = transform.parent; Destroy(gameObject); }
            }
        }

    }

    void OnEnable() {
        // The first enable happens before Start sets started, so only later enables restore the
        // saved pose.
        if(started == true) { transform.position = startPos; transform.rotation = startRot; }
    }

    void Start() {
        if (spitter) { canSpit = true; }
        started = true;
        Players = GameObject.FindGameObjectsWithTag( "Player" );
        // Spawned zombies face a random yaw unless they are burning or have rot set, which keeps
        // the placed rotation.
        if (!onFire && !rot){ transform.eulerAngles = new Vector3(transform.eulerAngles.x, Random.Range(0,360), transform.eulerAngles.z); }
		smoothRotate = this.transform.rotation;
		newRot = this.transform.rotation;
		target = null;
		sound = null;
		// rb must be assigned before ReadCSV, because ReadCSV writes rb.mass and rb.drag.
		rb = GetComponent<Rigidbody> ();

		ReadCSV ();

		// The start pose is saved after the random yaw, so a re-enabled zombie keeps the heading
		// it first got.
		startPos = transform.position;
		startRot = transform.rotation;
	}
	/// <summary>
	/// Loads tuning values from a CSVTable on the same object if one is present. If there is none,
	/// the inspector and field defaults stay.
	/// </summary>
	void ReadCSV(){

		CSVTable difficultyCSV = transform.GetComponent<CSVTable> ();
		if (difficultyCSV) {
			
			// The invariant culture makes a value such as "0.5" parse the same on any system
			// locale.
			attackLow = float.Parse(difficultyCSV.Find_id("Attack_Low").value, CultureInfo.InvariantCulture);
			attackMid = float.Parse(difficultyCSV.Find_id("Attack_Medium").value, CultureInfo.InvariantCulture);
			attackHigh = float.Parse(difficultyCSV.Find_id("Attack_High").value, CultureInfo.InvariantCulture);
			attackMax = float.Parse(difficultyCSV.Find_id("Attack_Max").value, CultureInfo.InvariantCulture);

			// Zombies flagged as player keep their own health, speed, physics and drop rate and
			// only take the attack values.
			if (!player) {
				health = float.Parse(difficultyCSV.Find_id("Zombie_Health").value, CultureInfo.InvariantCulture);
				speed = float.Parse(difficultyCSV.Find_id("Zombie_Speed").value, CultureInfo.InvariantCulture);
				rb.mass = float.Parse(difficultyCSV.Find_id("Zombie_Weight").value, CultureInfo.InvariantCulture);
				rb.drag = float.Parse(difficultyCSV.Find_id("Zombie_Drag").value, CultureInfo.InvariantCulture);
				dropRate = int.Parse(difficultyCSV.Find_id("Zombie_DropRate").value);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (vomitfx) { vomitfx.transform.position = transform.position; vomitfx.transform.rotation = transform.rotation; }
		// Difficulty 0 makes every attack tier deal 2, difficulty 1 uses 0.5/0.75/1/2, and
		// difficulty 2 or higher uses 0.35/0.5/1/2.
		if (SaveOptions.difficulty == 0) {	 attackLow=2; attackMid=2; attackHigh=2; 	attackMax=2;    }
		else if (SaveOptions.difficulty == 1){ attackLow=.5f;  attackMid=.75f; attackHigh=1; attackMax=2; }
		else if (SaveOptions.difficulty >= 2){ attackLow=.35f; attackMid=.5f;  attackHigh=1; attackMax=2; }

		// Loot appears one unit above the zombie. Update refreshes this point each frame, so
		// Ragdoll uses the latest position.
		lootPos = new Vector3 (transform.position.x,transform.position.y+1, transform.position.z);

		WanderTimer ();

		if(Monolith.endgame){ health=0; }

		SystemsImplement ();

        // Burning costs 0.1 health per second, so health 1 lasts about 10 seconds.
        if (onFire) { health -= (1.0f / 10.0f) * Time.deltaTime; }

        // Sensing and movement only run while the zombie is above 0.2 on the y axis.
        if (transform.position.y > 0.2f || transform.position.y > 0.2f) { FindPlayers(); }
	
	
	}

	/// <summary>
	/// Handles global removal and death. It is called from Update before the burning damage for
	/// this frame is applied.
	/// </summary>
	void SystemsImplement(){

		// reset is static, so setting it removes every zombie that runs an Update while it is
		// true.
		if (reset) { Destroy (this.gameObject); }
		if (health <= 0 && !player) {

			// The herd count drops only while HerdSystem.time is under 20, and only for zombies
			// strictly inside the square from -80 to 80 on x and z that are not kidferal.
			if (HerdSystem.time < 20) {	
				if (transform.position.x > -80) {
					if (transform.position.x < 80) {
						if (transform.position.z > -80) {
							if (transform.position.z < 80) {
								if (!kidferal) {
									HerdSystem.zomAmount--;
								}
							}
						}
					}
				}
			}
			Ragdoll ();
		}

	}


	/// <summary>
	/// Replaces the zombie with deadBody and rolls for loot. Destroy takes effect at the end of the
	/// frame, so the code after it still runs with this transform.
	/// </summary>
	void Ragdoll(){
	
		Destroy (this.gameObject);
		if (deadSound != null && !Monolith.endgame) { Instantiate (deadSound, transform.position, Quaternion.identity); }  //sound

		if (sameParent) {
			GameObject instance = (GameObject)Instantiate (deadBody, transform.position, transform.rotation);
			instance.transform.name = transform.name;
			instance.transform.parent = transform.parent;
		} else {
			GameObject instance = (GameObject)Instantiate (deadBody, transform.position, transform.rotation);
			instance.transform.name = transform.name;
		}

		if (!Monolith.endgame) {
			// Random.Range(0,100) returns 0 to 99. With dropRate 30: level 1 compares 15 (integer
			// division), so 16 in 100. Level 2 gives 31 in 100. Level 3 compares 45, so 46 in 100.
			if (Home.level == 1) {
				drop = Random.Range (0, 100);
				if (dropRate / 2 >= drop) { Instantiate (bone, lootPos, Quaternion.identity); }
			}
			if (Home.level == 2) {
				drop = Random.Range (0, 100);
				if (dropRate >= drop) { Instantiate (bone, lootPos, Quaternion.identity); }
			}
			if (Home.level == 3) {
				drop = Random.Range (0, 100);
				if (dropRate * 1.5f >= drop) { Instantiate (bone, lootPos, Quaternion.identity); }
			}
			// Bullets only drop after TutorialQuest.finished. With bulletdropRate 10, difficulty
			// 2+ gives 6 in 100, difficulty 1 compares 6.67 so 7 in 100, and difficulty 0 gives 11
			// in 100.
			if (bullets && TutorialQuest.finished) {
				if (SaveOptions.difficulty >= 2) {
					bulletdrop = Random.Range (0, 100);
					if (bulletdropRate / 2 >= bulletdrop) { Instantiate (bullets, lootPos, Quaternion.identity); }
				}
				if (SaveOptions.difficulty == 1) {
					bulletdrop = Random.Range (0, 100);
					if (bulletdropRate / 1.5f >= bulletdrop) { Instantiate (bullets, lootPos, Quaternion.identity); }
				}
				if (SaveOptions.difficulty == 0) {
					bulletdrop = Random.Range (0, 100);
					if (bulletdropRate >= bulletdrop) { Instantiate (bullets, lootPos, Quaternion.identity); }
				}
			}
		}
	}
	/// <summary>
	/// Applies a hit of the given strength: it sets the hit flag, plays a sound if one is set, and
	/// spawns blood that is removed after 100 seconds.
	/// </summary>
	void healthDown(float strength){

		hit = true;
		if (hitSound != null) { Instantiate(hitSound, transform.position , Quaternion.identity); }  //sound
		GameObject instance = (GameObject)Instantiate (blood, this.transform.position, this.transform.rotation);  //blood
		Destroy (instance, 100);

		health -= strength;
	}

	void Search(){

	}
	/// <summary>
	/// Runs the state machine each frame. When wandering it scans for targets, with no target it
	/// resets to wandering, and otherwise it follows a sound or chases.
	/// </summary>
	void FindPlayers(){

		if (wandering) {
			WanderAround ();

			if (Players != null) {
				// A target is found if it is within fovDist and inside fovAngle, or within
				// proximityDist at any angle. Example: fovDist 10, fovAngle 45, proximityDist 3. A
				// player 8 away at 30° is seen, at 90° is not, and 2 away at 90° is seen. Later
				// matches overwrite target.
				foreach (GameObject Player in Players) {
					if(Player != null){
						playerDist = Vector3.Distance (Player.transform.position, this.transform.position);
						Vector3 targetDir = Player.transform.position - transform.position;
						Vector3 forward = transform.forward;
						playerAngle = Vector3.Angle(targetDir, forward);

						if (playerDist <= fovDist) {
							playerInDist = true;
						} else {
							playerInDist = false;
						}
						if (playerDist <= proximityDist) {
							playerInProx = true;
						} else {
							playerInProx = false;
						}
						if (playerAngle <= fovAngle) {
							playerInAngle = true;
						} else {
							playerInAngle = false;
						}
						if ((playerInDist && playerInAngle) || playerInProx) {
							target = Player;
							wandering = false;
							seesPlayer = true;
						}
					}
				}
			}
			// Entries in Bodies pass the same test as players. Because they are checked second, a
			// body that qualifies wins over a player found in the same frame.
			if (Bodies != null) {
				foreach (GameObject Body in Bodies) {
					if(Body != null){
						playerDist = Vector3.Distance (Body.transform.position, this.transform.position);
						Vector3 targetDir = Body.transform.position - transform.position;
						Vector3 forward = transform.forward;
						playerAngle = Vector3.Angle(targetDir, forward);

						if (playerDist <= fovDist) {
							playerInDist = true;
						} else {
							playerInDist = false;
						}
						if (playerDist <= proximityDist) {
							playerInProx = true;
						} else {
							playerInProx = false;
						}
						if (playerAngle <= fovAngle) {
							playerInAngle = true;
						} else {
							playerInAngle = false;
						}
						if ((playerInDist && playerInAngle) || playerInProx) {
							target = Body;
							wandering = false;
							seesPlayer = true;
						}
					}
				}
			}

		} else if(!target){ seesPlayer = false; hearSound = false; wandering = true; if(spawning){CancelInvoke(); spawning=false;} }
		else {
			// While following a sound the zombie keeps scanning for players. A sighting replaces
			// the sound's object as target and clears the sound.
			if (hearSound == true) {
				GetSound ();
				if (Players != null) {
					foreach (GameObject Player in Players) {
						if(Player != null){
							playerDist = Vector3.Distance (Player.transform.position, this.transform.position);
							Vector3 targetDir = Player.transform.position - transform.position;
							Vector3 forward = transform.forward;
							playerAngle = Vector3.Angle(targetDir, forward);
							
							if (playerDist <= fovDist) {
								playerInDist = true;
							} else {
								playerInDist = false;
							}
							if (playerDist <= proximityDist) {
								playerInProx = true;
							} else {
								playerInProx = false;
							}
							if (playerAngle <= fovAngle) {
								playerInAngle = true;
							} else {
								playerInAngle = false;
							}
							if ((playerInDist && playerInAngle) || playerInProx) {
								target = Player;
								wandering = false;
								seesPlayer = true;
							}
						}
					}
				}
				if (seesPlayer) {	sound = null;	hearSound = false; }

			} else {
				
				// GetPlayer only moves the zombie while seesPlayer is true.
				if (seesPlayer) {	GetPlayer ();	}
				targetDist = Vector3.Distance (target.transform.position, this.transform.position);
				playerDist = targetDist;
				
				// The chase ends once the target is escapeDist or farther away, and the next frame
				// starts wandering.
				if (targetDist >= escapeDist) { 
					target = null;	seesPlayer = false;	hearSound = false;	wandering = true;
				}
				// A far-off zombie is removed when FPSCounter.fps is below 20.
				if(targetDist>200 && FPSCounter.fps<20){ Destroy (this.gameObject); }
			}

			// While following a sound, playerDist is whatever the last distance check stored,
			// not the distance to the current target.
			if (spitter && playerDist < 7 && canSpit) { StartCoroutine ("Spit"); }
			// InvokeRepeating first fires after spawnrate seconds and then every spawnrate
			// seconds. With the default 2 it spawns at 2, 4 and 6 seconds while the target is
			// within 15.
			if (incubator && playerDist < 15) { if (spawning == false) {InvokeRepeating ("Incubate", spawnrate, spawnrate); spawning = true;}
			} else if (spawning) { CancelInvoke (); spawning=false; }
		}
		
	}
	void Incubate(){

		Instantiate (zombie, spawnpos.transform.position, Quaternion.identity);
	}
	/// <summary>
	/// Runs a 5-second spit cycle. The vomit effect spawns at once, the spit phase lasts 2 seconds,
	/// and canSpit returns 3 seconds after that. Update keeps vomitfx on the zombie's pose.
	/// </summary>
	IEnumerator Spit(){
		spitting = true; canSpit = false;
		spit = true; GameObject instance = (GameObject)Instantiate (vomit, transform.position, transform.rotation); vomitfx = instance;
		yield return new WaitForSeconds (2);
		walk = false; spitting = false;
		yield return new WaitForSeconds (3);
		walk=true; canSpit = true;
	}
	void GetPlayer(){
		hearSound = false;
		// Only yaw is kept in the starting rotation. Each frame the Slerp covers the fraction turn
		// (0.08 by default) of the remaining angle to the target, so turning speed depends on
		// frame rate.
		smoothRotate.eulerAngles = new Vector3 (0, transform.eulerAngles.y,0);
		Quaternion lookRotation = Quaternion.LookRotation (target.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp (smoothRotate, lookRotation, turn);
		if (!eat && !spitting) {
			// Chasing moves at twice the wander speed. The zombie stays still while eating or
			// spitting.
			transform.position += transform.forward * Time.deltaTime * (speed * 2);
			if (!bite) {
				walk = true;
			} else {
				walk = false;
			}
		} else { walk = false; }

		// The spotted marker is spawned 1.5 units up once per sighting. WanderAround clears spot
		// so the next sighting shows it again.
		if (!spot) { GameObject instance = (GameObject)Instantiate (spotted, transform.position, Quaternion.identity); instance.transform.position = new Vector3 (transform.position.x,transform.position.y+1.5f,transform.position.z); spot = true;}

	}

	void WanderAround(){
		smoothRotate.eulerAngles = new Vector3 (0, transform.eulerAngles.y,0);
		// Each frame the zombie turns 5% of the remaining angle toward the heading chosen by
		// WanderTimer, then walks forward at base speed.
		transform.rotation = Quaternion.Slerp (smoothRotate, newRot, 0.05f);
		if (!eat) {
			transform.position += transform.forward * Time.deltaTime * speed;
		}
		if (!spitting) { walk = true; }
		spot = false;
	}
	void WanderTimer(){
		timer = timer + Time.deltaTime;
		if (timer >= wanderTime) {
			// The new heading is the current yaw plus a whole number of degrees from -90 to 89.
			// The timer runs in every state, but only WanderAround uses newRot.
			newRot.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + Random.Range(-90,90), transform.eulerAngles.z);
			timer = 0;
		}
	}
	public void SetSoundTarget(Transform newSound){
		// Only a wandering zombie reacts to a sound, so a chasing zombie ignores new sounds. The
		// sound's object becomes the target, so FindPlayers treats it as active.
		if (wandering) { sound = newSound; target = sound.gameObject; hearSound = true; wandering = false; }
	}
	void GetSound(){
		smoothRotate.eulerAngles = new Vector3 (0, transform.eulerAngles.y,0);
		Quaternion lookRotation = Quaternion.LookRotation (sound.position - transform.position);
		transform.rotation = Quaternion.Slerp (smoothRotate, lookRotation, 0.05f);
		if (!eat) {
			// Following a sound moves at 1.5 times the base speed, between wandering and chasing.
			transform.position += transform.forward * Time.deltaTime * (speed * 1.5f);
		}
		if (!spot) { GameObject instance = (GameObject)Instantiate (spotted, transform.position, Quaternion.identity); instance.transform.position = new Vector3 (transform.position.x,transform.position.y+1.5f,transform.position.z); spot = true;}

	}


	void OnCollisionStay(Collision hit) {
		// Each physics step in contact with a CantPlace object pushes the zombie 0.5 units back
		// along that object's forward axis.
		if (hit.gameObject.CompareTag("CantPlace")){ transform.position -= hit.transform.forward * 0.5f; }
		if(player==false && hit.gameObject.CompareTag("Tree")){ rb.AddForce(transform.right * 50); }

		// Touching fire kills a zombie that is not already burning and swaps it for flameBody with
		// the same name and parent.
		if (hit.gameObject.CompareTag ("Fire") && onFire == false) {
			Destroy (this.gameObject);
			if (deadSound != null) { Instantiate (deadSound, transform.position, Quaternion.identity); }
			GameObject instance = (GameObject)Instantiate (flameBody, transform.position, transform.rotation);
			instance.transform.name = transform.name;
			instance.transform.parent = transform.parent;
		}
	}

	void OnCollisionEnter(Collision col){
		if (player == false) {
			if (explosive) {
				if (col.gameObject.CompareTag ("Player") || col.gameObject.CompareTag ("CantPlace")) {
					if (col.gameObject.CompareTag ("CantPlace")) {
						// SendMessage needs a Blowup receiver on the hit object. By default Unity
						// logs an error if none exists.
						col.gameObject.SendMessage ("Blowup");
					}
					Instantiate (explosion, transform.position, Quaternion.identity);
					Destroy (this.gameObject);
				}
			}

			// The attack tags form an else-if chain, so one collision applies at most one damage
			// tier.
			if (col.gameObject.CompareTag ("Attack_Max")) {
				if (hitSound != null) { Instantiate (hitSound, transform.position, Quaternion.identity); }  //sound
				GameObject instance0 = (GameObject)Instantiate (blood, this.transform.position, this.transform.rotation);  //blood
				Destroy (instance0, 100);
				hit = true;
				health -= attackMax;
				// The attacker's object name picks the Rewired player index 0 to 3. Motor 0
				// rumbles at full strength, for 0.25 seconds in this tier or 1 second when
				// Car.driver equals that player's number.
				if (col.transform.name == "Player1Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.25f;
					if(Car.driver == 1){ duration = 1.0f; }
					ReInput.players.Players[0].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player2Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.25f;
					if(Car.driver == 2){ duration = 1.0f; }
					ReInput.players.Players[1].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player3Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.25f;
					if(Car.driver == 3){ duration = 1.0f; }
					ReInput.players.Players[2].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player4Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.25f;
					if(Car.driver == 4){ duration = 1.0f; }
					ReInput.players.Players[3].SetVibration (motor, vibration, duration);
				}
			} else if (col.gameObject.CompareTag ("Attack_High")) {
				if (hitSound != null) { Instantiate (hitSound, transform.position, Quaternion.identity); }  //sound
				GameObject instance0 = (GameObject)Instantiate (blood, this.transform.position, this.transform.rotation);  //blood
				Destroy (instance0, 100);
				hit = true;
				health -= attackHigh;
				if (col.transform.name == "Player1Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.2f;
					if(Car.driver == 1){ duration = 1.0f; }
					ReInput.players.Players[0].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player2Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.2f;
					if(Car.driver == 2){ duration = 1.0f; }
					ReInput.players.Players[1].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player3Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.2f;
					if(Car.driver == 3){ duration = 1.0f; }
					ReInput.players.Players[2].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player4Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.2f;
					if(Car.driver == 4){ duration = 1.0f; }
					ReInput.players.Players[3].SetVibration (motor, vibration, duration);
				}
			} else if (col.gameObject.CompareTag ("Attack_Medium")) {
				if (hitSound != null) { Instantiate (hitSound, transform.position, Quaternion.identity); }  //sound
				GameObject instance0 = (GameObject)Instantiate (blood, this.transform.position, this.transform.rotation);  //blood
				Destroy (instance0, 100);
				hit = true;	health -= attackMid;
				if (col.transform.name == "Player1Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.15f;
					if(Car.driver == 1){ duration = 1.0f; }
					ReInput.players.Players[0].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player2Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.15f;
					if(Car.driver == 2){ duration = 1.0f; }
					ReInput.players.Players[1].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player3Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.15f;
					if(Car.driver == 3){ duration = 1.0f; }
					ReInput.players.Players[2].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player4Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.15f;
					if(Car.driver == 4){ duration = 1.0f; }
					ReInput.players.Players[3].SetVibration (motor, vibration, duration);
				}
			} else if (col.gameObject.CompareTag ("Attack_Low")) {
				if (hitSound != null) { Instantiate (hitSound, transform.position, Quaternion.identity); }  //sound
				GameObject instance0 = (GameObject)Instantiate (blood, this.transform.position, this.transform.rotation);  //blood
				Destroy (instance0, 100);
				hit = true;	health -= attackLow;
				if (col.transform.name == "Player1Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.1f;
					if(Car.driver == 1){ duration = 1.0f; }
					ReInput.players.Players[0].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player2Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.1f;
					if(Car.driver == 2){ duration = 1.0f; }
					ReInput.players.Players[1].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player3Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.1f;
					if(Car.driver == 3){ duration = 1.0f; }
					ReInput.players.Players[2].SetVibration (motor, vibration, duration);
				}
				if (col.transform.name == "Player4Attack") {
					int motor = 0;
					float vibration = 1.0f;
					float duration = 0.1f;
					if(Car.driver == 4){ duration = 1.0f; }
					ReInput.players.Players[3].SetVibration (motor, vibration, duration);
				}
			} else if (col.gameObject.CompareTag ("Fire") && onFire == false) {
				Destroy (this.gameObject);
				if (deadSound != null) { Instantiate (deadSound, transform.position, Quaternion.identity); }
				GameObject instance = (GameObject)Instantiate (flameBody, transform.position, transform.rotation);
				instance.transform.name = transform.name;
				instance.transform.parent = transform.parent;
			}
		}
		




	}


}
