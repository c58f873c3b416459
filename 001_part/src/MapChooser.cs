/*
 * Turns a trigger volume into a map selector. OnTriggerStay records which of four players stand
 * inside, matched by object name. Each frame, Update writes level into MapManager.targetMap once
 * every player slot up to neededPlayers is either inside or counted dead. Shared static flags
 * carry the dead state and the player count across all selectors, and HomePointer flags mirror who
 * is waiting. Levels 137 and up instead show a lock bar that fills while a player with the
 * matching character flag stands inside, and they select directly once the lock is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MapChooser : MonoBehaviour {

	/// <summary>
	/// When set, Start picks level at random; rogue overrides it because its step runs later.
	/// </summary>
	public bool random;
	public int level;
	public int levelMin;
	public int levelMax;

	/// <summary>
	/// Shared by every selector and starting true, so an untouched slot counts as dead; Update sets
	/// the PlayerManager.chosenOne slot true each frame.
	/// </summary>
	public static bool player1Dead = true;
	public static bool player2Dead = true;
	public static bool player3Dead = true;
	public static bool player4Dead = true;

	/// <summary>
	/// Which player objects are inside this selector's trigger; set in OnTriggerStay and cleared on
	/// exit, on enable and whenever a map is chosen.
	/// </summary>
	private bool playerOne = false;
	private bool playerTwo = false;
	private bool playerThree = false;
	private bool playerFour = false;

	/// <summary>
	/// luz is shown while a living player waits here; it stays off when level is already the
	/// current map.
	/// </summary>
	public GameObject luz;
	public GameObject markers;
	public GameObject p1,p2,p3,p4;
	public GameObject marker1, marker2, marker3, marker4;

	public bool lit;
	private BoxCollider col;
	/// <summary>
	/// Shared count of players a selection needs; values 1 to 4 choose the rule block in Update,
	/// and any other value selects nothing.
	/// </summary>
	public static int neededPlayers;
	private GameObject cam;

	public bool rogue;
	public GameObject locked,lockbar;
	/// <summary>
	/// Local y of lockbar; starts at -0.2, and the lock is destroyed once it reaches 0.65.
	/// </summary>
	private float pos = -0.2f;
	/// <summary>
	/// Starts below any Time.fixedTime, so the first physics step always counts.
	/// </summary>
	private float lastLockStep = -1f;
	/// <summary>
	/// Shared; while true, non-rogue selectors keep their collider off.
	/// </summary>
	public static bool loading = false;

	/// <summary>
	/// Clears the shared loading flag so later selectors are not left with their collider off.
	/// </summary>
	void OnDestroy () {
		loading = false;
	}

	// Use this for initialization
	void Start () {

		// The lock overlay starts hidden and is shown only while a player is inside.
		if (locked && locked.activeSelf) {
			locked.SetActive (false);
		}
		// The leading slash matches only a root object named Cameras; if none exists, cam stays
		// null and the distance check in Update is skipped.
		cam = GameObject.Find ("/Cameras");
		// With every slot dead after the cutscene, any pending target is cleared after the AllDead
		// delay, and no earlier occupancy is kept.
		if (player1Dead && player2Dead && player3Dead && player4Dead && Cutscene.started) {
			if (MapManager.targetMap != 0) {
				StartCoroutine ("AllDead");
			}
			playerOne = false;
			playerTwo = false;
			playerThree = false;
			playerFour = false;
		}

		if (random == true) {
			// Random.Range with ints excludes its upper bound, so the +1 makes levelMax reachable:
			// levelMin 2 and levelMax 5 give 2, 3, 4 or 5.
			level = Random.Range (levelMin, levelMax + 1);
		}

		if (rogue) {
			// The level number comes from the grandparent object's name; int.Parse throws if that
			// name is not a plain integer.
			level = int.Parse(transform.parent.parent.name);
		}
		col = GetComponent<BoxCollider> ();
	}

	/// <summary>
	/// Re-finds the camera and forgets any occupancy recorded before the selector was disabled.
	/// </summary>
	void OnEnable () {
		cam = GameObject.Find ("/Cameras");
		playerOne = false;
		playerTwo = false;
		playerThree = false;
		playerFour = false;
	}

	/// <summary>
	/// Waits four seconds, then sets targetMap to 0; each StartCoroutine call queues its own reset.
	/// </summary>
	IEnumerator AllDead () {
		yield return new WaitForSeconds (4f);
		MapManager.targetMap = 0;
	}

	// Update is called once per frame
	void Update () {
		// No luz for the map already being played.
		if (level == MapManager.currentMap && luz.activeSelf == true) {
			luz.SetActive (false);
		}
		// Rogue selectors skip this. Others ignore players while the camera is more than 75 units
		// away or loading is set; at 80 units, for example, the collider is off and no new entries
		// are recorded.
		if (!rogue && cam) {
			float dist = Vector3.Distance (cam.transform.position, transform.position);
			if (dist > 75f || loading) {
				if (col.enabled == true) {
					col.enabled = false;
				}
			} else {
				if (col.enabled == false) {
					col.enabled = true;
				}
			}
		}

		// The slot named by PlayerManager.chosenOne (1 to 4) is marked dead every frame, so the
		// checks below treat it as not needed.
		if (PlayerManager.chosenOne == 1) {
			player1Dead = true;
		}

		if (PlayerManager.chosenOne == 2) {
			player2Dead = true;
		}

		if (PlayerManager.chosenOne == 3) {
			player3Dead = true;
		}

		if (PlayerManager.chosenOne == 4) {
			player4Dead = true;
		}

		// Single-player rule: only playerOne can select, and all four markers are hidden.
		if (neededPlayers == 1) {

			if (playerOne == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			// While player 1 is dead, occupancy is cleared every frame; once the cutscene has
			// started, any target is also reset by AllDead.
			if (player1Dead == true) {
				if (MapManager.targetMap != 0 && Cutscene.started) {
					StartCoroutine ("AllDead");
				}
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			marker1.SetActive (false);
			marker2.SetActive (false);
			marker3.SetActive (false);
			marker4.SetActive (false);

		} else {

			// Runs for every neededPlayers value other than 1: one marker per living slot.
			if (player1Dead == true) {
				marker1.SetActive (false);
			} else {
				marker1.SetActive (true);
			}

			if (player2Dead == true) {
				marker2.SetActive (false);
			} else {
				marker2.SetActive (true);
			}

			if (player3Dead == true) {
				marker3.SetActive (false);
			} else {
				marker3.SetActive (true);
			}

			if (player4Dead == true) {
				marker4.SetActive (false);
			} else {
				marker4.SetActive (true);
			}

		}


		// Two-player rule: each slot must be inside or dead, with at least one inside, and the
		// three matching combinations are listed. Markers 3 and 4 are hidden here after the block
		// above may have shown them.
		if (neededPlayers == 2) {

			marker3.SetActive (false);
			marker4.SetActive (false);

			if (playerOne == true && playerTwo == true) {
				// Writing targetMap and then clearing every flag makes the selection fire once;
				// the same sequence ends each matching case below.
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && player2Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && playerTwo == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			// When both are dead, the flags are cleared whatever the cutscene state, but the reset
			// coroutine needs Cutscene.started.
			if (player1Dead == true && player2Dead == true) {
				if (MapManager.targetMap != 0 && Cutscene.started) {
					StartCoroutine ("AllDead");
				}
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

		}

		// Three-player rule: seven cases, one for each inside/dead mix with at least one inside.
		// Example: players 1 and 3 inside with player 2 dead match the playerOne, player2Dead,
		// playerThree case.
		if (neededPlayers == 3) {

			marker4.SetActive (false);

			if (playerOne == true && playerTwo == true && playerThree == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && playerTwo == true && playerThree == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && player2Dead == true && playerThree == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && playerTwo == true && player3Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && player2Dead == true && player3Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && playerTwo == true && player3Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && player2Dead == true &&  playerThree == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			// Unlike the one- and two-player blocks, clearing the flags when all are dead here
			// also waits for Cutscene.started.
			if (player1Dead == true && player2Dead == true && player3Dead == true && Cutscene.started) {
				if (MapManager.targetMap != 0) {
					StartCoroutine ("AllDead");
				}
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}
		}


		// Four-player rule: fifteen cases cover every inside/dead mix with at least one inside.
		if (neededPlayers == 4) {
			if (playerOne == true && playerTwo == true && playerThree == true && playerFour == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && playerTwo == true && playerThree == true && playerFour == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && player2Dead == true && playerThree == true && playerFour == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && playerTwo == true && player3Dead == true && playerFour == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && playerTwo == true && playerThree == true && player4Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && player2Dead == true && playerThree == true && playerFour == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && playerTwo == true && player3Dead == true && playerFour == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && playerTwo == true && playerThree == true && player4Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && player2Dead == true && player3Dead == true && playerFour == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && player2Dead == true && playerThree == true && player4Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && playerTwo == true && player3Dead == true && player4Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (playerOne == true && player2Dead == true && player3Dead == true && player4Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && playerTwo == true && player3Dead == true && player4Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && player2Dead == true && playerThree == true && player4Dead == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			if (player1Dead == true && player2Dead == true && player3Dead == true && playerFour == true) {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}

			// All four dead after the cutscene: reset the target after the delay and clear
			// occupancy.
			if (player1Dead == true && player2Dead == true && player3Dead == true && player4Dead == true && Cutscene.started) {
				if (MapManager.targetMap != 0) {
					StartCoroutine ("AllDead");
				}
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}
		}

		// A player counts as waiting only when inside and alive; their HomePointer flag is raised,
		// and luz turns on unless this is the current map.
		if ((playerOne == true && player1Dead == false) ||
		    (playerTwo == true && player2Dead == false) ||
		    (playerThree == true && player3Dead == false) ||
		    (playerFour == true && player4Dead == false)) {

			if (luz.activeSelf == false && level != MapManager.currentMap) {
				luz.SetActive (true);
			}

				if (playerOne == true && player1Dead == false) {
					HomePointer.active1 = true;
				}
				if (playerTwo == true && player2Dead == false) {
					HomePointer.active2 = true;
				}
				if (playerThree == true && player3Dead == false) {
					HomePointer.active3 = true;
				}
				if (playerFour == true && player4Dead == false) {
					HomePointer.active4 = true;
				}
		
		} else {
			// HomePointer flags are shared, so only the selector whose luz was on clears them, not
			// every idle selector.
			if (luz.activeSelf == true) {
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
				luz.SetActive (false);
			}
		}

		// When lit is set, luz is forced back on here, overriding the switch-off above, unless all
		// four players are inside.
		if (!(playerOne == true && playerTwo == true && playerThree == true && playerFour == true)) {
			if (lit == false) {
				if (luz.activeSelf == true) {
					luz.SetActive (true);
				}
			} else {
				if (luz.activeSelf == false) {
					luz.SetActive (true);
				}
			}

		}

		// p1 to p4 mirror the occupancy flags, one indicator per player inside.
		if (playerOne == true) {
			if (p1.activeSelf == false) {
				p1.SetActive (true);
			}
		} else {
			if (p1.activeSelf == true) {
				p1.SetActive (false);
			}
		}
		if (playerTwo == true) {
			if (p2.activeSelf == false) {
				p2.SetActive (true);
			}
		} else {
			if (p2.activeSelf == true) {
				p2.SetActive (false);
			}
		}
		if (playerThree == true) {
			if (p3.activeSelf == false) {
				p3.SetActive (true);
			}
		} else {
			if (p3.activeSelf == true) {
				p3.SetActive (false);
			}
		}
		if (playerFour == true) {
			if (p4.activeSelf == false) {
				p4.SetActive (true);
			}
		} else {
			if (p4.activeSelf == true) {
				p4.SetActive (false);
			}
		}
	}

	void OnTriggerStay(Collider other){
		// Levels 137 and up are locked selectors; lower levels only record occupancy.
		if (level >= 137) {
			if (locked) {
				if (locked.activeSelf == false && other.gameObject.tag == "Player") {
					locked.SetActive (true);
				}
				// OnTriggerStay runs once per overlapping collider per physics step; lastLockStep
				// stops the lock advancing more than once per step when several players stand
				// inside.
				if (other.gameObject.tag == "Player" && Time.fixedTime != lastLockStep) {
					lastLockStep = Time.fixedTime;
					// Each of levels 137 to 140 advances only while its own CharacterSelect flag
					// is set. pos rises by Time.deltaTime per counted step, so from -0.2 it must
					// gain 0.85 in total before the next step destroys locked.
					if (level == 137 && CharacterSelect.farmer) {
						if (pos < 0.65f) {
							pos += 1f * Time.deltaTime;
						} else {
							Destroy (locked);
						}
					}
					if (level == 138 && CharacterSelect.sheriff) {
						if (pos < 0.65f) {
							pos += 1f * Time.deltaTime;
						} else {
							Destroy (locked);
						}
					}
					if (level == 139 && CharacterSelect.counselor) {
						if (pos < 0.65f) {
							pos += 1f * Time.deltaTime;
						} else {
							Destroy (locked);
						}
					}
					if (level == 140 && CharacterSelect.drunk) {
						if (pos < 0.65f) {
							pos += 1f * Time.deltaTime;
						} else {
							Destroy (locked);
						}
					}
				}
				// Runs for any collider inside, so the bar also shows progress kept from earlier
				// visits.
				lockbar.transform.localPosition = new Vector3 (lockbar.transform.localPosition.x, pos, lockbar.transform.localPosition.z);
			} else if (other.gameObject.tag == "Player") {
				MapManager.targetMap = level;
				CameraPan.zoom = false;
				playerOne = false;
				playerTwo = false;
				playerThree = false;
				playerFour = false;
				HomePointer.active1 = false;
				HomePointer.active2 = false;
				HomePointer.active3 = false;
				HomePointer.active4 = false;
			}
		
		} else {
			// Entries are ignored for the current map and while Home.moved is set; players are
			// matched by object name, not by tag.
			if (level != MapManager.currentMap && !Home.moved) {
				if (other.name == "Player1"){
					playerOne = true;
				}
				if (other.name == "Player2") {
					playerTwo = true;
				}
				if (other.name == "Player3") {
					playerThree = true;
				}
				if (other.name == "Player4") {
					playerFour = true;
				}
			}
		}
	}

	void OnTriggerExit (Collider other) {
		// Leaving hides the overlay but keeps pos, so unlock progress carries over to the next
		// visit.
		if (level >= 137) {
			if (locked) {
				if (locked.activeSelf == true && other.gameObject.tag == "Player") {
					locked.SetActive (false);
				}
			}
		} else {
			// Clears the leaving player's flag by the same name match, except on the current map.
			if (level != MapManager.currentMap) {
				if (other.name == "Player1") {
					playerOne = false;
				}		
				if (other.name == "Player2") {
					playerTwo = false;
				}
				if (other.name == "Player3") {
					playerThree = false;
				}
				if (other.name == "Player4") {
					playerFour = false;
				}
			}
		}
	}
}
