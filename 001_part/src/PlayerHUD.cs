using UnityEngine;

/// <summary>
/// Per-player billboard HUD: scales and colours the health bar from DeathScript.health, and hides
/// or shows the resource, compass, cooldown, base and build panels.
/// </summary>
public class PlayerHUD : MonoBehaviour {

	public Death DeathScript;//screen transition
	public int player = 1;
	public GameObject health;//for altering health scale
	public GameObject opt;//to show options menu
	public GameObject deathTime;
	public GameObject buildBox;
	public GameObject resources;
	private float healthAmount;
	public Renderer healthbarcolor;
	public Material zero;
	public Material one;
	public Material two;
	public Material three;
	public Material four;
	private GameObject campos;
	private float scale;
	public GameObject healthBar;
	public GameObject cooldown;//b button item
	public GameObject firstbase;
	public GameObject secondbase;
	public GameObject home;
	public GameObject compass;
	private bool zombie;
	private float diff;
	private bool flash;
	private bool pointSet;
	private Vector3 pointPosition;
	private Vector3 pos;

	// Use this for initialization
	void Start () {
		// Both this lookup and Update go by this exact hierarchy path; if it is renamed, the HUD
		// stops facing the camera and diff is never set.
		campos = GameObject.Find ("Cameras/Camera");

		//are we a zombie?
		if(transform.name == "ZombieHUD" || transform.name == "ZombierHUD" || transform.name == "NPCHUD"){

			zombie = true;

		}

		if(resources)resources.GetComponent<PlayerResources>().player = player;
		if(buildBox)buildBox.GetComponent<BuildSystem>().player = player;

		// Reparenting to the grandparent keeps the HUD out of the player's rotation. It assumes
		// the object starts at least two levels deep, or the second parent is null.
		transform.parent = transform.parent.parent;//detach from player

		//set max health
		if(zombie)
			healthAmount=3;
		else//civilian
			healthAmount=12;

		//change homepointer
		if(home){
			// Both pointers are renamed per player, so "Player"+player must stay unique among the
			// HUDs.
			home.transform.parent.name="Player"+player;
			compass.transform.parent.name="Player"+player;
		}

	}


	/// <summary>
	/// FlashOn and FlashOff are only called by name through InvokeRepeating, so renaming either
	/// stops the flash without a compile error.
	/// </summary>
	void FlashOff()
	{
		healthbarcolor.enabled=false;
	}

	void FlashOn()
	{
		healthbarcolor.enabled=true;
	}

	void ColorCode(){
		//Human Health Color Code
		if (!zombie) {
			//flashes when health is red, still works if cooldown time interferes
			if (DeathScript.health <= 1) {
				if (!flash) {

					// Both repeat every 0.5s with a 0.25s offset, so the bar is shown for a
					// quarter second and hidden for a quarter second. The flash flag keeps these
					// from being scheduled again each frame.
					InvokeRepeating ("FlashOn", 0f, 0.5f);
					InvokeRepeating ("FlashOff", 0.25f, 0.5f);
					flash = true;
				}
			} else {
				// CancelInvoke with no arguments cancels every Invoke on this component, not only
				// the flash, and re-enabling restores a bar left hidden mid-flash.
				CancelInvoke ();
				flash = false;
				healthbarcolor.enabled = true;
			}

			// Human bands are 3 wide: health 0-3 uses zero and 13-15 uses four. Above 15 the
			// material is left unchanged.
			if (DeathScript.health <= 3) {
				healthbarcolor.material = zero;
			} else if (DeathScript.health <= 6) {
				healthbarcolor.material = one;
			} else if (DeathScript.health <= 9) {
				healthbarcolor.material = two;
			} else if (DeathScript.health <= 12) {
				healthbarcolor.material = three;
			} else if (DeathScript.health <= 15) {
				healthbarcolor.material = four;
			}
		}
		//Zombie Health Color Code
		else {
		
			//flashes when health is red, still works if cooldown time interferes
			if (DeathScript.health <= 1) {
				if (!flash) {

					InvokeRepeating ("FlashOn", 0f, 0.5f);
					InvokeRepeating ("FlashOff", 0.25f, 0.5f);
					flash = true;
				}
			} else {
				CancelInvoke ();
				flash = false;
				healthbarcolor.enabled = true;
			}

			// Zombie bands are 1 wide: health 1 or less uses zero and 5 uses four.
			if (DeathScript.health <= 1) {
				healthbarcolor.material = zero;
			} else if (DeathScript.health <= 2) {
				healthbarcolor.material = one;
			} else if (DeathScript.health <= 3) {
				healthbarcolor.material = two;
			} else if (DeathScript.health <= 4) {
				healthbarcolor.material = three;
			} else if (DeathScript.health <= 5) {
				healthbarcolor.material = four;
			}
		}

	}

	// Update is called once per frame
	void Update () {
		if(campos){
			//always face the camera
			pos = new Vector3 (campos.transform.position.x, campos.transform.position.y-20f, campos.transform.position.z-100f);//set a new pos to face
			// Because the bar looks away from a point 20 below and 100 behind the camera, it faces
			// the viewer tilted rather than straight on.
			transform.rotation = Quaternion.LookRotation (transform.position - pos);//look at custom position

			diff = Vector3.Distance (campos.transform.position, transform.position);
		}else{//if camera gets destroyed by endgame cam,reset search
			campos = GameObject.Find ("Cameras/Camera");
		}

		// diff keeps its last value while the camera is missing, and it starts at 0. This means a
		// fresh HUD is processed even before the camera is found.
		if (diff < 50f) {

			//end of press release gameplay
			if (Monolith.endgame) {
				Destroy (gameObject);
			}

			//homepointer control
			if (home) {
				//once point is generated, check distance once every frame
				if(HerdSystem.time < 15f && HerdSystem.time > 0){
					if (!pointSet) {
						GameObject spawner = GameObject.Find ("/TheHerd/HerdZombies(Clone)/Spinner/HerdSpawner");
						if (spawner) {
							pointPosition = spawner.transform.position;
						}
						pointSet = true;
					}

					// This local shadows the diff field, so the pointer distance does not touch
					// the camera distance check.
					float diff = Vector3.Distance (transform.position, pointPosition);

					// The home pointer shows only while the HUD is more than 15 units from the
					// spawner position taken at the start of this window.
					if (diff > 15) {
						if (!home.activeSelf) {
							home.SetActive (true);
						}
					} else {
						if (home.activeSelf) {
							home.SetActive (false);
						}
					}
				}else {
					// Clearing pointSet here makes the spawner position be looked up again the
					// next time HerdSystem.time enters the 0-15 range.
					pointSet = false;
					if (home.activeSelf) {
						home.SetActive (false);
					}
				}
			}

			if(healthbarcolor)ColorCode ();

			if (buildBox != null) Build ();

			//tie scale for healthbar and deathtime so it lines up
			scale = DeathScript.health.Remap (0f, healthAmount, 0f, 1.5f);

			//optional on/off, null = no deathtime to scale
			if(deathTime!=null)deathTime.transform.localScale=new Vector3(DeathScript.deathTime.Remap(0f,2f,0f,1f),1f, 1f);

			// Example: health 6 with healthAmount 12 gives an x scale of 0.75, and full health
			// always gives 1.5.
			health.transform.localScale = new Vector3 (scale, health.transform.localScale.y, health.transform.localScale.z);

			//if optional timer
			if (opt != null) {
				//if deathtimer > 0, put up menu, otherwise get rid of it
				if (DeathScript.deathTime > 0) {
					if (!opt.activeSelf)
						opt.SetActive (true);

					//turn everything off except for timer
					if (health.activeSelf)
						health.SetActive (false);
				
					if (resources) {
						if (resources.activeSelf)
							resources.SetActive (false);
						if (compass && compass.activeSelf)
							compass.SetActive (false);
					}

					if (cooldown != null) {
						if (cooldown.activeSelf)
							cooldown.SetActive (false);
						if (secondbase.activeSelf)
							secondbase.SetActive (false);
					}
					if (firstbase.activeSelf)
						firstbase.SetActive (false);
				
				} else {
					if (opt.activeSelf)
						opt.SetActive (false);
				}

			}

			//check to see if you are dead
			if (DeathScript.health <= 0) {
				if (health.activeSelf)
					health.SetActive (false);
			
				if (resources) {
					if (resources.activeSelf)
						resources.SetActive (false);
					if (compass && compass.activeSelf)
						compass.SetActive (false);
				}

				if (cooldown != null) {
					if (cooldown.activeSelf)
						cooldown.SetActive (false);
					if (secondbase.activeSelf)
						secondbase.SetActive (false);
				}
				if (firstbase.activeSelf)
					firstbase.SetActive (false);
			}
		}
	}


	//if you're building, take away some HUD elements
	void Build(){
				// These locals shadow the Build method name and the build flag set from
				// PlayerManager. Only the local is read below.
				bool Stats = false;
				bool Build = false;
				bool otherPointer = false;
				if (player == 1) {
						// This resets healthAmount every frame, overriding the value set in Start,
						// so the scale in Update reflects the Vit upgrade.
						if(PlayerUpgrades.player1Vit)//more health
								healthAmount = 18;
						else if(zombie)//default health 3
								healthAmount = 3;
						else//default health 12
								healthAmount = 12;
						if(PlayerManager.p1Stats && HerdSystem.time>0 )Stats=true;
						if(PlayerManager.p1Build && !Home.moved)Build=true;
						if(HomePointer.active2 || HomePointer.active3 || HomePointer.active4)otherPointer=true;
				}
				if (player == 2) {
						if(PlayerUpgrades.player2Vit)//more health
								healthAmount = 18;
						else if(zombie)//default health 3
								healthAmount = 3;
						else//default health 12
								healthAmount = 12;
						if(PlayerManager.p2Stats && HerdSystem.time>0 )Stats=true;
						if(PlayerManager.p2Build && !Home.moved)Build=true;
						if(HomePointer.active1 || HomePointer.active3 || HomePointer.active4)otherPointer=true;
				}
				if (player == 3) {
						if(PlayerUpgrades.player3Vit)//more health
								healthAmount = 18;
						else if(zombie)//default health 3
								healthAmount = 3;
						else//default health 12
								healthAmount = 12;
						if(PlayerManager.p3Stats && HerdSystem.time>0 )Stats=true;
						if(PlayerManager.p3Build && !Home.moved)Build=true;
						if(HomePointer.active1 || HomePointer.active2 || HomePointer.active4)otherPointer=true;
				}
				if (player == 4) {
						if(PlayerUpgrades.player4Vit)//more health
								healthAmount = 18;
						else if(zombie)//default health 3
								healthAmount = 3;
						else//default health 12
								healthAmount = 12;
						if(PlayerManager.p4Stats && HerdSystem.time>0 )Stats=true;
						if(PlayerManager.p4Build && !Home.moved)Build=true;
						if(HomePointer.active1 || HomePointer.active2 || HomePointer.active3)otherPointer=true;
				}

				// This check only runs after the per-player blocks. Any other player value leaves
				// every flag false and returns before any panel is touched.
				if (player < 1 || player > 4) return;

				//resources hud
				if ( Stats ) {
					if(!resources.activeSelf) resources.SetActive(true);
					// The compass opens only after herd time passes 15, with nobody driving and
					// not on map 0.
					if(!compass.activeSelf && HerdSystem.time>15 && Car.driver == 0 && MapManager.currentMap!=0)compass.SetActive(true);
				}else{
					if(resources.activeSelf)resources.SetActive(false);
					if(otherPointer){
						if(!compass.activeSelf)compass.SetActive(true);
					}else{
						if(compass.activeSelf)compass.SetActive(false);
					}
				}

				//build box is active
				if (Build) {
						// Building hides every other panel, and leaving build mode brings them
						// back. This can re-show panels that the death branch in Update hid in the
						// same frame.
						if(!buildBox.activeSelf) buildBox.SetActive(true);
						if(healthBar.activeSelf) healthBar.SetActive(false);
						if(resources.activeSelf)resources.SetActive(false);
						if(compass.activeSelf)compass.SetActive(false);
						if (cooldown != null) {
								if(cooldown.activeSelf) cooldown.SetActive(false);
								if(secondbase.activeSelf) secondbase.SetActive(false);
						}
						if (firstbase.activeSelf) firstbase.SetActive(false);
				} else {
						if(buildBox.activeSelf) buildBox.SetActive(false);
						if(!healthBar.activeSelf) healthBar.SetActive(true);
						if (cooldown != null) {
								if(!cooldown.activeSelf) cooldown.SetActive(true);
								if(!secondbase.activeSelf) secondbase.SetActive(true);
						}
						if(!firstbase.activeSelf) firstbase.SetActive(true);
				}
	}
}
