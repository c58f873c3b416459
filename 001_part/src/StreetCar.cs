/*
 * Runs a street car that players can drain fuel from. Start gives all listed renderers one random
 * material and gives a non-static car a random fuel amount, then Check runs once a second to
 * switch the car's physics, colliders, renderers and hide object on or off by its distance to
 * Map/CameraTarget. Update turns the fuel needle, and while a player stands in the trigger with no
 * one driving Car, fuel left and Monolith.endgame false, it shows the options prompt and moves
 * fuel from this car to the shared Car.gas each frame a Square or Circle button is held.
 * Collisions with attack-tagged objects push the car up and vibrate the attacking player's
 * controller.
 */
using UnityEngine;

public class StreetCar : MonoBehaviour {
	Rigidbody rb;

	/// <summary>
	/// Number 1 to 4 of the player last recorded by OnTriggerStay, used to pick whose buttons drain
	/// fuel.
	/// </summary>
	int player;
    /// <summary>
    /// This car's own fuel, separate from the shared Car.gas it feeds.
    /// </summary>
    float gas;
    public GameObject options;
    public GameObject needle;
    float needlePos;
    /// <summary>
    /// active keeps OnTriggerStay from re-running while set, and menu says a player is close enough
    /// for the prompt.
    /// </summary>
    bool active;
    bool menu;
    bool spawned;
    public Material[] mat;
    Material chosenMat;
    public Renderer[] rend;
    /// <summary>
    /// Static cars skip fuel, needle, prompt and attack reactions, and only take part in material
    /// choice and distance culling.
    /// </summary>
    public bool staticCar;
    public GameObject target;
    public GameObject hide;
    public Collider col;
    public Collider trig;

    void Start () {
        rb = GetComponent<Rigidbody>();
        target = GameObject.Find("Map/CameraTarget");
        // The int overload excludes the upper bound, so any index of mat can be drawn, and every
        // renderer gets that same material.
        chosenMat = mat[Random.Range(0,mat.Length)];
        for(int m = 0; m < rend.Length; m++) {
            rend[m].material = chosenMat;
        }
        if (staticCar == false) {
            // Both arguments are ints, so fuel is a whole number from 5 to 29.
            gas = Random.Range(5,30);
            rb = GetComponent<Rigidbody>();
            rb.centerOfMass = new Vector3(0, 0.5f, 0);
        }
        // Check runs immediately and then every second for the life of the component.
        InvokeRepeating("Check",0f,1);
    }

    /// <summary>
    /// Within 75 units of the camera target the car gets colliders, a simulated rigidbody, its hide
    /// object and renderers back; beyond it, all of those are turned off and the rigidbody is made
    /// kinematic.
    /// </summary>
    void Check() {
        if (hide) {
            if (target) {
                float diff = Vector3.Distance(target.transform.position, transform.position);
                if (diff < 75) {
                    // The activeSelf test makes the switch happen only on a change of state, not
                    // on every check.
                    if (hide.activeSelf == false) {
                        col.enabled = true;
                        trig.enabled = true;
                        rb.isKinematic = false;
                        hide.SetActive(true);
                        for(int j = 0; j < rend.Length; j++) {
                            // Empty slots in the renderer array are skipped.
                            if (rend[j]) {
                                rend[j].enabled = true;
                            }
                        }
                    }
                } else {
                    if (hide.activeSelf == true) {
                        col.enabled = false;
                        trig.enabled = false;
                        rb.isKinematic = true;
                        hide.SetActive(false);
                        for(int j = 0; j < rend.Length; j++) {
                            if (rend[j]) {
                                rend[j].enabled = false;
                            }
                        }
                    }
                }
            } else {
                // Without a camera target the lookup is retried on the next check.
                target = GameObject.Find("Map/CameraTarget");
            }
        }
    }

    void Update () {
        if (staticCar == false) {
            // The needle shows this car's own fuel, capped at 162 degrees like the main fuel
            // needle.
            needlePos = gas.Remap(0,100,0,162);
            if (needlePos > 162) {
                needlePos = 162;
            }
            needle.transform.localEulerAngles = new Vector3(0,0,needlePos);

            // The prompt and draining need a player nearby, no one driving Car (driver 0), fuel
            // left here and the endgame not reached.
            if (menu == true && Car.driver == 0 && gas > 0 && Monolith.endgame == false) {
                if (options.activeSelf == false) {
                    options.SetActive(true);
                    // The prompt is renamed after player one's control scheme: 0 PC, 1 PS4, 2
                    // XBOX; any other value leaves the name unchanged, whichever player stands at
                    // the car.
                    if (Players.p1Control == 0) {
                        options.transform.name = "PC";
                    } else if (Players.p1Control == 1) {
                        options.transform.name = "PS4";
                    } else if (Players.p1Control == 2) {
                        options.transform.name = "XBOX";
                    }
                    // Resetting rotation to identity keeps the prompt level in world space however
                    // the car is turned.
                    options.transform.rotation = Quaternion.identity;
                }
                if (player == 1) {
                    // Clearing active lets OnTriggerStay run again on the next physics step,
                    // refreshing player and menu while the button is held.
                    if (Players.p1Square == true || Players.p1Circle == true) {
                        active = false;
                        if (gas > 0) {
                            // Every block below is a separate check that moves one unit, so caps
                            // add up; with res1 and res2 set and Car.gas at 120, both the 125 and
                            // 150 blocks run and two units move that frame, while at 130 only the
                            // 150 block moves one.
                            if (Gas.res1 == false) {
                                // Without the first reserve, fuel is only taken while Car.gas is
                                // under 100.
                                if (Car.gas < 100) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res1 == true) {
                                if (Car.gas < 125) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res2 == true) {
                                if (Car.gas < 150) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res3 == true) {
                                if (Car.gas < 175) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res4 == true) {
                                if (Car.gas < 200) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            // The quest flags are set whenever fuel is left and the button is
                            // held, even if every cap blocked the transfer that frame.
                            if (DrunkQuest.started == true) {
                                DrunkQuest.gas = true;
                            }
                            TutorialQuest.gas = true;
                        }
                    }
                }
                // Players 2 to 4 follow the same steps, each reading their own Square and Circle
                // flags from Players.
                if (player == 2) {
                    if (Players.p2Square == true || Players.p2Circle == true) {
                        active = false;
                        if (gas > 0) {
                            if (Gas.res1 == false) {
                                if (Car.gas < 100) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res1 == true) {
                                if (Car.gas < 125) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res2 == true) {
                                if (Car.gas < 150) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res3 == true) {
                                if (Car.gas < 175) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res4 == true) {
                                if (Car.gas < 200) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (DrunkQuest.started == true) {
                                DrunkQuest.gas = true;
                            }
                            TutorialQuest.gas = true;
                        }
                    }
                }
                if (player == 3) {
                    if (Players.p3Square == true || Players.p3Circle == true) {
                        active = false;
                        if (gas > 0) {
                            if (Gas.res1 == false) {
                                if (Car.gas < 100) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res1 == true) {
                                if (Car.gas < 125) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res2 == true) {
                                if (Car.gas < 150) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res3 == true) {
                                if (Car.gas < 175) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res4 == true) {
                                if (Car.gas < 200) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (DrunkQuest.started == true) {
                                DrunkQuest.gas = true;
                            }
                            TutorialQuest.gas = true;
                        }
                    }
                }
                if (player == 4) {
                    if (Players.p4Square == true || Players.p4Circle == true) {
                        active = false;
                        if (gas > 0) {
                            if (Gas.res1 == false) {
                                if (Car.gas < 100) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res1 == true) {
                                if (Car.gas < 125) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res2 == true) {
                                if (Car.gas < 150) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res3 == true) {
                                if (Car.gas < 175) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (Gas.res4 == true) {
                                if (Car.gas < 200) {
                                    gas -= 1;
                                    Car.gas += 1;
                                }
                            }
                            if (DrunkQuest.started == true) {
                                DrunkQuest.gas = true;
                            }
                            TutorialQuest.gas = true;
                        }
                    }
                }
            } else {
                // When any condition fails, the prompt is hidden, and only if it is showing.
                if (options.activeSelf == true) {
                  options.SetActive(false);
                }
            }
            // Several blocks can each subtract in one frame, so fuel can fall below zero and is
            // set back to 0 here.
            if (gas < 0) {
                gas = 0;
            }
        }
    }

		/// <summary>
		/// A player is only noticed once TutorialQuest.objective is above 30 and while active is
		/// clear; the match sets menu and active and records the player from the object name.
		/// </summary>
		void OnTriggerStay(Collider hit) {
		if (hit.gameObject.CompareTag("Player")) {
		    if (staticCar == false && active == false && TutorialQuest.objective > 30) {
                if (active == false) {
                    menu = true;
                    active = true;
                }
                if (hit.gameObject.transform.name == "Player1") {
                    player = 1;
                } else if (hit.gameObject.transform.name == "Player2") {
                    player = 2;
                } else if (hit.gameObject.transform.name == "Player3") {
                    player = 3;
                } else if (hit.gameObject.transform.name == "Player4") {
                    player = 4;
                }
            }
        }
    }

		/// <summary>
		/// Any Player-tagged collider leaving hides the prompt on the next Update by clearing menu
		/// and active.
		/// </summary>
		void OnTriggerExit(Collider hit) {
		if (hit.gameObject.CompareTag("Player")) {
		    if (staticCar == false) {
			    if (active == true) {
               	    menu = false;
               	    active = false;
                }
            }
        }
	}

    /// <summary>
    /// Each attack tag gives a base vibration time in seconds: Max 0.25, High 0.2, Medium 0.15 and
    /// Low 0.1.
    /// </summary>
    void OnCollisionEnter(Collision hit) {
        if (staticCar == false) {
            if (hit.gameObject.CompareTag("Attack_Max")) {
	            // Every attack tier pushes the car up with the same force of 10000 in the default
	            // force mode.
	            GetComponent<Rigidbody>().AddForce(Vector3.up*10000);
                var leftMotor = 0;
                var rightMotor = 1f;
                float time = 0.25f;
                // The attack object's name picks the Rewired player, at index one less than the
                // player number, so Player1Attack vibrates player 0.
                if (hit.transform.name == "Player1Attack") {
                    if (Car.driver == 1) {
                        // If the attacker is the player driving Car, the time becomes 1 second in
                        // place of the tier's value.
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[0].SetVibration(leftMotor, rightMotor, time);
                } 
                if (hit.transform.name == "Player2Attack") {
                    if (Car.driver == 2) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[1].SetVibration(leftMotor, rightMotor, time);
                }
                if (hit.transform.name == "Player3Attack") {
                    if (Car.driver == 3) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[2].SetVibration(leftMotor, rightMotor, time);
                } 
                if (hit.transform.name == "Player4Attack") {
                    if (Car.driver == 4) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[3].SetVibration(leftMotor, rightMotor, time);
                } 
            } else if (hit.gameObject.CompareTag("Attack_High")) {
	            GetComponent<Rigidbody>().AddForce(Vector3.up*10000);
                var leftMotor = 0;
                var rightMotor = 1f;
                float time = 0.2f;
                 if (hit.transform.name == "Player1Attack") {
                    if (Car.driver == 1) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[0].SetVibration(leftMotor, rightMotor, time);
                } 
                if (hit.transform.name == "Player2Attack") {
                    if (Car.driver == 2) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[1].SetVibration(leftMotor, rightMotor, time);
                }
                if (hit.transform.name == "Player3Attack") {
                    if (Car.driver == 3) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[2].SetVibration(leftMotor, rightMotor, time);
                } 
                if (hit.transform.name == "Player4Attack") {
                    if (Car.driver == 4) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[3].SetVibration(leftMotor, rightMotor, time);
                } 
            } else if (hit.gameObject.CompareTag("Attack_Medium")) {
	            GetComponent<Rigidbody>().AddForce(Vector3.up*10000);
                var leftMotor = 0;
                var rightMotor = 1f;
                float time = 0.15f;
                 if (hit.transform.name == "Player1Attack") {
                    if (Car.driver == 1) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[0].SetVibration(leftMotor, rightMotor, time);
                } 
                if (hit.transform.name == "Player2Attack") {
                    if (Car.driver == 2) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[1].SetVibration(leftMotor, rightMotor, time);
                }
                if (hit.transform.name == "Player3Attack") {
                    if (Car.driver == 3) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[2].SetVibration(leftMotor, rightMotor, time);
                } 
                if (hit.transform.name == "Player4Attack") {
                    if (Car.driver == 4) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[3].SetVibration(leftMotor, rightMotor, time);
                } 
            } else if (hit.gameObject.CompareTag("Attack_Low")) {
	            // Low is the weakest tier at 0.1 seconds, still raised to 1 second for the player
	            // who drives Car.
	            GetComponent<Rigidbody>().AddForce(Vector3.up*10000);
                var leftMotor = 0;
                var rightMotor = 1f;
                float time = 0.1f;
                 if (hit.transform.name == "Player1Attack") {
                    if (Car.driver == 1) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[0].SetVibration(leftMotor, rightMotor, time);
                } 
                if (hit.transform.name == "Player2Attack") {
                    if (Car.driver == 2) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[1].SetVibration(leftMotor, rightMotor, time);
                }
                if (hit.transform.name == "Player3Attack") {
                    if (Car.driver == 3) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[2].SetVibration(leftMotor, rightMotor, time);
                } 
                if (hit.transform.name == "Player4Attack") {
                    if (Car.driver == 4) {
                        time = 1;
                    }
                    Rewired.ReInput.players.Players[3].SetVibration(leftMotor, rightMotor, time);
                } 
            }
        }
    }
}
