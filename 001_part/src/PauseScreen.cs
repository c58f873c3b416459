/*
 * Runs the in-game pause menu and a status panel that is refreshed whether or not the game is
 * paused. Update copies static game state into the panel every frame: herd level, stock, bones,
 * play time, survivor portraits, shard and gas icons, and a completion percent. While the static
 * paused flag is set, Update calls Menu, which reads the stick and buttons of the slot named by
 * the static player field. Menu moves the highlight, changes options, opens the controls or
 * options box, starts a save, or asks to confirm quitting. Confirming quit calls Reset, which
 * loads scene 0 and writes many other classes' static fields back to their starting values. Update
 * holds Time.timeScale at 0 while paused and at 1 otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Update and Menu use every inspector reference without a null check, except percent and quitsure,
/// so the rest must be assigned. The survivors array must hold at least twelve entries.
/// </summary>
public class PauseScreen : MonoBehaviour
{

	/// <summary>
	/// Shared pause switch. While it is true, Update shows the menu and freezes time. Menu clears
	/// it on Resume, on a successful Save, and on backing out of the top level.
	/// </summary>
	public static bool paused;
	/// <summary>
	/// Slot whose controls drive the menu. Menu and the controller-name step in Update act only for
	/// the values 1 to 4; any other value reads no input.
	/// </summary>
	public static int player;
	/// <summary>
	/// Root of the menu UI. Update shows it only while paused and renames it after the pausing
	/// player's control scheme.
	/// </summary>
	public GameObject pause;
	public TextMesh herd;
	public TextMesh resource;
	public TextMesh food;
	public TextMesh bones;
	public TextMesh time;
	/// <summary>
	/// Portraits indexed 0 to 11 in the same order as the CharacterSelect checks in Update.
	/// </summary>
	public SpriteRenderer[] survivors;
	/// <summary>
	/// Icons that Update shows or hides from the matching Shards flags.
	/// </summary>
	public GameObject cave;
	public GameObject crypt;
	public GameObject hospital;
	/// <summary>
	/// Icons that Update shows or hides from Gas.res1 to Gas.res4.
	/// </summary>
	public GameObject gas1;
	public GameObject gas2;
	public GameObject gas3;
	public GameObject gas4;
	public TextMesh resume;
	public TextMesh controls;
	public TextMesh save;
	public TextMesh options;
	public TextMesh quit;
	/// <summary>
	/// Label materials used by Select: red marks the highlighted item and white the others. Dark
	/// marks a disabled Save item, and grey marks it when it is disabled and highlighted.
	/// </summary>
	public Material white;
	public Material red;
	public Material grey;
	public Material dark;
	/// <summary>
	/// Highlighted main item, from 0 (Resume) to 4 (Quit) in Select's order. Menu wraps it at the
	/// start of each call, and Update resets it to 0 whenever the game is unpaused.
	/// </summary>
	int menu;
	/// <summary>
	/// Highlighted row of the options box, 0 to 7, wrapped the same way as menu. It is static and
	/// set to 0 each time a main item is confirmed.
	/// </summary>
	public static int option;
	/// <summary>
	/// Edge latch for the stick. One step sets it, and it clears only when both axes of the pausing
	/// player's stick read exactly zero. Holding the stick therefore moves the highlight once
	/// instead of once per frame.
	/// </summary>
	bool moved;
	/// <summary>
	/// Prefabs spawned at this object's position: toneA on stick steps and back presses, toneB on
	/// confirm presses.
	/// </summary>
	public GameObject toneA;
	public GameObject toneB;
	/// <summary>
	/// True while the options box is open. Up and down then move option instead of menu, and left
	/// and right change the highlighted setting.
	/// </summary>
	bool optionson;
	/// <summary>
	/// True while the controls box is open. Stick steps still play toneA and latch moved but change
	/// no index, and X or a back press closes the box.
	/// </summary>
	bool controlbox;
	/// <summary>
	/// Boxes that Update shows or hides to match controlbox and optionson. quitbox is the prefab
	/// for the quit confirmation.
	/// </summary>
	public GameObject contbox;
	public GameObject optionsbox;
	public GameObject quitbox;
	/// <summary>
	/// Live quit-confirmation instance. It is destroyed on cancel, or by Update once the game is no
	/// longer paused.
	/// </summary>
	GameObject quitsure;
	/// <summary>
	/// True while the quit confirmation is showing. It blocks all stick input; Triangle then
	/// confirms, and the back buttons cancel.
	/// </summary>
	bool sure;
	SceneTransition st;
	/// <summary>
	/// Update keeps shards and ng in opposite states: shards shows until all three Shards flags are
	/// set, and ng shows after that.
	/// </summary>
	public GameObject shards;
	public GameObject ng;
	/// <summary>
	/// Optional label: Update computes the completion percent only when this is assigned.
	/// </summary>
	public TextMesh percent;
	public GameObject saveconfirm;

	/// <summary>
	/// Requires an object at that absolute hierarchy path, since the result of Find is used without
	/// a null check.
	/// </summary>
	void Start ()
	{
		GameObject stObj = GameObject.Find("/Cameras/HUD CAM/SceneTransition");
		st = stObj.GetComponent<SceneTransition>();
		// paused is static, so it keeps its value across scene loads. Clearing it here makes each
		// scene start unpaused.
		paused = false;
		moved = false;
	}

	/// <summary>
	/// Returns to scene 0 and a fresh-run state. Static fields survive a scene load, so each
	/// class's run state is written back by hand. LoadScene completes on the next frame, so these
	/// assignments are in place before the new scene's objects start. Entries set to true or to
	/// non-zero numbers are start values rather than clears.
	/// </summary>
	void Reset()
	{
		// The load is only queued here; the rest of the method still runs this frame.
		SceneManager.LoadScene(0);
        // Undoes the freeze that Update applies each frame while paused. Otherwise the loaded
        // scene would begin with time stopped.
        Time.timeScale = 1;
        paused = false;
        SpawnZom.reset = false;
		NPCController2.active1 = false;
		NPCController2.active2 = false;
		NPCController2.active3 = false;
		NPCController2.active4 = false;
		NPCController2.active5 = false;
		NPCController2.active6 = false;
		NPCController2.active7 = false;
		Store.active = false;
		Abomination.reset = false;
		Cannibal.reset = false;
		DeadZombie.reset = false;
		Incubator.reset = false;
		Screecher.reset = false;
		Zombie.reset = false;
		ZombieController.reset = false;
		PlaySound.volume = 0;
		Dog.started = false;
		CameraPan.reset = false;
		CameraPan.zoom = false;
        // Car pose goes back to fixed starting coordinates and rotation, with no driver, no gas
        // and no passengers.
        Car.currentPos = new Vector3(-73.51f, 0.422f, -49.67f);
        Car.currentRot = new Vector3(0f, 24.14f, 0f);
        Car.driver = 0;
        Car.gas = 0;
        Car.npcincar1 = false;
        Car.npcincar2 = false;
        Car.npcincar3 = false;
        Car.npcincar4 = false;
        Car.npcincar5 = false;
        Car.npcincar6 = false;
        Car.npcincar7 = false;
        Cheats.invulnerable = false;
        Cheats.bigbullets = false;
        Cheats.bighead = false;
        Gas.res1 = false;
		Gas.res2 = false;
		Gas.res3 = false;
		Gas.res4 = false;
        // Game.time feeds the clock in Update, so zero shows as 0:00:00.
        Game.time = 0;
        Game.newGame = false;
        Game.saveA = false;
        Game.saveB = false;
        Game.saveC = false;
        TheEnd.fin = false;
        TitleMenu.option = 0;
        Labels.reset = false;
        // MapChooser starts with no players needed and all four slots marked dead.
        MapChooser.neededPlayers = 0;
		MapChooser.player1Dead = true;
		MapChooser.player2Dead = true;
		MapChooser.player3Dead = true;
		MapChooser.player4Dead = true;
		MapChooser.loading = false;
		MapManager.currentscene = 0;
		MapManager.worldPos = 0;
		MapManager.currentMap = 0;
		MapManager.targetMap = 0;
		MapManager.started = false;
		ResetBlood.reset = false;
        // Only the first survivor flag starts true, so Update lights only survivors[0]. The flags
        // from sheriff onward each add 5.5 to the percent when set, but none start set.
        CharacterSelect.survivor = true;
        CharacterSelect.sheriff = false;
        CharacterSelect.farmer = false;
        CharacterSelect.counselor = false;
        CharacterSelect.drunk = false;
        CharacterSelect.housewife = false;
        CharacterSelect.jock = false;
        CharacterSelect.nurse = false;
        CharacterSelect.girlscout = false;
        CharacterSelect.gravedigger = false;
        CharacterSelect.mountainman = false;
        CharacterSelect.grimkey = false;
        CharacterSelect.survivorDead = true;
        CharacterSelect.sheriffDead = false;
        CharacterSelect.farmerDead = false;
        CharacterSelect.counselorDead = false;
        CharacterSelect.drunkDead = false;
        CharacterSelect.housewifeDead = false;
        CharacterSelect.jockDead = false;
        CharacterSelect.nurseDead = false;
        CharacterSelect.girlscoutDead = false;
        CharacterSelect.gravediggerDead = false;
        CharacterSelect.mountainmanDead = false;
        CharacterSelect.grimkeyDead = false;
        // Player slot choices and current values start at 1, nextHand at 4, and every per-player
        // settings, build and stats box starts closed.
        PlayerManager.players = 0;
        PlayerManager.chosenOne = 0;
        PlayerManager.nextHand = 4;
        PlayerManager.playerOne = 1;
        PlayerManager.playerTwo = 1;
        PlayerManager.playerThree = 1;
        PlayerManager.playerFour = 1;
        PlayerManager.spawnPoint = 0;
        PlayerManager.currentOne = 1;
        PlayerManager.currentTwo = 1;
        PlayerManager.currentThree = 1;
        PlayerManager.currentFour = 1;
        PlayerManager.p1SettingsBox = false;
        PlayerManager.p2SettingsBox = false;
        PlayerManager.p3SettingsBox = false;
        PlayerManager.p4SettingsBox = false;
        PlayerManager.p1Build = false;
        PlayerManager.p2Build = false;
        PlayerManager.p3Build = false;
        PlayerManager.p4Build = false;
        PlayerManager.p1Stats = false;
        PlayerManager.p2Stats = false;
        PlayerManager.p3Stats = false;
        PlayerManager.p4Stats = false;
		PlayerManager.reset = false;
		PlayerManager.playersactive = 0;
        CounselorQuest.started = false;
        CounselorQuest.objective = 0;
        CounselorQuest.wood = 0;
        CounselorQuest.mushrooms = 0;
        CounselorQuest.taken = false;
        CounselorQuest.kids = 0;
        CounselorQuest.failed = false;
        CounselorQuest.allsaved = false;
        DrunkQuest.objective = 0;
        DrunkQuest.started = false;
        DrunkQuest.pizza = 0;
        DrunkQuest.bottles = 0;
        DrunkQuest.gas = false;
        FarmerQuest.started = false;
        FarmerQuest.objective = 0;
        FarmerQuest.fence = false;
        FarmerQuest.zombies = 0;
        FarmerQuest.corns = 0;
        FarmerQuest.harvest = false;
        SheriffQuest.objective = 0;
        SheriffQuest.badge = false;
        SheriffQuest.donuts = 0;
        SheriffQuest.started = false;
        SheriffQuest.tower = false;
        DoorSeal.open = false;
        Monolith.endgame = false;
        // Clearing the three shard flags hides their panel icons, brings back the shards object in
        // place of ng, and removes their 16.5 from the percent.
        Shards.cave = false;
        Shards.crypt = false;
        Shards.hospital = false;
        Coffin.coffinplaced = false;
        // Every per-player resource, health and level value, plus the shared bones count, goes
        // back to 0.
        PlayerResources.player1resource = 0;
        PlayerResources.player1rawfood = 0;
        PlayerResources.player1food = 0;
        PlayerResources.player1loadedbullet = 0;
        PlayerResources.player1maxbullet = 0;
        PlayerResources.player1health = 0;
        PlayerResources.player1level = 0;
        PlayerResources.player2resource = 0;
        PlayerResources.player2rawfood = 0;
        PlayerResources.player2food = 0;
        PlayerResources.player2loadedbullet = 0;
        PlayerResources.player2maxbullet = 0;
        PlayerResources.player2health = 0;
        PlayerResources.player2level = 0;
        PlayerResources.player3resource = 0;
        PlayerResources.player3rawfood = 0;
        PlayerResources.player3food = 0;
        PlayerResources.player3loadedbullet = 0;
        PlayerResources.player3maxbullet = 0;
        PlayerResources.player3health = 0;
        PlayerResources.player3level = 0;
        PlayerResources.player4resource = 0;
        PlayerResources.player4rawfood = 0;
        PlayerResources.player4food = 0;
        PlayerResources.player4loadedbullet = 0;
        PlayerResources.player4maxbullet = 0;
        PlayerResources.player4health = 0;
        PlayerResources.player4level = 0;
        PlayerResources.bones = 0;
        Cutscene.started = false;
        TutorialQuest.objective = 0;
        TutorialQuest.fence = false;
        TutorialQuest.fenceslearned = false;
        TutorialQuest.spike = false;
        TutorialQuest.trap = false;
        TutorialQuest.upgraded = 0;
        TutorialQuest.trash = false;
        TutorialQuest.gas = false;
        TutorialQuest.touched = false;
        TutorialQuest.killed = false;
        TutorialQuest.feralkilled = false;
        TutorialQuest.started = false;
        TutorialQuest.finished = false;
        TutorialQuest.talking = false;
        TutorialQuest.shoot = false;
        TutorialQuest.smash = 0;
        // Herd starts at level 1, with the time and zombie counts shown and no attack running.
        // Update displays HerdSystem.level as the herd readout.
        HerdSystem.cooldown = 0.5f;
        HerdSystem.time = 180;
        HerdSystem.zomAmount = 2;
        HerdSystem.startZom = 2;
        HerdSystem.startTime = 180;
        HerdSystem.startLevel = 1;
        HerdSystem.level = 1;
        HerdSystem.started = false;
        HerdSystem.setZom = 0;
        HerdSystem.underattack = false;
        HerdSystem.attacktimer = 0;
        // Home stock starts at 0, which the resource and food readouts show, with level 1 and
        // health 3 of 3.
        Home.resource = 0;
        Home.food = 0;
        Home.level = 1;
        Home.started = false;
        Home.building = false;
        Home.reset = false;
        Home.moved = false;
        Home.bed = false;
        Home.health = 3;
        Home.healthMax = 3;
        // Run totals are zeroed so they count from the new run.
        TrackTotal.zombies = 0;
        TrackTotal.food = 0;
        TrackTotal.resources = 0;
        TrackTotal.bones = 0;
        TrackTotal.treescut = 0;
        TrackTotal.trees = 0;
        TrackTotal.herd = 0;
		TrackTotal.shots = 0;
		TrackTotal.landed = 0;
		TrackTotal.lives = 0;
		// Clearing these flags along with Shards puts the cave, crypt and hospital state back to
		// unvisited.
		SceneTransition.cave = false;
        SceneTransition.crypt = false;
        SceneTransition.hospital = false;
		SaveLoadMenu.started = false;
		SaveLoadMenu.save = false;
		BuildHealth.active = false;
		BuildHealth.sheriff = false;
		BuildHealth.farmer = false;
		BuildHealth.counselor = false;
		BuildHealth.drunk = false;
		BuildHealth.housewife = false;
		BuildHealth.jock = false;
		BuildHealth.nurse = false;
		BuildHealth.girlscout = false;
		BuildHealth.gravedigger = false;
		BuildHealth.mountainman = false;
		BuildHealth.grimkey = false;
		BuildHealth.fillingOne = false;
		BuildHealth.fillingTwo = false;
		BuildHealth.fillingThree = false;
		BuildHealth.fillingFour = false;
		// Built structure counts start empty.
		BuildSystem.woodTent = 0;
		BuildSystem.woodHut = 0;
		BuildSystem.metalhut = 0;
		BuildSystem.woodFence = 0;
		BuildSystem.woodReinforced = 0;
		BuildSystem.metalChainlink = 0;
		BuildSystem.metalWall = 0;
		BuildSystem.woodTower01 = 0;
		BuildSystem.woodTower02 = 0;
		BuildSystem.woodTower03 = 0;
		BuildSystem.metalTower01 = 0;
		BuildSystem.metalTower02 = 0;
		BuildSystem.metalTower03 = 0;
		BuildSystem.woodSpikes = 0;
		BuildSystem.trap = 0;
		BuildSystem.mine = 0;
		BuildSystem.corn = 0;
		BuildSystem.tree = 0;
		Place.placing = false;
		EntranceBullets.reset = false;
		Map.started = false;
		BulletPickup.count = 0;
		Campfire.active = false;
		Food.count = 0;
		ResetBlood.reset = false;
		Litter.reset = false;
		HighwayGhost.under = false;
		NoCamShake.shake = true;
		Arpegiate.note = 0;
		PlaySound.volume = 0;
		// All three upgrade slots and all four stat flags are cleared for every player.
		PlayerUpgrades.player1slotA = 0;
		PlayerUpgrades.player1slotB = 0;
		PlayerUpgrades.player1slotC = 0;
		PlayerUpgrades.player1Atk = false;
		PlayerUpgrades.player1Def = false;
		PlayerUpgrades.player1Spd = false;
		PlayerUpgrades.player1Vit = false;
		PlayerUpgrades.player2slotA = 0;
		PlayerUpgrades.player2slotB = 0;
		PlayerUpgrades.player2slotC = 0;
		PlayerUpgrades.player2Atk = false;
		PlayerUpgrades.player2Def = false;
		PlayerUpgrades.player2Spd = false;
		PlayerUpgrades.player2Vit = false;
		PlayerUpgrades.player3slotA = 0;
		PlayerUpgrades.player3slotB = 0;
		PlayerUpgrades.player3slotC = 0;
		PlayerUpgrades.player3Atk = false;
		PlayerUpgrades.player3Def = false;
		PlayerUpgrades.player3Spd = false;
		PlayerUpgrades.player3Vit = false;
		PlayerUpgrades.player4slotA = 0;
		PlayerUpgrades.player4slotB = 0;
		PlayerUpgrades.player4slotC = 0;
		PlayerUpgrades.player4Atk = false;
		PlayerUpgrades.player4Def = false;
		PlayerUpgrades.player4Spd = false;
		PlayerUpgrades.player4Vit = false;

	}

	/// <summary>
	/// Called at the start of every Menu call. It rewrites the five labels, then colours them so
	/// the item at menu is red. The label set depends on Game.language.
	/// </summary>
	void Select()
	{
		// Language 0 or 1 selects the first label set; any higher value selects the second.
		if (Game.language <= 1)
		{
			resume.text = "Resume";
			controls.text = "Controls";
			save.text = "Save";
			options.text = "Options";
			quit.text = "Quit to Main Menu";
		}
		else
		{
			resume.text = "Seguir";
			controls.text = "Controles";
			save.text = "Grabar";
			options.text = "Opciones";
			quit.text = "Salir al Menu";
		}
		// Exactly one of these five blocks runs when menu is 0 to 4. For any other value none
		// runs, and the labels keep their last materials.
		if (menu == 0)
		{
			resume.gameObject.GetComponent<Renderer>().material = red;
			controls.gameObject.GetComponent<Renderer>().material = white;
			// Save counts as enabled only in build index 2, after TutorialQuest.finished, with
			// Platform.PS4 false. Player one's confirm step tests the same condition, so change
			// them together.
			if (SceneManager.GetActiveScene().buildIndex == 2 && TutorialQuest.finished && Platform.PS4 == false)
			{
				save.gameObject.GetComponent<Renderer>().material = white;
			}
			else
			{
				save.gameObject.GetComponent<Renderer>().material = dark;
			}
			options.gameObject.GetComponent<Renderer>().material = white;
			quit.gameObject.GetComponent<Renderer>().material = white;
		}
		if (menu == 1)
		{
			resume.gameObject.GetComponent<Renderer>().material = white;
			controls.gameObject.GetComponent<Renderer>().material = red;
			if (SceneManager.GetActiveScene().buildIndex == 2 && TutorialQuest.finished && Platform.PS4 == false)
			{
				save.gameObject.GetComponent<Renderer>().material = white;
			}
			else
			{
				save.gameObject.GetComponent<Renderer>().material = dark;
			}
			options.gameObject.GetComponent<Renderer>().material = white;
			quit.gameObject.GetComponent<Renderer>().material = white;
		}
		if (menu == 2)
		{
			resume.gameObject.GetComponent<Renderer>().material = white;
			controls.gameObject.GetComponent<Renderer>().material = white;
			if (SceneManager.GetActiveScene().buildIndex == 2 && TutorialQuest.finished && Platform.PS4 == false)
			{
				save.gameObject.GetComponent<Renderer>().material = red;
			}
			else
			{
				save.gameObject.GetComponent<Renderer>().material = grey;
			}
			options.gameObject.GetComponent<Renderer>().material = white;
			quit.gameObject.GetComponent<Renderer>().material = white;
		}
		if (menu == 3)
		{
			resume.gameObject.GetComponent<Renderer>().material = white;
			controls.gameObject.GetComponent<Renderer>().material = white;
			if (SceneManager.GetActiveScene().buildIndex == 2 && TutorialQuest.finished && Platform.PS4 == false)
			{
				save.gameObject.GetComponent<Renderer>().material = white;
			}
			else
			{
				save.gameObject.GetComponent<Renderer>().material = dark;
			}
			options.gameObject.GetComponent<Renderer>().material = red;
			quit.gameObject.GetComponent<Renderer>().material = white;
		}
		if (menu == 4)
		{
			resume.gameObject.GetComponent<Renderer>().material = white;
			controls.gameObject.GetComponent<Renderer>().material = white;
			if (SceneManager.GetActiveScene().buildIndex == 2 && TutorialQuest.finished && Platform.PS4 == false)
			{
				save.gameObject.GetComponent<Renderer>().material = white;
			}
			else
			{
				save.gameObject.GetComponent<Renderer>().material = dark;
			}
			options.gameObject.GetComponent<Renderer>().material = white;
			quit.gameObject.GetComponent<Renderer>().material = red;
		}
	}

	/// <summary>
	/// Handles one frame of input for the pausing slot; Update calls it only while paused. Each
	/// slot block runs in the same order: stick up, stick release, stick down, stick left and
	/// right, Triangle while confirming, X, then back. Button flags in Players are cleared after
	/// use, so one press acts once instead of every frame it stays set.
	/// </summary>
	void Menu()
	{
		// Select runs before the wrap below, so it colours the index as the previous call left it.
		Select();

		// Wraps both indices: menu -1 becomes 4 and 5 becomes 0, and option -1 becomes 7 and 8
		// becomes 0. Input further down can push them out of range again, and the next call
		// corrects them.
		if (menu < 0)
		{
			menu = 4;
		}
		if (menu > 4)
		{
			menu = 0;
		}
		if (option < 0)
		{
			option = 7;
		}
		if (option > 7)
		{
			option = 0;
		}

		// Only the block for the current player value runs. The other players' inputs are not read
		// while the menu is open.
		if (player == 1)
		{
			// Stick up past 0.5 steps the highlight back by one: menu in the main list, option in
			// the options box, nothing while the controls box is open. The tone plays in all three
			// cases.
			if (Players.p1LeftStickY  > 0.5f && moved == false && sure == false)
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						menu -= 1;
					}
					else
					{
						option -= 1;
					}
				}
				moved = true;
			}
			// Only a fully centred stick, with both axes exactly 0, re-arms input. A stick resting
			// at 0.3 stays latched.
			if (Players.p1LeftStickY == 0 && Players.p1LeftStickX == 0)
			{
				moved = false;
			}
			// Stick down past -0.5 steps the highlight forward, with the same layering as stick
			// up.
			if (Players.p1LeftStickY  < -0.5f && moved == false && sure == false)
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						menu += 1;
					}
					else
					{
						option += 1;
					}
				}
				moved = true;
			}
			// Left on an option row: music and sfx step down to a floor of 0, and shake, blur and
			// blood flip. Difficulty steps down to 0 only once Cutscene.started is set, language
			// alternates and raises Labels.reset, and horde flips. Outside the options box, left
			// only latches moved.
			if (Players.p1LeftStickX  < -0.5f && moved == false && sure == false)
			{
				if (optionson == true)
				{
                    Instantiate(toneA, transform.position, transform.rotation);
                    if (option == 0 && SaveOptions.music > 0)
					{
						SaveOptions.music -= 1;
					}
					if (option == 1 && SaveOptions.sfx > 0)
					{
						SaveOptions.sfx -= 1;
					}
					if (option == 2)
					{
						SaveOptions.shake = !SaveOptions.shake;
					}
					if (option == 3)
					{
						SaveOptions.blur = !SaveOptions.blur;
					}
					if (option == 4)
					{
						SaveOptions.blood = !SaveOptions.blood;
					}
					// Difficulty ranges from 0 to 5 and cannot change until Cutscene.started is
					// set.
					if (option == 5 && SaveOptions.difficulty > 0 && Cutscene.started)
					{
						SaveOptions.difficulty -= 1;
					}
					if (option == 6)
					{
						Labels.reset = true;
						// Every value other than 1 switches to 1, so a starting language of 0 goes
						// to 1 first. Labels.reset is raised on each switch.
						if (Game.language == 1)
							Game.language = 2;
						else
							Game.language = 1;
					}
					if (option == 7)
					{
						HerdHorde.horde = !HerdHorde.horde;
					}
				}
				moved = true;
			}
			// Right mirrors left, except that music and sfx cap at 9 and difficulty at 5. The
			// toggles flip the same way in either direction.
			if (Players.p1LeftStickX  > 0.5f && moved == false && sure == false)
			{
				if (optionson == true)
				{
                    Instantiate(toneA, transform.position, transform.rotation);
                    // With music at 8, one step makes 9, and the test then blocks further steps.
                    // The compare is against 9f, so the value is stepped in whole units up to 9.
                    if (option == 0 && SaveOptions.music < 9f)
					{
						SaveOptions.music += 1;
					}
					if (option == 1 && SaveOptions.sfx < 9f)
					{
						SaveOptions.sfx += 1;
					}
					if (option == 2)
					{
						SaveOptions.shake = !SaveOptions.shake;
					}
					if (option == 3)
					{
						SaveOptions.blur = !SaveOptions.blur;
					}
					if (option == 4)
					{
						SaveOptions.blood = !SaveOptions.blood;
					}
					if (option == 5 && SaveOptions.difficulty < 5 && Cutscene.started)
					{
						SaveOptions.difficulty += 1;
					}
					if (option == 6)
					{
						Labels.reset = true;
						if (Game.language == 1)
							Game.language = 2;
						else
							Game.language = 1;
					}
					if (option == 7)
					{
						HerdHorde.horde = !HerdHorde.horde;
					}
				}
				moved = true;
			}
			// Triangle while the confirmation is open confirms quitting: Reset queues scene 0 and
			// clears static state.
			if (Players.p1Triangle && sure == true)
			{
				Instantiate(toneB, transform.position, transform.rotation);
				Reset();
                Time.timeScale = 1f;
			}
			// X acts on the open layer. On the main list it runs the highlighted item, in the
			// options box it flips toggle rows, and with the controls box open it only closes that
			// box.
			if (Players.p1X)
			{
				if (controlbox == false)
				{
					if (optionson == false)
					{
						// menu is already wrapped to 0..4 at this point, so exactly one item runs.
						if (menu == 0)
						{
							// Resume also clears every player's X, so the same press is not read
							// again once the game resumes.
							paused = false;
                            Instantiate (toneB, transform.position, transform.rotation);
							Players.p1X = false;
							Players.p2X = false;
							Players.p3X = false;
							Players.p4X = false;
                        }
						if (menu == 1)
						{
							controlbox = true;
							Instantiate (toneB, transform.position, transform.rotation);
						}
						// Save unpauses and raises SaveLoadMenu.save. When the save condition
						// fails, the press does nothing and the menu stays open.
						if (menu == 2)
						{
							if (SceneManager.GetActiveScene().buildIndex == 2 && TutorialQuest.finished && Platform.PS4 == false)
							{
								paused = false;
								SaveLoadMenu.save = true;
								Players.p1X = false;
								Players.p2X = false;
								Players.p3X = false;
								Players.p4X = false;
								Instantiate (toneB, transform.position, transform.rotation);
							}
						}
						if (menu == 3)
						{
							optionson = true;
							Instantiate (toneB, transform.position, transform.rotation);
						}
						// Quit spawns the confirmation box as a child of this object, just below
						// its origin. The box is renamed after player one's control scheme (0, 1
						// or 2), and sure is set so stick input stops.
						if (menu == 4 && !sure)
						{
							Instantiate (toneB, transform.position, transform.rotation);
							quitsure = Instantiate (quitbox, transform.position, transform.rotation);
							quitsure.transform.parent = transform;
							quitsure.transform.localPosition = new Vector3 (0, -0.01f, 0);
							if (Players.p1Control == 0)
							{
								quitsure.transform.name = "PC";
							}
							if (Players.p1Control == 1)
							{
								quitsure.transform.name = "PS4";
							}
							if (Players.p1Control == 2)
							{
								quitsure.transform.name = "XBOX";
							}
							sure = true;
						}
						// Confirming any main item starts the options highlight at row 0.
						option = 0;
					}
					else
					{
						// Music, sfx and difficulty (rows 0, 1 and 5) change only with left and
						// right, so X does nothing on them.
						if (option == 0)
						{
						}
						if (option == 1)
						{
						}
						if (option == 2)
						{
							SaveOptions.shake = !SaveOptions.shake;
							Instantiate (toneB, transform.position, transform.rotation);
						}
						if (option == 3)
						{
							SaveOptions.blur = !SaveOptions.blur;
							Instantiate (toneB, transform.position, transform.rotation);
						}
						if (option == 4)
						{
							SaveOptions.blood = !SaveOptions.blood;
							Instantiate (toneB, transform.position, transform.rotation);
						}
						if (option == 5)
						{
						}
						if (option == 6)
						{
							Labels.reset = true;
							if (Game.language == 1)
							{
								Game.language = 2;
								Instantiate (toneB, transform.position, transform.rotation);
							}
							else
							{
								Game.language = 1;
								Instantiate (toneB, transform.position, transform.rotation);
							}
						}
						if (option == 7)
						{
							HerdHorde.horde = !HerdHorde.horde;
						}
					}
				}
				else
				{
					// Any X press while the controls box is open closes it and plays toneB.
					controlbox = false;
					Instantiate (toneB, transform.position, transform.rotation);
				}
				// Consumes the press so the next frame does not act on it again.
				Players.p1X = false;
			}
			// Back is Circle at any time, Triangle when no confirmation is open, or Start when one
			// is. It closes only the innermost open layer: the confirmation first, then the
			// options box, then the controls box. Only from the main list does it unpause.
			if (Players.p1Circle || (!sure && Players.p1Triangle) || (sure && Players.p1Start))
			{
				Instantiate (toneA, transform.position, transform.rotation);
				// Triangle with sure set is handled above as confirm, which is why it is left out
				// of this condition.
				if (sure)
				{
					if (quitsure)
						Destroy (quitsure);
					sure = false;
				}
				else if (optionson == true)
				{
					optionson = false;
					Players.p1Circle = false;
					Players.p1Triangle = false;
				}
				else if (controlbox == true)
				{
					controlbox = false;
					Players.p1Circle = false;
					Players.p1Triangle = false;
				}
				else
				{
					paused = false;
					Players.p1Circle = false;
					Players.p1Triangle = false;
				}
			}
		}
		// Player two's block follows player one's with these differences. toneB plays on every X
		// press before the branch, and the main-list actions leave other players' X flags alone.
		// The save condition tests only the scene and the tutorial, and the confirmation box keeps
		// its prefab name.
		if (player == 2)
		{
			if (Players.p2LeftStickY  > 0.5f && moved == false && sure == false)
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						menu -= 1;
					}
					else
					{
						option -= 1;
					}
				}
				moved = true;
			}
			if (Players.p2LeftStickY == 0 && Players.p2LeftStickX == 0)
			{
				moved = false;
			}
			if (Players.p2LeftStickY  < -0.5f && moved == false && sure == false)
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						menu += 1;
					}
					else
					{
						option += 1;
					}
				}
				moved = true;
			}
			if (Players.p2LeftStickX  < -0.5f && moved == false && sure == false)
			{
				if (optionson == true)
				{
					Instantiate (toneA, transform.position, transform.rotation);
					if (option == 0 && SaveOptions.music > 0)
					{
						SaveOptions.music -= 1;
					}
					if (option == 1 && SaveOptions.sfx > 0)
					{
						SaveOptions.sfx -= 1;
					}
					if (option == 2)
					{
						SaveOptions.shake = !SaveOptions.shake;
					}
					if (option == 3)
					{
						SaveOptions.blur = !SaveOptions.blur;
					}
					if (option == 4)
					{
						SaveOptions.blood = !SaveOptions.blood;
					}
					if (option == 5 && SaveOptions.difficulty > 0 && Cutscene.started)
					{
						SaveOptions.difficulty -= 1;
					}
					if (option == 6)
					{
						Labels.reset = true;
						if (Game.language == 1)
							Game.language = 2;
						else
							Game.language = 1;
					}
					if (option == 7)
					{
						HerdHorde.horde = !HerdHorde.horde;
					}
				}
				moved = true;
			}
			if (Players.p2LeftStickX  > 0.5f && moved == false && sure == false)
			{
				if (optionson == true)
				{
					Instantiate (toneA, transform.position, transform.rotation);
					if (option == 0 && SaveOptions.music < 9f)
					{
						SaveOptions.music += 1;
					}
					if (option == 1 && SaveOptions.sfx < 9f)
					{
						SaveOptions.sfx += 1;
					}
					if (option == 2)
					{
						SaveOptions.shake = !SaveOptions.shake;
					}
					if (option == 3)
					{
						SaveOptions.blur = !SaveOptions.blur;
					}
					if (option == 4)
					{
						SaveOptions.blood = !SaveOptions.blood;
					}
					if (option == 5 && SaveOptions.difficulty < 5 && Cutscene.started)
					{
						SaveOptions.difficulty += 1;
					}
					if (option == 6)
					{
						Labels.reset = true;
						if (Game.language == 1)
							Game.language = 2;
						else
							Game.language = 1;
					}
					if (option == 7)
					{
						HerdHorde.horde = !HerdHorde.horde;
					}
				}
				moved = true;
			}
			// Triangle with the confirmation open confirms quitting, as for player one.
			if (Players.p2Triangle && sure == true)
			{
				Instantiate(toneB, transform.position, transform.rotation);
				Reset();
			}
			if (Players.p2X)
			{
				// The confirm tone plays even when the press changes nothing, such as Save when
				// disabled or X on rows 0, 1 and 5.
				Instantiate(toneB, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						if (menu == 0)
						{
							paused = false;
						}
						if (menu == 1)
						{
							controlbox = true;
						}
						if (menu == 2)
						{
							// Save here requires build index 2 and TutorialQuest.finished.
							if (SceneManager.GetActiveScene().buildIndex == 2 && TutorialQuest.finished)
							{
								paused = false;
								SaveLoadMenu.save = true;
							}
						}
						if (menu == 3)
						{
							optionson = true;
						}
						if (menu == 4 && !sure)
						{
							quitsure = Instantiate (quitbox, transform.position, transform.rotation);
							quitsure.transform.parent = transform;
							quitsure.transform.localPosition = new Vector3 (0, -0.01f, 0);
							sure = true;
						}
						option = 0;
					}
					else
					{
						if (option == 0)
						{
						}
						if (option == 1)
						{
						}
						if (option == 2)
						{
							SaveOptions.shake = !SaveOptions.shake;
						}
						if (option == 3)
						{
							SaveOptions.blur = !SaveOptions.blur;
						}
						if (option == 4)
						{
							SaveOptions.blood = !SaveOptions.blood;
						}
						if (option == 5)
						{
						}
						if (option == 6)
						{
							Labels.reset = true;
							if (Game.language == 1)
								Game.language = 2;
							else
								Game.language = 1;
						}
						if (option == 7)
						{
							HerdHorde.horde = !HerdHorde.horde;
						}
					}
				}
				else
				{
					controlbox = false;
				}
				Players.p2X = false;
			}
			// Back works as for player one: Circle, Triangle when not confirming, or Start while
			// confirming.
			if (Players.p2Circle || (!sure && Players.p2Triangle) || (sure && Players.p2Start))
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (sure)
				{
					if (quitsure)
						Destroy (quitsure);
					sure = false;
				}
				else if (optionson == true)
				{
					optionson = false;
					Players.p2Circle = false;
					Players.p2Triangle = false;
				}
				else if (controlbox == true)
				{
					controlbox = false;
					Players.p2Circle = false;
					Players.p2Triangle = false;
				}
				else
				{
					paused = false;
					Players.p2Circle = false;
					Players.p2Triangle = false;
				}
			}
		}
		// Player three's block matches player two's, step for step.
		if (player == 3)
		{
			if (Players.p3LeftStickY  > 0.5f && moved == false && sure == false)
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						menu -= 1;
					}
					else
					{
						option -= 1;
					}
				}
				moved = true;
			}
			if (Players.p3LeftStickY == 0 && Players.p3LeftStickX == 0)
			{
				moved = false;
			}
			if (Players.p3LeftStickY  < -0.5f && moved == false && sure == false)
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						menu += 1;
					}
					else
					{
						option += 1;
					}
				}
				moved = true;
			}
			if (Players.p3LeftStickX  < -0.5f && moved == false && sure == false)
			{
				if (optionson == true)
				{
					Instantiate (toneA, transform.position, transform.rotation);
					if (option == 0 && SaveOptions.music > 0)
					{
						SaveOptions.music -= 1;
					}
					if (option == 1 && SaveOptions.sfx > 0)
					{
						SaveOptions.sfx -= 1;
					}
					if (option == 2)
					{
						SaveOptions.shake = !SaveOptions.shake;
					}
					if (option == 3)
					{
						SaveOptions.blur = !SaveOptions.blur;
					}
					if (option == 4)
					{
						SaveOptions.blood = !SaveOptions.blood;
					}
					if (option == 5 && SaveOptions.difficulty > 0 && Cutscene.started)
					{
						SaveOptions.difficulty -= 1;
					}
					if (option == 6)
					{
						Labels.reset = true;
						if (Game.language == 1)
							Game.language = 2;
						else
							Game.language = 1;
					}
					if (option == 7)
					{
						HerdHorde.horde = !HerdHorde.horde;
					}
				}
				moved = true;
			}
			if (Players.p3LeftStickX  > 0.5f && moved == false && sure == false)
			{
				if (optionson == true)
				{
					Instantiate (toneA, transform.position, transform.rotation);
					if (option == 0 && SaveOptions.music < 9f)
					{
						SaveOptions.music += 1;
					}
					if (option == 1 && SaveOptions.sfx < 9f)
					{
						SaveOptions.sfx += 1;
					}
					if (option == 2)
					{
						SaveOptions.shake = !SaveOptions.shake;
					}
					if (option == 3)
					{
						SaveOptions.blur = !SaveOptions.blur;
					}
					if (option == 4)
					{
						SaveOptions.blood = !SaveOptions.blood;
					}
					if (option == 5 && SaveOptions.difficulty < 5 && Cutscene.started)
					{
						SaveOptions.difficulty += 1;
					}
					if (option == 6)
					{
						Labels.reset = true;
						if (Game.language == 1)
							Game.language = 2;
						else
							Game.language = 1;
					}
					if (option == 7)
					{
						HerdHorde.horde = !HerdHorde.horde;
					}
				}
				moved = true;
			}
			if (Players.p3Triangle && sure == true)
			{
				Instantiate(toneB, transform.position, transform.rotation);
				Reset();
			}
			if (Players.p3X)
			{
				Instantiate(toneB, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						if (menu == 0)
						{
							paused = false;
						}
						if (menu == 1)
						{
							controlbox = true;
						}
						if (menu == 2)
						{
							if (SceneManager.GetActiveScene().buildIndex == 2 && TutorialQuest.finished)
							{
								paused = false;
								SaveLoadMenu.save = true;
							}
						}
						if (menu == 3)
						{
							optionson = true;
						}
						if (menu == 4 && !sure)
						{
							quitsure = Instantiate (quitbox, transform.position, transform.rotation);
							quitsure.transform.parent = transform;
							quitsure.transform.localPosition = new Vector3 (0, -0.01f, 0);
							sure = true;
						}
						option = 0;
					}
					else
					{
						if (option == 0)
						{
						}
						if (option == 1)
						{
						}
						if (option == 2)
						{
							SaveOptions.shake = !SaveOptions.shake;
						}
						if (option == 3)
						{
							SaveOptions.blur = !SaveOptions.blur;
						}
						if (option == 4)
						{
							SaveOptions.blood = !SaveOptions.blood;
						}
						if (option == 5)
						{
						}
						if (option == 6)
						{
							Labels.reset = true;
							if (Game.language == 1)
								Game.language = 2;
							else
								Game.language = 1;
						}
						if (option == 7)
						{
							HerdHorde.horde = !HerdHorde.horde;
						}
					}
				}
				else
				{
					controlbox = false;
				}
				Players.p3X = false;
			}
			if (Players.p3Circle || (!sure && Players.p3Triangle) || (sure && Players.p3Start))
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (sure)
				{
					if (quitsure)
						Destroy (quitsure);
					sure = false;
				}
				else if (optionson == true)
				{
					optionson = false;
					Players.p3Circle = false;
					Players.p3Triangle = false;
				}
				else if (controlbox == true)
				{
					controlbox = false;
					Players.p3Circle = false;
					Players.p3Triangle = false;
				}
				else
				{
					paused = false;
					Players.p3Circle = false;
					Players.p3Triangle = false;
				}
			}
		}
		// Player four's block matches player two's except for the back step below.
		if (player == 4)
		{
			if (Players.p4LeftStickY  > 0.5f && moved == false && sure == false)
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						menu -= 1;
					}
					else
					{
						option -= 1;
					}
				}
				moved = true;
			}
			if (Players.p4LeftStickY == 0 && Players.p4LeftStickX == 0)
			{
				moved = false;
			}
			if (Players.p4LeftStickY  < -0.5f && moved == false && sure == false)
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						menu += 1;
					}
					else
					{
						option += 1;
					}
				}
				moved = true;
			}
			if (Players.p4LeftStickX  < -0.5f && moved == false && sure == false)
			{
				if (optionson == true)
				{
					Instantiate (toneA, transform.position, transform.rotation);
					if (option == 0 && SaveOptions.music > 0)
					{
						SaveOptions.music -= 1;
					}
					if (option == 1 && SaveOptions.sfx > 0)
					{
						SaveOptions.sfx -= 1;
					}
					if (option == 2)
					{
						SaveOptions.shake = !SaveOptions.shake;
					}
					if (option == 3)
					{
						SaveOptions.blur = !SaveOptions.blur;
					}
					if (option == 4)
					{
						SaveOptions.blood = !SaveOptions.blood;
					}
					if (option == 5 && SaveOptions.difficulty > 0 && Cutscene.started)
					{
						SaveOptions.difficulty -= 1;
					}
					if (option == 6)
					{
						Labels.reset = true;
						if (Game.language == 1)
							Game.language = 2;
						else
							Game.language = 1;
					}
					if (option == 7)
					{
						HerdHorde.horde = !HerdHorde.horde;
					}
				}
				moved = true;
			}
			if (Players.p4LeftStickX  > 0.5f && moved == false && sure == false)
			{
				if (optionson == true)
				{
					Instantiate (toneA, transform.position, transform.rotation);
					if (option == 0 && SaveOptions.music < 9f)
					{
						SaveOptions.music += 1;
					}
					if (option == 1 && SaveOptions.sfx < 9f)
					{
						SaveOptions.sfx += 1;
					}
					if (option == 2)
					{
						SaveOptions.shake = !SaveOptions.shake;
					}
					if (option == 3)
					{
						SaveOptions.blur = !SaveOptions.blur;
					}
					if (option == 4)
					{
						SaveOptions.blood = !SaveOptions.blood;
					}
					if (option == 5 && SaveOptions.difficulty < 5 && Cutscene.started)
					{
						SaveOptions.difficulty += 1;
					}
					if (option == 6)
					{
						Labels.reset = true;
						if (Game.language == 1)
							Game.language = 2;
						else
							Game.language = 1;
					}
					if (option == 7)
					{
						HerdHorde.horde = !HerdHorde.horde;
					}
				}
				moved = true;
			}
			if (Players.p4Triangle && sure == true)
			{
				Instantiate(toneB, transform.position, transform.rotation);
				Reset();
			}
			if (Players.p4X)
			{
				Instantiate(toneB, transform.position, transform.rotation);
				if (controlbox == false)
				{
					if (optionson == false)
					{
						if (menu == 0)
						{
							paused = false;
						}
						if (menu == 1)
						{
							controlbox = true;
						}
						if (menu == 2)
						{
							if (SceneManager.GetActiveScene().buildIndex == 2 && TutorialQuest.finished)
							{
								paused = false;
								SaveLoadMenu.save = true;
							}
						}
						if (menu == 3)
						{
							optionson = true;
						}
						if (menu == 4 && !sure)
						{
							quitsure = Instantiate (quitbox, transform.position, transform.rotation);
							quitsure.transform.parent = transform;
							quitsure.transform.localPosition = new Vector3 (0, -0.01f, 0);
							sure = true;
						}
						option = 0;
					}
					else
					{
						if (option == 0)
						{
						}
						if (option == 1)
						{
						}
						if (option == 2)
						{
							SaveOptions.shake = !SaveOptions.shake;
						}
						if (option == 3)
						{
							SaveOptions.blur = !SaveOptions.blur;
						}
						if (option == 4)
						{
							SaveOptions.blood = !SaveOptions.blood;
						}
						if (option == 5)
						{
						}
						if (option == 6)
						{
							Labels.reset = true;
							if (Game.language == 1)
								Game.language = 2;
							else
								Game.language = 1;
						}
						if (option == 7)
						{
							HerdHorde.horde = !HerdHorde.horde;
						}
					}
				}
				else
				{
					controlbox = false;
				}
				Players.p4X = false;
			}
			// Back here uses Circle, or Triangle when no confirmation is open. It closes the
			// innermost layer in the same order as the other slots.
			if (Players.p4Circle || (!sure && Players.p4Triangle))
			{
				Instantiate (toneA, transform.position, transform.rotation);
				if (sure)
				{
					if (quitsure)
						Destroy (quitsure);
					sure = false;
				}
				else if (optionson == true)
				{
					optionson = false;
					Players.p4Circle = false;
					Players.p4Triangle = false;
				}
				else if (controlbox == true)
				{
					controlbox = false;
					Players.p4Circle = false;
					Players.p4Triangle = false;
				}
				else
				{
					paused = false;
					Players.p4Circle = false;
					Players.p4Triangle = false;
				}
			}
		}
	}

	/// <summary>
	/// Runs every frame, even while paused, since Time.timeScale does not stop Update. The panel
	/// therefore stays current, and Menu can read input with time frozen.
	/// </summary>
	void Update ()
	{
		// Removes the confirmation box as soon as the game is unpaused by any path, so it does not
		// stay on screen during play.
		if (quitsure && !paused)
		{
			Destroy (quitsure);
		}
		// Looks the object up again by the same path whenever the stored reference is missing or
		// destroyed.
		if (!st)
		{
			GameObject stObj = GameObject.Find("/Cameras/HUD CAM/SceneTransition");
			st = stObj.GetComponent<SceneTransition>();
		}
		// Readouts are rewritten every frame from the static values, paused or not.
		herd.text = HerdSystem.level.ToString();
		resource.text = Home.resource.ToString();
		food.text = Home.food.ToString();
		bones.text = PlayerResources.bones.ToString();
		// Shows whole seconds of Game.time as hours:minutes:seconds, with minutes and seconds
		// padded to two digits. For example, 3725 gives 3725/3600 = 1, 125/60 = 2 and 125%60 = 5,
		// shown as 1:02:05. The int cast drops fractions, and hours are neither padded nor capped.
		string timenum = string.Format("{0}:{1:00}:{2:00}", (int) Game.time / 3600, (int) Game.time % 3600 / 60, (int) Game.time % 3600 % 60);
		time.text = timenum;
        // Each portrait is white when its CharacterSelect flag is set and black otherwise. Index i
        // must hold the portrait for the i-th check here, sheriff at 1 through grimkey at 11.
        if (CharacterSelect.survivor)
        {
            survivors[0].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[0].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.sheriff)
        {
            survivors[1].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[1].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.farmer)
        {
            survivors[2].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[2].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.counselor)
        {
            survivors[3].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[3].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.drunk)
        {
            survivors[4].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[4].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.housewife)
        {
            survivors[5].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[5].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.jock)
        {
            survivors[6].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[6].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.nurse)
        {
            survivors[7].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[7].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.girlscout)
        {
            survivors[8].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[8].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.gravedigger)
        {
            survivors[9].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[9].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.mountainman)
        {
            survivors[10].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[10].color = new Color(0f, 0f, 0f);
        }
        if (CharacterSelect.grimkey)
        {
            survivors[11].color = new Color(1f, 1f, 1f);
        }
        else
        {
            survivors[11].color = new Color(0f, 0f, 0f);
        }
		// Each shard icon follows its own flag every frame.
		if (Shards.cave)
		{
			cave.SetActive(true);
		}
		else
		{
			cave.SetActive(false);
		}
		if (Shards.crypt)
		{
			crypt.SetActive(true);
		}
		else
		{
			crypt.SetActive(false);
		}
		if (Shards.hospital)
		{
			hospital.SetActive(true);
		}
		else
		{
			hospital.SetActive(false);
		}
		// The activeSelf checks call SetActive only when a state actually changes.
		if (Shards.cave && Shards.crypt && Shards.hospital)
		{
			if (shards.activeSelf)
			{
				shards.SetActive(false);
			}
			if (!ng.activeSelf)
			{
				ng.SetActive(true);
			}
		}
		else
		{
			if (!shards.activeSelf)
			{
				shards.SetActive(true);
			}
			if (ng.activeSelf)
			{
				ng.SetActive(false);
			}
		}
		// Each gas icon follows its own Gas flag.
		if (Gas.res1)
		{
			gas1.SetActive(true);
		}
		else
		{
			gas1.SetActive(false);
		}
		if (Gas.res2)
		{
			gas2.SetActive(true);
		}
		else
		{
			gas2.SetActive(false);
		}
		if (Gas.res3)
		{
			gas3.SetActive(true);
		}
		else
		{
			gas3.SetActive(false);
		}
		if (Gas.res4)
		{
			gas4.SetActive(true);
		}
		else
		{
			gas4.SetActive(false);
		}
		// Adds 5.5 for each of 18 flags: eleven survivors from sheriff on, three shards and four
		// gas. The first survivor flag does not count. For example, two survivors plus all three
		// shards give 5 × 5.5 = 27.5.
		if (percent)
		{
			float per = 0;
			if (CharacterSelect.sheriff)
			{
				per += 5.5f;
			}
			if (CharacterSelect.farmer)
			{
				per += 5.5f;
			}
			if (CharacterSelect.counselor)
			{
				per += 5.5f;
			}
			if (CharacterSelect.drunk)
			{
				per += 5.5f;
			}
			if (CharacterSelect.housewife)
			{
				per += 5.5f;
			}
			if (CharacterSelect.jock)
			{
				per += 5.5f;
			}
			if (CharacterSelect.nurse)
			{
				per += 5.5f;
			}
			if (CharacterSelect.girlscout)
			{
				per += 5.5f;
			}
			if (CharacterSelect.gravedigger)
			{
				per += 5.5f;
			}
			if (CharacterSelect.mountainman)
			{
				per += 5.5f;
			}
			if (CharacterSelect.grimkey)
			{
				per += 5.5f;
			}
			// Shards and gas count the same 5.5 as each survivor.
			if (Shards.cave)
			{
				per += 5.5f;
			}
			if (Shards.crypt)
			{
				per += 5.5f;
			}
			if (Shards.hospital)
			{
				per += 5.5f;
			}
			if (Gas.res1)
			{
				per += 5.5f;
			}
			if (Gas.res2)
			{
				per += 5.5f;
			}
			if (Gas.res3)
			{
				per += 5.5f;
			}
			if (Gas.res4)
			{
				per += 5.5f;
			}
			// 18 × 5.5 = 99 exactly, since 5.5 is exact in float, so all flags together give 99,
			// shown here as 100. Seventeen flags give 93.5, so only the full set reaches this
			// branch.
			if (per >= 99f)
			{
				per = 100;
			}
			// Uses the default float formatting, so half steps show as in 16.5 and whole values as
			// in 11.
			percent.text = per.ToString();
		}
		// Every frame while paused: read input, keep the menu shown, freeze time, and sync the
		// sub-boxes.
		if (paused == true)
		{
			Menu();
			if (pause.activeSelf == false)
			{
				pause.SetActive (true);
			}
			// Set every frame, so any other code that changes timeScale is overridden until the
			// game unpauses.
			Time.timeScale = 0;
			// The pause object is named after the pausing player's control scheme: 0, 1 and 2 each
			// map to one name. Any other value keeps the last name.
			if (player == 1)
			{
				if (Players.p1Control == 0)
				{
					pause.transform.name = "PC";
				}
				else if (Players.p1Control == 1)
				{
					pause.transform.name = "PS4";
				}
				else if (Players.p1Control == 2)
				{
					pause.transform.name = "XBOX";
				}
			}
			if (player == 2)
			{
				if (Players.p2Control == 0)
				{
					pause.transform.name = "PC";
				}
				else if (Players.p2Control == 1)
				{
					pause.transform.name = "PS4";
				}
				else if (Players.p2Control == 2)
				{
					pause.transform.name = "XBOX";
				}
			}
			if (player == 3)
			{
				if (Players.p3Control == 0)
				{
					pause.transform.name = "PC";
				}
				else if (Players.p3Control == 1)
				{
					pause.transform.name = "PS4";
				}
				else if (Players.p3Control == 2)
				{
					pause.transform.name = "XBOX";
				}
			}
			if (player == 4)
			{
				if (Players.p4Control == 0)
				{
					pause.transform.name = "PC";
				}
				else if (Players.p4Control == 1)
				{
					pause.transform.name = "PS4";
				}
				else if (Players.p4Control == 2)
				{
					pause.transform.name = "XBOX";
				}
			}
			// Sub-box visibility follows controlbox and optionson, which Menu sets.
			if (controlbox == true)
			{
				if (!contbox.activeSelf)
				{
					contbox.SetActive(true);
				}
			}
			else
			{
				if (contbox.activeSelf)
				{
					contbox.SetActive(false);
				}
			}
			if (optionson == true)
			{
				if (!optionsbox.activeSelf)
				{
					optionsbox.SetActive(true);
				}
			}
			else
			{
				if (optionsbox.activeSelf)
				{
					optionsbox.SetActive(false);
				}
			}
		}
		else
		{
			// While unpaused, the menu and both sub-boxes stay hidden.
			if (pause.activeSelf == true)
			{
				pause.SetActive (false);
			}
			if (contbox.activeSelf)
			{
				contbox.SetActive(false);
			}
			if (optionsbox.activeSelf)
			{
				optionsbox.SetActive(false);
			}
			// The next pause opens on Resume with no sub-box open. option is not reset here but is
			// set to 0 whenever a main item is confirmed.
			menu = 0;
			controlbox = false;
			optionson = false;
			// Restores normal time every frame while unpaused, including the first frame after
			// Menu clears paused.
			Time.timeScale =1;
		}
	}
}
