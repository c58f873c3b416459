/*
 * Shows a fading logo splash and first resets the game's shared static state for a fresh session.
 * Awake restores the time scale, clears a long list of static fields in other classes, caches this
 * object's AudioSource and Image and starts LightIt. Update fades the logo in, waits for any
 * player's button or for LightIt's timer, then fades it out and loads the scene numbered by level.
 * alphaFade is the one piece of fade state, shared by FadeIn, FadeOut and the colour write at the
 * end of Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using Rewired;

public class Parsons : MonoBehaviour 
{
	private Image logo;
	/// <summary>
	/// Opacity written to the logo each frame; steps of fadeSpeed times deltaTime can carry it a
	/// little past 1 or below 0 before the checks stop them.
	/// </summary>
	private float alphaFade;
	/// <summary>
	/// faded turns true once the fade-in completes and never goes back; lit starts the fade-out and
	/// is never cleared.
	/// </summary>
	private bool faded, lit;
	private AudioSource aud;
	/// <summary>
	/// Alpha change per second, so a full fade takes about 2 seconds each way.
	/// </summary>
	private float fadeSpeed = 0.5f;
	/// <summary>
	/// Build index of the scene loaded when the fade-out reaches 0.
	/// </summary>
	public int level = 1;

	void Awake ()
	{
		// Reset runs before anything else here, so the scene loaded at the end starts from these
		// values.
		Reset ();

		// A time scale of 0 left over from a pause would zero Time.deltaTime and stall the scaled
		// WaitForSeconds, freezing both the fade and the LightIt timer.
		Time.timeScale = 1;

		alphaFade = 0;
		faded = false;
		lit = false;

		aud = GetComponent<AudioSource> ();

		logo = GetComponent<Image> ();

		StartCoroutine ("LightIt");
	}

	/// <summary>
	/// Static fields outlive scene loads in Unity, so each one a session changes is written back to
	/// its starting value here. Most go to false or 0, but the car pose, player slots, the default
	/// character, herd timing and home health get set nonzero values. Unity also calls a method
	/// named Reset in the editor when the component is added or reset in the inspector.
	/// </summary>
	void Reset ()
	{
		Time.timeScale = 1;
		PauseScreen.paused = false;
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
		PlaySound.volume = 0f;
		Dog.started = false;
		CameraPan.reset = false;
		CameraPan.zoom = false;

		// With the cheats off, BigHeads puts objects back to scale 1 on its next LateUpdate.
		Cheats.invulnerable = false;
		Cheats.bigbullets = false;
		Cheats.bighead = false;

		Car.currentPos = new Vector3 (-73.51f, 0.422f, -49.67f);
		Car.currentRot = new Vector3 (0, 24.14f, 0);
		Car.driver = 0;
		Car.gas = 0;
		Car.npcincar1 = false;
		Car.npcincar2 = false;
		Car.npcincar3 = false;
		Car.npcincar4 = false;
		Car.npcincar5 = false;
		Car.npcincar6 = false;
		Car.npcincar7 = false;

		Gas.res1 = false;
		Gas.res2 = false;
		Gas.res3 = false;
		Gas.res4 = false;
		Game.time = 0;
		Game.newGame = false;
		Game.saveA = false;
		Game.saveB = false;
		Game.saveC = false;
		TheEnd.fin = false;
		TitleMenu.option = 0;
		Labels.reset = false;
		// MapChooser starts with no needed players and all four players flagged dead.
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
		// survivor is the only character left selected; every other choice and every dead flag is
		// cleared.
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
		Shards.cave = false;
		Shards.crypt = false;
		Shards.hospital = false;
		Coffin.coffinplaced = false;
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
		// Clearing Cutscene.started along with the tutorial flags lets Cutscene's Start take its
		// intro path again when a new tutorial game begins.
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
		// The herd restarts at level 1 with 2 zombies and 180 for time and startTime; Cutscene
		// compares HerdSystem.time against 100 when deciding to show the herd.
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
		Home.resource = 0;
		Home.food = 0;
		Home.level = 1;
		Home.started = false;
		Home.building = false;
		Home.reset = false;
		Home.moved = false;
		Home.bed = false;
		// Home starts at full health, 3 of 3.
		Home.health = 3;
		Home.healthMax = 3;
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
	/// Works as three stages: fading in, waiting, and fading out once lit is set.
	/// </summary>
	void Update () 
	{
		// Input is ignored until the logo is fully shown.
		if (!faded) 
		{
			FadeIn ();
			if (alphaFade >= 1f)
			{
				faded = true;
			}
		}
		else
		{
			// Any player can end the wait, not just the first, by pressing one of the five listed
			// buttons.
			for(int i = 0; i < ReInput.players.playerCount; i++)
			{
				Player input = ReInput.players.Players[i];

				if(input.GetButton("Triangle") || input.GetButton("Start") 
					|| input.GetButton("Circle") || input.GetButton("X") || 
					input.GetButton("Square"))
				{
					lit = true;
				}
			}
		}

		// lit may also come from LightIt; from then on each frame lowers alpha, and once it
		// reaches 0 the scene with build index level is loaded.
		if (lit) 
		{
			FadeOut ();
			if (alphaFade <= 0f)
			{
				SceneManager.LoadScene (level);
			}
		}
			
		// The Image's colour is rewritten every frame as white with the current alpha, which
		// replaces any tint set on it.
		logo.color = new Color (1, 1, 1, alphaFade);
	}

	/// <summary>
	/// Adds 0.5 times deltaTime while under 1; at 60 frames per second that is about 0.0083 a
	/// frame, roughly 120 frames to full.
	/// </summary>
	void FadeIn ()
	{
		if (alphaFade < 1f)
		{
			alphaFade += fadeSpeed * Time.deltaTime;
		}
	}
	/// <summary>
	/// Lowers alpha at the same rate as FadeIn raises it and stops once it is at or below 0.
	/// </summary>
	void FadeOut ()
	{
		if (alphaFade > 0f) 
		{
			alphaFade -= fadeSpeed * Time.deltaTime;
		}
	}

	/// <summary>
	/// Timed fallback: plays the sound 0.5 seconds after Awake and sets lit 5 seconds later, 5.5
	/// seconds in all, so the splash ends even without input. The fade-in takes about 2 seconds, so
	/// faded is already true by then.
	/// </summary>
	IEnumerator LightIt()
	{
		yield return new WaitForSeconds (0.5f);

		aud.Play ();

		yield return new WaitForSeconds (5);

		lit = true;
	}
}
