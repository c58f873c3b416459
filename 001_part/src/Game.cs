/*
 * Keeps one Game object alive across scene loads that times play, starts a new game, and wipes
 * saves and shared static state on request. Start keeps only the first instance. On a new game it
 * also sets default skins, spawns the save prefab and activates the freshStart objects. Each
 * frame, Update checks static flags. When reset is set, it deletes the selected slots' files,
 * calls Reset to restore many other classes' static fields and load scene 16, then destroys
 * itself. newGame is raised by Awake or Reset and cleared once HerdSystem.started is true.
 */
using SonyPS4SavedGames;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Game : MonoBehaviour {

	/// <summary>
	/// Carries DontSaveMember, as do the next three fields; time, language and the slot flags below
	/// carry no such mark.
	/// </summary>
	[DontSaveMember]
	public bool newGameTest = false;

	[DontSaveMember]
	public static bool newGame;

	[DontSaveMember]
	public GameObject[] freshStart;

	[DontSaveMember]
	public GameObject save;

	/// <summary>
	/// Seconds of play, summed from Time.deltaTime in Update until TheEnd.fin is true. Being
	/// static, it survives this object's destruction until Reset sets it to 0.
	/// </summary>
	public static float time;
	/// <summary>
	/// Holds one of the LANGUAGE constants; nothing in this class writes it.
	/// </summary>
	public static int language;

	/// <summary>
	/// Values of language; 0 (not yet chosen) reads as English.
	/// </summary>
	public static class LANGUAGE {
		public const int ENGLISH = 1;
		public const int SPANISH = 2;
	}

	/// <summary>
	/// saveA, saveB and saveC choose which slots' two files Update deletes when reset becomes true.
	/// Only reset is cleared afterwards; the slot flags keep their values.
	/// </summary>
	public static bool saveA, saveB, saveC, reset;

	/// <summary>
	/// Set by the first Game to run Start. A destroyed Game compares equal to null under Unity's
	/// overloaded equality, so after Reset destroys the holder the next Game takes over.
	/// </summary>
	public static Game instance = null;
	public static Game Instance
	{
		get 
		{ 
			return instance; 
		}
	}

	/// <summary>
	/// Awake runs before Start, so the inspector switch is already applied when Start reads
	/// newGame.
	/// </summary>
	void Awake() {

		if (newGameTest == true) {
			newGame = true;
		}

	}

	// Use this for initialization
	void Start () {
		// A Game that arrives with a later scene load destroys itself and returns early. The
		// new-game setup therefore runs only in the Start of the instance that wins.
		if (instance != null && instance != this) 
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		// Surviving scene loads lets time keep accumulating and keeps the reset check running in
		// every scene.
		DontDestroyOnLoad(gameObject);

		if (newGame == true) {
			// Each player gets a distinct default skin, 0 through 3.
			Players.p1Skin = 0;
			Players.p2Skin = 1;
			Players.p3Skin = 2;
			Players.p4Skin = 3;
			Instantiate (save, transform.position, transform.rotation);
			for (int i = 0; i < freshStart.Length; i++) {
				freshStart [i].SetActive (true);
			}
		}
	}

	/// <summary>
	/// Restores every listed static field to its starting value, so a reset behaves like a fresh
	/// launch. SceneManager.LoadScene completes on the next frame, so all the assignments below
	/// finish before the loaded scene's objects run. newGame is set first so that scene's Game
	/// takes the new-game path. timeScale returns to 1 in case the reset came from a paused game.
	/// </summary>
	void Reset() {

		newGame = true;
		SceneManager.LoadScene (16);
		Time.timeScale = 1;
		PauseScreen.paused = false;

		//Reset spawners.
		SpawnZom.reset = false;
		NPCController2.active1 = false;
		NPCController2.active2 = false;
		NPCController2.active3 = false;
		NPCController2.active4 = false;
		NPCController2.active5 = false;
		NPCController2.active6 = false;
		NPCController2.active7 = false;
		Store.active = false;

		//Reset zombie drops.
		Abomination.reset = false;
		Cannibal.reset = false;
		DeadZombie.reset = false;
		Incubator.reset = false;
		Screecher.reset = false;
		Zombie.reset = false;
		ZombieController.reset = false;

		//Reset music.
		PlaySound.volume = 0;
		Dog.started = false;

		//Reset camerapan.
		CameraPan.reset = false;
		CameraPan.zoom = false;

		//Reset cheats.
		Cheats.invulnerable = false;
		Cheats.bigbullets = false;
		Cheats.bighead = false;

		//Reset car.
		Car.currentPos = new Vector3(-73.51f, 0.422f, -49.67f);
		Car.currentRot = new Vector3(0, 24.14f, 0);
		Car.driver = 0;
		Car.gas = 0;
		Car.npcincar1 = false;
		Car.npcincar2 = false;
		Car.npcincar3 = false;
		Car.npcincar4 = false;
		Car.npcincar5 = false;
		Car.npcincar6 = false;
		Car.npcincar7 = false;

		//Reset Gas
		Gas.res1 = false;
		Gas.res2 = false;
		Gas.res3 = false;
		Gas.res4 = false;

		//Reset in game time.
		time = 0;
		TheEnd.fin = false;

		//Reset title menu option.
		TitleMenu.option = 0;

		//Reset labels.
		Labels.reset = false;

		//Reset maps.
		MapChooser.neededPlayers = 0;
		// Every player slot starts flagged dead, with no players needed.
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

		//Reset charactes.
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

		CharacterSelect.survivorDead = false;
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

		//Reset PlayerManager.
		PlayerManager.players = 0;
		PlayerManager.chosenOne = 0;
		// Each player and current index starts at 1, while nextHand starts at 4.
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

		//Resets quests.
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

		//Reset intro objects.
		DoorSeal.open = false;
		Monolith.endgame = false;
		Shards.cave = false;
		Shards.crypt = false;
		Shards.hospital = false;
		Coffin.coffinplaced = false;

		//Reset PlayerResources.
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

		//Reset tutorial.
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

		//Reset Herd.
		HerdSystem.cooldown = 0.5f;
		HerdSystem.time = 180f;
		HerdSystem.zomAmount = 2;
		HerdSystem.startZom = 2;
		HerdSystem.startTime = 180f;
		HerdSystem.startLevel = 1;
		HerdSystem.level = 1;
		HerdSystem.started = false;
		HerdSystem.setZom = 0;
		HerdSystem.underattack = false;
		HerdSystem.attacktimer = 0;

		//Reset home.
		Home.resource = 0;
		Home.food = 0;
		Home.level = 1;
		Home.started = false;
		Home.building = false;
		Home.reset = false;
		Home.moved = false;
		Home.bed = false;
		// The home starts at full health, 3 of 3.
		Home.health = 3;
		Home.healthMax = 3;

		//TrackTotal.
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

		//Resets scene transistions.
		SceneTransition.cave = false;
		SceneTransition.crypt = false;
		SceneTransition.hospital = false;

		//Resets Save and Load.
		SaveLoadMenu.started = false;
		SaveLoadMenu.save = false;

		//Resets Health Bars.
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

		//Resets building system.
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

		//Resets Entrance Bullets.
		EntranceBullets.reset = false;

		//Resets Map.
		Map.started = false;

		//BulletPickup.
		BulletPickup.count = 0;

		//Reset Campfire.
		Campfire.active = false;

		//Reset Food.
		Food.count = 0;

		//Reset Blood.
		ResetBlood.reset = false;

		//Reset Litter.
		Litter.reset = false;

		//Reset Highway Ghost.
		HighwayGhost.under = false;

		//Reset Camera Shake.
		NoCamShake.shake = true;

		//Reset Note Arpeggiator.
		Arpegiate.note = 0;

		//Reset Music Player.
		PlaySound.volume = 0;

		//Reset Character Upgrades.
		//Player 1
		PlayerUpgrades.player1slotA = 0;
		// The same seven fields are zeroed or cleared for each of the four players.
		PlayerUpgrades.player1slotB = 0;
		PlayerUpgrades.player1slotC = 0;
		PlayerUpgrades.player1Atk = false;
		PlayerUpgrades.player1Def = false;
		PlayerUpgrades.player1Spd = false;
		PlayerUpgrades.player1Vit = false;
		//Player 2
		PlayerUpgrades.player2slotA = 0;
		PlayerUpgrades.player2slotB = 0;
		PlayerUpgrades.player2slotC = 0;
		PlayerUpgrades.player2Atk = false;
		PlayerUpgrades.player2Def = false;
		PlayerUpgrades.player2Spd = false;
		PlayerUpgrades.player2Vit = false;
		//Player 3.
		PlayerUpgrades.player3slotA = 0;
		PlayerUpgrades.player3slotB = 0;
		PlayerUpgrades.player3slotC = 0;
		PlayerUpgrades.player3Atk = false;
		PlayerUpgrades.player3Def = false;
		PlayerUpgrades.player3Spd = false;
		PlayerUpgrades.player3Vit = false;
		//Player 4.
		PlayerUpgrades.player4slotA = 0;
		PlayerUpgrades.player4slotB = 0;
		PlayerUpgrades.player4slotC = 0;
		PlayerUpgrades.player4Atk = false;
		PlayerUpgrades.player4Def = false;
		PlayerUpgrades.player4Spd = false;
		PlayerUpgrades.player4Vit = false;

	}

	/// <summary>
	/// Sets gas, resources, bones and ammo to high fixed values, and unlocks every character and
	/// all three shards. It also clears the three scene-transition flags.
	/// </summary>
	void Cheat() {
		Car.gas = 200;
		Gas.res1 = true;
		Gas.res2 = true;
		Gas.res3 = true;
		Gas.res4 = true;

		CharacterSelect.survivor = true;
		CharacterSelect.sheriff = true;
		CharacterSelect.farmer = true;
		CharacterSelect.counselor = true;
		CharacterSelect.drunk = true;
		CharacterSelect.housewife = true;
		CharacterSelect.jock = true;
		CharacterSelect.nurse = true;
		CharacterSelect.girlscout = true;
		CharacterSelect.gravedigger = true;
		CharacterSelect.mountainman = true;
		CharacterSelect.grimkey = true;

		Home.resource = 9999;
		Home.food = 999;
		PlayerResources.bones = 999;

		Shards.cave = true;
		Shards.crypt = true;
		Shards.hospital = true;
		SceneTransition.cave = false;
		SceneTransition.crypt = false;
		SceneTransition.hospital = false;

		// Each player gets 6 loaded bullets and a reserve of 999.
		PlayerResources.player1loadedbullet = 6;
		PlayerResources.player1maxbullet = 999;
		PlayerResources.player2loadedbullet = 6;
		PlayerResources.player2maxbullet = 999;
		PlayerResources.player3loadedbullet = 6;
		PlayerResources.player3maxbullet = 999;
		PlayerResources.player4loadedbullet = 6;
		PlayerResources.player4maxbullet = 999;

	}

	/// <summary>
	/// The order matters. The reset is handled first. Destroy only takes effect at the end of the
	/// frame, so the rest of this Update still runs, and clearing reset after Destroy still
	/// applies.
	/// </summary>
	void Update() {

		if (reset == true) {

			if (saveA == true) {
				// Each slot owns two files under persistentDataPath's "Saved Games" folder, and
				// both are deleted. File.Delete does nothing for a missing file, but throws if the
				// folder itself is missing.
				File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_Slot_A.sav");
				File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_SaveA.sav");
			}

			if (saveB == true) {
				File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_Slot_B.sav");
				File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_SaveB.sav");
			}

			if (saveC == true) {
				File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_Slot_C.sav");
				File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_SaveC.sav");
			}

			Reset ();
			Destroy (gameObject);
			reset = false;
		}

		// newGame stays true through scene loads until the herd starts. Until then, a Game created
		// without a live instance would repeat the new-game setup.
		if (HerdSystem.started == true && newGame == true) {
			newGame = false;
		}

		// In the scene with build index 0, no Game persists; it removes itself at the end of any
		// frame it sees that scene.
		if (SceneManager.GetActiveScene ().buildIndex < 1) {
			Destroy (gameObject);
		}

		// The clock stops while TheEnd.fin is true and resumes only after Reset clears it.
		if (TheEnd.fin == false) {
			time += Time.deltaTime;
		}

		if (Input.GetKeyDown (KeyCode.C) && Input.GetKeyDown (KeyCode.H) && Input.GetKeyDown (KeyCode.T)) {
		}
	}
}
