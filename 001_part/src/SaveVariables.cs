using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps a saveable copy of game state that otherwise lives in static fields on many other classes.
/// Save copies those statics into the public fields here, and Load copies them back. Each field is
/// named after its source class and member so the two sides can be matched. Any new piece of state
/// needs a field here plus a line in both Save and Load.
/// </summary>
public class SaveVariables : MonoBehaviour {
// INITIALIZE REFERENCES //////////////////////////////////////////////
	
	private GameObject		hide;										// Hide this object
	
	/// <summary>
	/// Read-only access to the single surviving copy that Start registers.
	/// </summary>
	public static SaveVariables Instance
	{
		get
		{
			return instance;
		}
	}
	
	/// <summary>
	/// Set by the first instance that reaches Start; later instances destroy themselves.
	/// </summary>
	public static SaveVariables instance = null;

	/// <summary>
	/// Map tile values keyed by the string form of a tile index ("0", "1", ...), copied from
	/// MapManager.square.
	/// </summary>
	public Dictionary<string,int> MapManagersquare = new Dictionary<string,int>();
	
	/// <summary>
	/// The default of 16 only holds until the first Save or a loaded value overwrites it.
	/// </summary>
	public int				MapIconscarpos				= 16;						// the mapicon position
	
	public bool 			SpawnZomreset;
	
	public bool 			HerdHordehorde;
	
	public bool				NPCController2active1;			// Active NPC 1
	public bool				NPCController2active2;			// Active NPC 2
	public bool				NPCController2active3;			// Active NPC 3
	public bool				NPCController2active4;			// Active NPC 4
	public bool				NPCController2active5;			// Active NPC 5
	public bool				NPCController2active6;			// Active NPC 6
	public bool				NPCController2active7;			// Active NPC 7
	public bool				NPCController2nurseplaced;		// Location is placed
	public bool				NPCController2diggerplaced;		// Location is placed
	public bool				NPCController2savednurse;		// Location is saved
	public bool				NPCController2saveddigger;		// Location is saved

	public bool 			Abominationreset;		// Mode transition to night/day
	public bool 			Cannibalreset;			// Mode transition to night/day
	public bool 			DeadZombiereset;		// Mode transition to night/day
	public bool 			Incubatorreset;			// Mode transition to night/day
	public bool 			Screecherreset;			// Mode transition to night/day
	public bool 			Zombiereset;			// Mode transition to night/day
	public bool 			ZombieControllerreset;	// Mode transition to night/day
	public bool 			ResetBloodreset;		// Mode transition to night/day
	public bool 			Dogstarted;				// Dog is spawned
	
	public float Cargas;
	/// <summary>
	/// Default car placement, used until a Save copies the live car position over it.
	/// </summary>
	public Vector3			CarcurrentPos				= new Vector3(-73.51f,0.422f,-49.67f);
	public Vector3			CarcurrentRot				= new Vector3(0,24.14f,0);
	public bool 			Gasres1;					// spawn in location
	public bool 			Gasres2;					// spawn in location
	public bool 			Gasres3;					// spawn in location
	public bool 			Gasres4;					// spawn in location
	
// CHARACTER /////////////////////////////////////////////////////////
	
	public bool				CharacterSelectsurvivor		= true;				// Character is selected
	public bool				CharacterSelectsheriff;				// Character is selected
	public bool				CharacterSelectfarmer;				// Character is selected
	public bool				CharacterSelectcounselor;			// Character is selected
	public bool				CharacterSelectdrunk;				// Character is selected
	public bool				CharacterSelecthousewife;			// Character is selected
	public bool				CharacterSelectjock;				// Character is selected
	public bool				CharacterSelectnurse;				// Character is selected
	public bool				CharacterSelectgirlscout;			// Character is selected
	public bool				CharacterSelectgravedigger;			// Character is selected
	public bool				CharacterSelectmountainman;			// Character is selected
	public bool 			CharacterSelectgrimkey;				// Character is selected
	
	public bool 			CharacterSelectsurvivorDead;		// Character is dead
	public bool 			CharacterSelectsheriffDead;			// Character is dead
	public bool 			CharacterSelectfarmerDead;			// Character is dead
	public bool 			CharacterSelectcounselorDead;		// Character is dead
	public bool 			CharacterSelectdrunkDead;			// Character is dead
	public bool 			CharacterSelecthousewifeDead;		// Character is dead
	public bool 			CharacterSelectjockDead;			// Character is dead
	public bool 			CharacterSelectnurseDead;			// Character is dead
	public bool 			CharacterSelectgirlscoutDead;		// Character is dead
	public bool 			CharacterSelectgravediggerDead;		// Character is dead
	public bool 			CharacterSelectmountainmanDead;		// Character is dead
	public bool 			CharacterSelectgrimkeyDead;			// Character is dead

// PLAYER CHARS //////////////////////////////////////////////////////
	
	
	public int				Playersp1Skin;						// Player skin ID
	/// <summary>
	/// Players two to four default to skins 1, 2 and 3 so each slot starts with a different skin.
	/// </summary>
	public int				Playersp2Skin				= 1;			// Player skin ID
	public int				Playersp3Skin				= 2;			// Player skin ID
	public int				Playersp4Skin				= 3;			// Player skin ID

	/// <summary>
	/// These default to 1 so a fresh state begins with every player ID set.
	/// </summary>
	public int				PlayerManagerplayerOne		= 1;		// Player is active ID
	public int				PlayerManagerplayerTwo		= 1;		// Player is active ID
	public int				PlayerManagerplayerThree	= 1;		// Player is active ID
	public int				PlayerManagerplayerFour		= 1;		// Player is active ID
	public int				PlayerManagerspawnPoint;				// Player spawn point

	public int				PlayerManagercurrentOne		= 1;		// Player is active ID
	public int				PlayerManagercurrentTwo		= 1;		// Player is active ID
	public int				PlayerManagercurrentThree	= 1;		// Player is active ID
	public int				PlayerManagercurrentFour	= 1;		// Player is active ID

// HERD SYSTEM ///////////////////////////////////////////////////////
	
	public float 			HerdSystemcooldown			= 0.5f;		// when a new herd can arrive at the base
	public float 			HerdSystemtime				= 150f;		// spawn rate hordes
	public int 				HerdSystemzomAmount			= 2;		// max amount of zombie spawning
	public int 				HerdSystemstartZom			= 2;		// start amount of zombies spawning
	public float 			HerdSystemstartTime			= 150f;		// start spawn rate
	
	public int 				HerdSystemstartLevel		= 1;		// Home level for spawning stuff
	
	public int 				HerdSystemlevel				= 1;		// Home level for spawning stuff
	
	public int 				HerdSystemcurrentTime;					// timer
		
	public bool 			HerdSystemstarted;						// Mode transition to night/day

// RESOURCES /////////////////////////////////////////////////////////
	
	public int 				PlayerResourcesplayer1resource	= 0;			// Resources to display
	public int 				PlayerResourcesplayer1rawfood	= 0;			// Rawfood to display
	public int 				PlayerResourcesplayer1food;						// Food to display
	public int 				PlayerResourcesplayer1loadedbullet;				// Loaded bullets to display
	public int 				PlayerResourcesplayer1maxbullet;				// Max bullets to display
	public float 			PlayerResourcesplayer1health;					// Health to display
	
	public int 				PlayerResourcesplayer1level;					// level to display

	public int 				PlayerResourcesplayer2resource	= 0;			// Resources to display
	public int 				PlayerResourcesplayer2rawfood	= 0;			// Rawfood to display
	public int 				PlayerResourcesplayer2food;						// Food to display
	public int 				PlayerResourcesplayer2loadedbullet;				// Loaded bullets to display
	public int 				PlayerResourcesplayer2maxbullet;				// Max bullets to display
	public float 			PlayerResourcesplayer2health;					// Health to display
	
	public int 				PlayerResourcesplayer2level;					// level to display

	public int 				PlayerResourcesplayer3resource	= 0;			// Resources to display
	public int 				PlayerResourcesplayer3rawfood	= 0;			// Rawfood to display
	public int 				PlayerResourcesplayer3food;						// Food to display
	public int 				PlayerResourcesplayer3loadedbullet;				// Loaded bullets to display
	public int 				PlayerResourcesplayer3maxbullet;				// Max bullets to display
	public float 			PlayerResourcesplayer3health;					// Health to display
	
	public int 				PlayerResourcesplayer3level;					// level to display

	public int 				PlayerResourcesplayer4resource	= 0;			// Resources to display
	public int 				PlayerResourcesplayer4rawfood	= 0;			// Rawfood to display
	public int 				PlayerResourcesplayer4food;						// Food to display
	public int 				PlayerResourcesplayer4loadedbullet;				// Loaded bullets to display
	public int 				PlayerResourcesplayer4maxbullet;				// Max bullets to display
	public float 			PlayerResourcesplayer4health;					// Health to display
	
	public int 				PlayerResourcesplayer4level;					// level to display
	
	/// <summary>
	/// Bones are shared across players rather than stored per player.
	/// </summary>
	public int 				PlayerResourcesbones;							// Crossbow testutilitic
	

	public int 				PlayerUpgradesplayer1slotA;	// Spinning armor upgrade
	public int 				PlayerUpgradesplayer1slotB;	// Dreamcatcher upgrade
	public int 				PlayerUpgradesplayer1slotC;	// Giant blood upgrade
	public bool 			PlayerUpgradesplayer1Atk;	// Give upgrades
	public bool 			PlayerUpgradesplayer1Def;	// Give upgrades
	public bool 			PlayerUpgradesplayer1Spd;	// Give upgrades
	public bool 			PlayerUpgradesplayer1Vit;	// Give upgrades

	public int 				PlayerUpgradesplayer2slotA;	// Spinning armor upgrade
	public int 				PlayerUpgradesplayer2slotB;	// Dreamcatcher upgrade
	public int 				PlayerUpgradesplayer2slotC;	// Giant blood upgrade
	public bool 			PlayerUpgradesplayer2Atk;	// Give upgrades
	public bool 			PlayerUpgradesplayer2Def;	// Give upgrades
	public bool 			PlayerUpgradesplayer2Spd;	// Give upgrades
	public bool 			PlayerUpgradesplayer2Vit;	// Give upgrades

	public int 				PlayerUpgradesplayer3slotA;	// Spinning armor upgrade
	public int 				PlayerUpgradesplayer3slotB;	// Dreamcatcher upgrade
	public int 				PlayerUpgradesplayer3slotC;	// Giant blood upgrade
	public bool 			PlayerUpgradesplayer3Atk;	// Give upgrades
	public bool 			PlayerUpgradesplayer3Def;	// Give upgrades
	public bool 			PlayerUpgradesplayer3Spd;	// Give upgrades
	public bool 			PlayerUpgradesplayer3Vit;	// Give upgrades

	public int 				PlayerUpgradesplayer4slotA;	// Spinning armor upgrade
	public int 				PlayerUpgradesplayer4slotB;	// Dreamcatcher upgrade
	public int 				PlayerUpgradesplayer4slotC;	// Giant blood upgrade
	public bool 			PlayerUpgradesplayer4Atk;	// Give upgrades
	public bool 			PlayerUpgradesplayer4Def;	// Give upgrades
	public bool 			PlayerUpgradesplayer4Spd;	// Give upgrades
	public bool 			PlayerUpgradesplayer4Vit;	// Give upgrades

// HOME BASE /////////////////////////////////////////////////////////
	
	public int 				Homeresource;				// Resources to display
	
	/// <summary>
	/// Holds the home food plus every player's carried raw food at the moment of saving.
	/// </summary>
	public int 				Homefood;					// Resources to display
	
	public int 				Homelevel					= 1;				// level to display
	
	/// <summary>
	/// Both start at 3; neither Save nor Load touches them.
	/// </summary>
	public float			Homehealth					= 3f;
	public float			HomehealthMax				= 3f;
	
	public bool 			Homestarted;								// Mode transition to night/day
	
	public bool 			Homereset					= false;		// Mode transition to night/day

// TUTORIAL //////////////////////////////////////////////////////////

	public int				TutorialQuestobjective;			// Quest state
	public bool				TutorialQuestfence;				// Objective and instructions are updated	
	public bool				TutorialQuestspike;				// Objective and instructions are updated	
	public bool				TutorialQuesttrap;				// Objective and instructions are updated	
	public bool				TutorialQuesttrash;				// Objective and instructions are updated	
	public bool				TutorialQuestgas;				// Objective and instructions are updated	
	public bool				TutorialQuesttouched;			// Is checkpoint passed	
	public bool				TutorialQuestkilled;			// Zombie is removed	
	public bool				TutorialQuestferalkilled;		// Zombie is removed	
	public bool				TutorialQueststarted;			// Tutorial is started
	public bool				TutorialQuestfinished;			// Tutorial is finished


	public bool 			Cutscenestarted;				// Already played once
	
// GAME STATS ////////////////////////////////////////////////////////
	
	public bool				BuildHealthsheriff;				// Health is upgraded
	public bool				BuildHealthfarmer;				// Health is upgraded
	public bool				BuildHealthcounselor;			// Health is upgraded
	public bool				BuildHealthdrunk;				// Health is upgraded
	public bool				BuildHealthhousewife;			// Health is upgraded
	public bool				BuildHealthjock;				// Health is upgraded
	public bool				BuildHealthnurse;				// Health is upgraded
	public bool				BuildHealthgirlscout;			// Health is upgraded
	public bool				BuildHealthgravedigger;			// Health is upgraded
	public bool				BuildHealthmountainman;			// Health is upgraded
	public bool				BuildHealthgrimkey;				// Health is upgraded
	
	public int				TrackTotalzombies;				// Track total amount stat
	public int				TrackTotalfood;					// Track total amount stat
	public int				TrackTotalresources;			// Track total amount stat
	public int				TrackTotalbones;				// Track total amount stat
	public int				TrackTotaltreescut;				// Track total amount stat
	public int				TrackTotaltrees;				// Track total amount stat
	public int				TrackTotalherd;					// Track total amount stat
	public int				TrackTotalshots;				// Track total amount stat
	public int				TrackTotallanded;				// Track total amount stat
	public int				TrackTotallives;				// Track total amount stat
	
	/// <summary>
	/// Starts at 5 and is overwritten by TrackTotal.difficulty on every Save.
	/// </summary>
	public int				TrackTotaldifficulty		= 5;			// Track total amount stat
	
	public bool				Cheatscheated;					// Cheats activation
	

	public bool 			Shardscave;						// Shard got
	public bool 			Shardscrypt;					// Shard got
	public bool 			Shardshospital;					// Shard got
	
	public bool 			SceneTransitioncave;			// Music state
	public bool 			SceneTransitioncrypt;			// Music state
	public bool 			SceneTransitionhospital;		// Music state

	/// <summary>
	/// Defaults used for a new save before any options are copied in.
	/// </summary>
	public float			SaveOptionsmusic			= 7f;		// Slider setting
	public float			SaveOptionssfx				= 5f;		// Sfx setting
	public bool 			SaveOptionsshake			= true;		// Toggle setting
	public bool 			SaveOptionsblur				= true;		// Toggle setting
	public bool 			SaveOptionsblood			= true;		// Toggle setting
	public int 				SaveOptionsdifficulty		= 1;		// Enum setting

	public int				Gamelanguage				= 1;		// Choice setting
	public float 			Gametime;								// Time played
	
	private bool			started 					= false;	

	
	/// <summary>
	/// Excluded from serialization, so a pending load request is never written into the save
	/// itself.
	/// </summary>
	[DontSaveMember]
	public static bool loadGame = false;
	
	/// <summary>
	/// Excluded from serialization for the same reason as loadGame.
	/// </summary>
	[DontSaveMember]
	public static bool saveGame = false;
	
	
	/// <summary>
	/// Sets up the single instance, carries it across scene loads, seeds the options, then pushes
	/// the stored state into the live statics.
	/// </summary>
	void Start(){
		// A second copy can appear when a scene holding this object loads again. Destroying it and
		// returning keeps the first copy's data and stops the duplicate from running Load.
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		} else {
			instance = this;
		}
		// The object must outlive scene changes, because Update keeps saving and loading across
		// them.
		DontDestroyOnLoad(this.gameObject);

		// Parents this object under the WorldConstant object the first time. This assumes an
		// object with that name exists in the scene; if it does not, Find returns null and the
		// next line throws.
		if(!hide){
			hide = GameObject.Find("WorldConstant");
			transform.parent = hide.transform;
		}
		
		// Takes the live options when this is a new game, or when any live option differs from the
		// values compared here. Otherwise the stored options are kept, and Load later pushes them
		// into SaveOptions.
		if(Game.newGame || SaveOptions.music != 3 || SaveOptions.sfx != 5 || SaveOptions.shake != true || SaveOptions.blur != true || SaveOptions.blood != true){
			SaveOptionsmusic			= SaveOptions.music;	
			SaveOptionssfx				= SaveOptions.sfx;
			SaveOptionsshake			= SaveOptions.shake;
			SaveOptionsblur				= SaveOptions.blur;
			SaveOptionsblood			= SaveOptions.blood;
		}
		// Difficulty is only taken from the live options on a new game. Otherwise the saved
		// difficulty wins when Load runs.
		if(Game.newGame){
			SaveOptionsdifficulty		= SaveOptions.difficulty;
		}
		
		// Runs after the option copy above, so any options just taken are written straight back
		// into SaveOptions.
		Load();
	}
	
	/// <summary>
	/// Every frame, Save runs before Load. A load request raised in scene 2 is therefore applied
	/// after that frame's snapshot was taken.
	/// </summary>
	void Update(){
		// save
		if(SceneManager.GetActiveScene().buildIndex == 2){
			Save();
		}
		
		// load
		if(loadGame){
			Load();
			loadGame = false;
		}
	}
	
	/// <summary>
	/// Copies every live static into the saveable fields. Keep this in step with Load.
	/// </summary>
	void Save(){
		// Walks tile indices 0 to Count-1 as string keys. This only works if MapManager.square
		// uses exactly those keys; a gap in the keys makes the indexer throw KeyNotFoundException.
		// Entries stored under keys beyond the current count stay here from earlier saves.
		for(int item = 0; item < MapManager.square.Count; item++){
		if(!MapManagersquare.ContainsKey(item.ToString())){
			MapManagersquare.Add(item.ToString(),MapManager.square[item.ToString()]);
		}else{
			MapManagersquare[item.ToString()] = MapManager.square[item.ToString()];
		}}
		
		// The night/day reset flags for each enemy type are saved. Load only restores the ones for
		// SpawnZom and HerdHorde.
		Abominationreset			= Abomination.reset;		// Mode transition to night/day
		
		Cannibalreset				= Cannibal.reset;			// Mode transition to night/day
		
		DeadZombiereset				= DeadZombie.reset;			// Mode transition to night/day
		
		Incubatorreset				= Incubator.reset;			// Mode transition to night/day
		
		Screecherreset				= Screecher.reset;			// Mode transition to night/day
		
		Zombiereset					= Zombie.reset;				// Mode transition to night/day
		
		ZombieControllerreset		= ZombieController.reset;	// Mode transition to night/day
		
		ResetBloodreset				= ResetBlood.reset;			// Mode transition to night/day
		
		SpawnZomreset				= SpawnZom.reset;
		
		HerdHordehorde				= HerdHorde.horde;
		
		NPCController2active1		= NPCController2.active1;
		NPCController2active2		= NPCController2.active2;
		NPCController2active3		= NPCController2.active3;
		NPCController2active4		= NPCController2.active4;
		NPCController2active5		= NPCController2.active5;
		NPCController2active6		= NPCController2.active6;
		NPCController2active7		= NPCController2.active7;
		NPCController2nurseplaced	= NPCController2.nurseplaced;
		NPCController2diggerplaced	= NPCController2.diggerplaced;
		NPCController2savednurse	= NPCController2.savednurse;
		NPCController2saveddigger	= NPCController2.saveddigger;

		Dogstarted					= Dog.started;				// Dog is spawned
		
		MapIconscarpos				= MapIcons.carpos;							// the mapicon position		

		// The car position and rotation are stored as plain vectors, so no scene object reference
		// ends up in the save.
		Cargas						= Car.gas;
		CarcurrentPos				= Car.currentPos;
		CarcurrentRot				= Car.currentRot;
		
		Gasres1						= Gas.res1;					// spawn in location
		Gasres2						= Gas.res2;					// spawn in location
		Gasres3						= Gas.res3;					// spawn in location
		Gasres4						= Gas.res4;					// spawn in location
		
		CharacterSelectsurvivor 	= CharacterSelect.survivor;
		CharacterSelectsheriff		= CharacterSelect.sheriff;
		CharacterSelectfarmer		= CharacterSelect.farmer;
		CharacterSelectcounselor	= CharacterSelect.counselor;
		CharacterSelectdrunk		= CharacterSelect.drunk;
		CharacterSelecthousewife	= CharacterSelect.housewife;
		CharacterSelectjock			= CharacterSelect.jock;
		CharacterSelectnurse		= CharacterSelect.nurse;
		CharacterSelectgirlscout	= CharacterSelect.girlscout;
		CharacterSelectgravedigger	= CharacterSelect.gravedigger;
		CharacterSelectmountainman	= CharacterSelect.mountainman;
		CharacterSelectgrimkey		= CharacterSelect.grimkey;

		CharacterSelectsurvivorDead		= CharacterSelect.survivorDead;
		CharacterSelectsheriffDead		= CharacterSelect.sheriffDead;
		CharacterSelectfarmerDead		= CharacterSelect.farmerDead;
		CharacterSelectcounselorDead	= CharacterSelect.counselorDead;
		CharacterSelectdrunkDead		= CharacterSelect.drunkDead;
		CharacterSelecthousewifeDead	= CharacterSelect.housewifeDead;
		CharacterSelectjockDead			= CharacterSelect.jockDead;
		CharacterSelectnurseDead		= CharacterSelect.nurseDead;
		CharacterSelectgirlscoutDead	= CharacterSelect.girlscoutDead;
		CharacterSelectgravediggerDead	= CharacterSelect.gravediggerDead;
		CharacterSelectmountainmanDead	= CharacterSelect.mountainmanDead;
		CharacterSelectgrimkeyDead		= CharacterSelect.grimkeyDead;
		
		
		Playersp1Skin				= Players.p1Skin;			// Player skin ID
		Playersp2Skin				= Players.p2Skin;			// Player skin ID
		Playersp3Skin				= Players.p3Skin;			// Player skin ID
		Playersp4Skin				= Players.p4Skin;			// Player skin ID

		PlayerManagerplayerOne		= PlayerManager.playerOne;		// Player is active ID
		PlayerManagerplayerTwo		= PlayerManager.playerTwo;		// Player is active ID
		PlayerManagerplayerThree	= PlayerManager.playerThree;	// Player is active ID
		PlayerManagerplayerFour		= PlayerManager.playerFour;		// Player is active ID
		PlayerManagerspawnPoint		= PlayerManager.spawnPoint;		// Player spawn point

		PlayerManagercurrentOne		= PlayerManager.currentOne;		// Player is active ID
		PlayerManagercurrentTwo		= PlayerManager.currentTwo;		// Player is active ID
		PlayerManagercurrentThree	= PlayerManager.currentThree;	// Player is active ID
		PlayerManagercurrentFour	= PlayerManager.currentFour;	// Player is active ID
		
		TutorialQuestobjective		= TutorialQuest.objective;		// Quest state
		TutorialQuestfence			= TutorialQuest.fence;			// Objective and instructions are updated	
		TutorialQuestspike			= TutorialQuest.spike;			// Objective and instructions are updated	
		TutorialQuesttrap			= TutorialQuest.trap;			// Objective and instructions are updated	
		TutorialQuesttrash			= TutorialQuest.trash;			// Objective and instructions are updated	
		TutorialQuestgas			= TutorialQuest.gas;			// Objective and instructions are updated	
		TutorialQuesttouched		= TutorialQuest.touched;		// Is checkpoint passed	
		TutorialQuestkilled			= TutorialQuest.killed;			// Zombie is removed	
		TutorialQuestferalkilled	= TutorialQuest.feralkilled;	// Zombie is removed	
		TutorialQueststarted		= TutorialQuest.started;		// Tutorial is started
		TutorialQuestfinished		= TutorialQuest.finished;		// Tutorial is finished


		Cutscenestarted				= Cutscene.started;				// Already played once



		HerdSystemcooldown			= HerdSystem.cooldown;		// when a new herd can arrive at the base
		HerdSystemtime				= HerdSystem.time;			// spawn rate hordes
		HerdSystemzomAmount			= HerdSystem.zomAmount;		// max amount of zombie spawning
		HerdSystemstartZom			= HerdSystem.startZom;		// start amount of zombies spawning
		HerdSystemstartTime			= HerdSystem.startTime;		// start spawn rate
		
		// startLevel is saved from the current level, not from HerdSystem.startLevel, so both
		// saved fields hold the same value.
		HerdSystemstartLevel		= HerdSystem.level;			// Home level for spawning stuff
		
		HerdSystemlevel				= HerdSystem.level;			// Home level for spawning stuff
		
		// The timer and the started flag are saved, but Load does not push them back into
		// HerdSystem.
		HerdSystemcurrentTime		= HerdSystem.currentTime;	// timer
		
		HerdSystemstarted			= HerdSystem.started;		// Mode transition to night/day



		// Carried resources are added into the home total. Example: home 10 plus players with 3,
		// 0, 2 and 0 saves 15. Together with the zeroed per-player fields below, nothing is
		// counted twice when Load restores both.
		Homeresource				= Home.resource + PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource;
		// Raw food is merged the same way. Example: home 4 plus players with 1, 1, 0 and 0 saves
		// 6.
		Homefood					= Home.food + PlayerResources.player1rawfood + PlayerResources.player2rawfood + PlayerResources.player3rawfood + PlayerResources.player4rawfood;
	
		Homelevel					= Home.level;				// level to display
		
		// Saved, but Load never writes it back to Home.
		Homestarted					= Home.started;				// Mode transition to night/day



		// Always 0, because this amount is already included in Homeresource above. Restoring it as
		// carried would count it twice.
		PlayerResourcesplayer1resource	  	= 0;	// Resources to display
		// Always 0 for the same reason; it is already included in Homefood.
		PlayerResourcesplayer1rawfood	  	= 0;	// Rawfood to display
		PlayerResourcesplayer1food	  		= PlayerResources.player1food;	// Food to display
		PlayerResourcesplayer1loadedbullet 	= PlayerResources.player1loadedbullet;	// Loaded bullets to display
		PlayerResourcesplayer1maxbullet	  	= PlayerResources.player1maxbullet;	// Max bullets to display
		PlayerResourcesplayer1health	  	= PlayerResources.player1health;	// Health to display
		PlayerResourcesplayer1level		  	= PlayerResources.player1level;		// level to display

		PlayerResourcesplayer2resource	  	= 0;	// Resources to display
		PlayerResourcesplayer2rawfood	  	= 0;	// Rawfood to display
		PlayerResourcesplayer2food	  		= PlayerResources.player2food;	// Food to display
		PlayerResourcesplayer2loadedbullet 	= PlayerResources.player2loadedbullet;	// Loaded bullets to display
		PlayerResourcesplayer2maxbullet	  	= PlayerResources.player2maxbullet;	// Max bullets to display
		PlayerResourcesplayer2health	  	= PlayerResources.player2health;	// Health to display
		PlayerResourcesplayer2level		  	= PlayerResources.player2level;		// level to display

		PlayerResourcesplayer3resource	  	= 0;	// Resources to display
		PlayerResourcesplayer3rawfood	  	= 0;	// Rawfood to display
		PlayerResourcesplayer3food	  		= PlayerResources.player3food;	// Food to display
		PlayerResourcesplayer3loadedbullet 	= PlayerResources.player3loadedbullet;	// Loaded bullets to display
		PlayerResourcesplayer3maxbullet	  	= PlayerResources.player3maxbullet;	// Max bullets to display
		PlayerResourcesplayer3health	  	= PlayerResources.player3health;	// Health to display
		PlayerResourcesplayer3level		  	= PlayerResources.player3level;		// level to display

		PlayerResourcesplayer4resource	  	= 0;	// Resources to display
		PlayerResourcesplayer4rawfood	  	= 0;	// Rawfood to display
		PlayerResourcesplayer4food	  		= PlayerResources.player4food;	// Food to display
		PlayerResourcesplayer4loadedbullet 	= PlayerResources.player4loadedbullet;	// Loaded bullets to display
		PlayerResourcesplayer4maxbullet	  	= PlayerResources.player4maxbullet;	// Max bullets to display
		PlayerResourcesplayer4health	  	= PlayerResources.player4health;	// Health to display
		PlayerResourcesplayer4level		  	= PlayerResources.player4level;		// level to display
		
		PlayerResourcesbones			  	= PlayerResources.bones;		// Crossbow testutilitic

		
		PlayerUpgradesplayer1slotA	  	= PlayerUpgrades.player1slotA;	// Spinning armor upgrade
		PlayerUpgradesplayer1slotB	  	= PlayerUpgrades.player1slotB;	// Dreamcatcher upgrade
		PlayerUpgradesplayer1slotC	  	= PlayerUpgrades.player1slotC;	// Giant blood upgrade
		PlayerUpgradesplayer1Atk	  	= PlayerUpgrades.player1Atk;	// Give upgrades
		PlayerUpgradesplayer1Def	  	= PlayerUpgrades.player1Def;	// Give upgrades
		PlayerUpgradesplayer1Spd	  	= PlayerUpgrades.player1Spd;	// Give upgrades
		PlayerUpgradesplayer1Vit	  	= PlayerUpgrades.player1Vit;	// Give upgrades

		PlayerUpgradesplayer2slotA	  	= PlayerUpgrades.player2slotA;	// Spinning armor upgrade
		PlayerUpgradesplayer2slotB	  	= PlayerUpgrades.player2slotB;	// Dreamcatcher upgrade
		PlayerUpgradesplayer2slotC	  	= PlayerUpgrades.player2slotC;	// Giant blood upgrade
		PlayerUpgradesplayer2Atk	  	= PlayerUpgrades.player2Atk;	// Give upgrades
		PlayerUpgradesplayer2Def	  	= PlayerUpgrades.player2Def;	// Give upgrades
		PlayerUpgradesplayer2Spd	  	= PlayerUpgrades.player2Spd;	// Give upgrades
		PlayerUpgradesplayer2Vit	  	= PlayerUpgrades.player2Vit;	// Give upgrades

		PlayerUpgradesplayer3slotA	  	= PlayerUpgrades.player3slotA;	// Spinning armor upgrade
		PlayerUpgradesplayer3slotB	  	= PlayerUpgrades.player3slotB;	// Dreamcatcher upgrade
		PlayerUpgradesplayer3slotC	  	= PlayerUpgrades.player3slotC;	// Giant blood upgrade
		PlayerUpgradesplayer3Atk	  	= PlayerUpgrades.player3Atk;	// Give upgrades
		PlayerUpgradesplayer3Def	  	= PlayerUpgrades.player3Def;	// Give upgrades
		PlayerUpgradesplayer3Spd	  	= PlayerUpgrades.player3Spd;	// Give upgrades
		PlayerUpgradesplayer3Vit	  	= PlayerUpgrades.player3Vit;	// Give upgrades

		PlayerUpgradesplayer4slotA	  	= PlayerUpgrades.player4slotA;	// Spinning armor upgrade
		PlayerUpgradesplayer4slotB	  	= PlayerUpgrades.player4slotB;	// Dreamcatcher upgrade
		PlayerUpgradesplayer4slotC	  	= PlayerUpgrades.player4slotC;	// Giant blood upgrade
		PlayerUpgradesplayer4Atk	  	= PlayerUpgrades.player4Atk;	// Give upgrades
		PlayerUpgradesplayer4Def	  	= PlayerUpgrades.player4Def;	// Give upgrades
		PlayerUpgradesplayer4Spd	  	= PlayerUpgrades.player4Spd;	// Give upgrades
		PlayerUpgradesplayer4Vit	  	= PlayerUpgrades.player4Vit;	// Give upgrades



		BuildHealthsheriff				= BuildHealth.sheriff;				// Health is upgraded
		BuildHealthfarmer				= BuildHealth.farmer;				// Health is upgraded
		BuildHealthcounselor			= BuildHealth.counselor;			// Health is upgraded
		BuildHealthdrunk				= BuildHealth.drunk;				// Health is upgraded
		BuildHealthhousewife			= BuildHealth.housewife;			// Health is upgraded
		BuildHealthjock					= BuildHealth.jock;					// Health is upgraded
		BuildHealthnurse				= BuildHealth.nurse;				// Health is upgraded
		BuildHealthgirlscout			= BuildHealth.girlscout;			// Health is upgraded
		BuildHealthgravedigger			= BuildHealth.gravedigger;			// Health is upgraded
		BuildHealthmountainman			= BuildHealth.mountainman;			// Health is upgraded
		BuildHealthgrimkey				= BuildHealth.grimkey;				// Health is upgraded
		
		TrackTotalzombies				= TrackTotal.zombies;				// Track total amount stat
		TrackTotalfood					= TrackTotal.food;					// Track total amount stat
		TrackTotalresources				= TrackTotal.resources;				// Track total amount stat
		TrackTotalbones					= TrackTotal.bones;					// Track total amount stat
		TrackTotaltreescut				= TrackTotal.treescut;				// Track total amount stat
		TrackTotaltrees					= TrackTotal.trees;					// Track total amount stat
		TrackTotalherd					= TrackTotal.herd;					// Track total amount stat
		TrackTotalshots					= TrackTotal.shots;					// Track total amount stat
		TrackTotallanded				= TrackTotal.landed;				// Track total amount stat
		TrackTotallives					= TrackTotal.lives;					// Track total amount stat
		
		TrackTotaldifficulty			= TrackTotal.difficulty;			// Track total amount stat
		
		Cheatscheated					= Cheats.cheated;				// Cheats activation
		
		
		Shardscave						= Shards.cave;					// Shard got
		Shardscrypt						= Shards.crypt;					// Shard got
		Shardshospital					= Shards.hospital;				// Shard got
		
		SceneTransitioncave				= SceneTransition.cave;			// Music state
		SceneTransitioncrypt			= SceneTransition.crypt;		// Music state
		SceneTransitionhospital			= SceneTransition.hospital;		// Music state
		
		
		
		// Options are re-read every frame in scene 2, so a change made in that scene is saved in
		// the next snapshot.
		SaveOptionsmusic				= SaveOptions.music;			// Slider setting
		SaveOptionssfx					= SaveOptions.sfx;				// Sfx setting
		SaveOptionsshake				= SaveOptions.shake;			// Toggle setting
		SaveOptionsblur					= SaveOptions.blur;				// Toggle setting
		SaveOptionsblood				= SaveOptions.blood;			// Toggle setting
		SaveOptionsdifficulty			= SaveOptions.difficulty;		// Enum setting

		Gametime						= Game.time;					// Time played
		
	}
	
	
	/// <summary>
	/// Pushes the saveable fields back into the live statics. Called once from Start and again each
	/// time loadGame is set.
	/// </summary>
	void Load(){
		// Walks indices 0 to Count-1 of the stored map, so the stored keys must be exactly "0" to
		// Count-1 or the read throws. A missing live key is added; an existing one is overwritten.
		for(int item = 0; item < MapManagersquare.Count; item++){
		if(!MapManager.square.ContainsKey(item.ToString())){
			MapManager.square.Add(item.ToString(),MapManagersquare[item.ToString()]);
			MapManager.square[item.ToString()] = MapManagersquare[item.ToString()];
		}else{
			MapManager.square[item.ToString()] = MapManagersquare[item.ToString()];
		}}
		
		// Of the reset flags, only these two are restored; the per-enemy reset flags saved above
		// are not.
		SpawnZom.reset				= SpawnZomreset;
		
		HerdHorde.horde				= HerdHordehorde;
		
		NPCController2.active1		= NPCController2active1;
		NPCController2.active2		= NPCController2active2;
		NPCController2.active3		= NPCController2active3;
		NPCController2.active4		= NPCController2active4;
		NPCController2.active5		= NPCController2active5;
		NPCController2.active6		= NPCController2active6;
		NPCController2.active7		= NPCController2active7;
		NPCController2.nurseplaced	= NPCController2nurseplaced;
		NPCController2.diggerplaced	= NPCController2diggerplaced;
		NPCController2.savednurse	= NPCController2savednurse;
		NPCController2.saveddigger	= NPCController2saveddigger;
		
		Dog.started					= Dogstarted;
		
		MapIcons.carpos				= MapIconscarpos;				// the mapicon position	
		
		// The live car takes the stored values before the zero check below runs.
		Car.gas						= Cargas;
		Car.currentPos				= CarcurrentPos;
		Car.currentRot				= CarcurrentRot;
		// A position of exactly zero is treated as never saved, and the stored fields are reset to
		// the default placement.
		if(CarcurrentPos == Vector3.zero){
			CarcurrentPos = new Vector3(-73.51f,0.422f,-49.67f);
			CarcurrentRot = new Vector3(0,24.14f,0);
		}
		
		Gas.res1					= Gasres1;					// spawn in location
		Gas.res2					= Gasres2;					// spawn in location
		Gas.res3					= Gasres3;					// spawn in location
		Gas.res4					= Gasres4;					// spawn in location
		
		CharacterSelect.survivor 	= CharacterSelectsurvivor;
		CharacterSelect.sheriff		= CharacterSelectsheriff;
		CharacterSelect.farmer		= CharacterSelectfarmer;
		CharacterSelect.counselor	= CharacterSelectcounselor;
		CharacterSelect.drunk		= CharacterSelectdrunk;
		CharacterSelect.housewife	= CharacterSelecthousewife;
		CharacterSelect.jock		= CharacterSelectjock;
		CharacterSelect.nurse		= CharacterSelectnurse;
		CharacterSelect.girlscout	= CharacterSelectgirlscout;
		CharacterSelect.gravedigger	= CharacterSelectgravedigger;
		CharacterSelect.mountainman	= CharacterSelectmountainman;
		CharacterSelect.grimkey		= CharacterSelectgrimkey;

		CharacterSelect.survivorDead	= CharacterSelectsurvivorDead;
		CharacterSelect.sheriffDead		= CharacterSelectsheriffDead;
		CharacterSelect.farmerDead		= CharacterSelectfarmerDead;
		CharacterSelect.counselorDead	= CharacterSelectcounselorDead;
		CharacterSelect.drunkDead		= CharacterSelectdrunkDead;
		CharacterSelect.housewifeDead	= CharacterSelecthousewifeDead;
		CharacterSelect.jockDead		= CharacterSelectjockDead;
		CharacterSelect.nurseDead		= CharacterSelectnurseDead;
		CharacterSelect.girlscoutDead	= CharacterSelectgirlscoutDead;
		CharacterSelect.gravediggerDead	= CharacterSelectgravediggerDead;
		CharacterSelect.mountainmanDead	= CharacterSelectmountainmanDead;
		CharacterSelect.grimkeyDead		= CharacterSelectgrimkeyDead;
		
		
		Players.p1Skin				= Playersp1Skin;		// Player skin ID
		Players.p2Skin				= Playersp2Skin;		// Player skin ID
		Players.p3Skin				= Playersp3Skin;		// Player skin ID
		Players.p4Skin				= Playersp4Skin;		// Player skin ID

		PlayerManager.playerOne		= PlayerManagerplayerOne;		// Player is active ID
		PlayerManager.playerTwo		= PlayerManagerplayerTwo;		// Player is active ID
		PlayerManager.playerThree	= PlayerManagerplayerThree;		// Player is active ID
		PlayerManager.playerFour	= PlayerManagerplayerFour;		// Player is active ID
		PlayerManager.spawnPoint	= PlayerManagerspawnPoint;		// Player spawn point

		PlayerManager.currentOne	= PlayerManagercurrentOne;		// Player is active ID
		PlayerManager.currentTwo	= PlayerManagercurrentTwo;		// Player is active ID
		PlayerManager.currentThree	= PlayerManagercurrentThree;	// Player is active ID
		PlayerManager.currentFour	= PlayerManagercurrentFour;		// Player is active ID

		HerdSystem.cooldown			= HerdSystemcooldown;		// when a new herd can arrive at the base
		HerdSystem.time				= HerdSystemtime;			// spawn rate hordes
		HerdSystem.zomAmount		= HerdSystemzomAmount;		// max amount of zombie spawning
		HerdSystem.startZom			= HerdSystemstartZom;		// start amount of zombies spawning
		HerdSystem.startTime		= HerdSystemstartTime;		// start spawn rate
		
		// startLevel is restored from the saved current level, not from HerdSystemstartLevel.
		HerdSystem.startLevel		= HerdSystemlevel;			// Home level for spawning stuff
		
		HerdSystem.level			= HerdSystemlevel;			// Home level for spawning stuff

		
		// On a saved game these are 0, because Save moved carried amounts into the home totals
		// restored below.
		PlayerResources.player1resource	  	= PlayerResourcesplayer1resource;	// gold to display
		PlayerResources.player1rawfood	  	= PlayerResourcesplayer1rawfood;	// food to display
		PlayerResources.player1food	 			= PlayerResourcesplayer1food;	// food to display
		PlayerResources.player1loadedbullet 	= PlayerResourcesplayer1loadedbullet;	// loaded bullets to display
		PlayerResources.player1maxbullet	  	= PlayerResourcesplayer1maxbullet;	// max bullets to display
		PlayerResources.player1health	  		= PlayerResourcesplayer1health;	// health to display
		PlayerResources.player1level		  	= PlayerResourcesplayer1level;	// level to display

		PlayerResources.player2resource	  	= PlayerResourcesplayer2resource;	// gold to display
		PlayerResources.player2rawfood	  	= PlayerResourcesplayer2rawfood;	// food to display
		PlayerResources.player2food	 			= PlayerResourcesplayer2food;	// food to display
		PlayerResources.player2loadedbullet 	= PlayerResourcesplayer2loadedbullet;	// loaded bullets to display
		PlayerResources.player2maxbullet	  	= PlayerResourcesplayer2maxbullet;	// max bullets to display
		PlayerResources.player2health	  		= PlayerResourcesplayer2health;	// health to display
		PlayerResources.player2level		  	= PlayerResourcesplayer2level;	// level to display

		PlayerResources.player3resource	  	= PlayerResourcesplayer3resource;	// gold to display
		PlayerResources.player3rawfood	  	= PlayerResourcesplayer3rawfood;	// food to display
		PlayerResources.player3food	 			= PlayerResourcesplayer3food;	// food to display
		PlayerResources.player3loadedbullet 	= PlayerResourcesplayer3loadedbullet;	// loaded bullets to display
		PlayerResources.player3maxbullet	  	= PlayerResourcesplayer3maxbullet;	// max bullets to display
		PlayerResources.player3health	  		= PlayerResourcesplayer3health;	// health to display
		PlayerResources.player3level		  	= PlayerResourcesplayer3level;	// level to display

		PlayerResources.player4resource	  	= PlayerResourcesplayer4resource;	// gold to display
		PlayerResources.player4rawfood	  	= PlayerResourcesplayer4rawfood;	// food to display
		PlayerResources.player4food	 			= PlayerResourcesplayer4food;	// food to display
		PlayerResources.player4loadedbullet 	= PlayerResourcesplayer4loadedbullet;	// loaded bullets to display
		PlayerResources.player4maxbullet	  	= PlayerResourcesplayer4maxbullet;	// max bullets to display
		PlayerResources.player4health	  		= PlayerResourcesplayer4health;	// health to display
		PlayerResources.player4level		  	= PlayerResourcesplayer4level;	// level to display
		
		PlayerResources.bones			  		= PlayerResourcesbones;							// Crossbow testutilitic
		
		PlayerUpgrades.player1slotA	  		= PlayerUpgradesplayer1slotA;	// Spinning armor upgrade
		PlayerUpgrades.player1slotB	  		= PlayerUpgradesplayer1slotB;	// Dreamcatcher upgrade
		PlayerUpgrades.player1slotC	  		= PlayerUpgradesplayer1slotC;	// Giant blood upgrade
		PlayerUpgrades.player1Atk	  		= PlayerUpgradesplayer1Atk;		// Give upgrades
		PlayerUpgrades.player1Def	  		= PlayerUpgradesplayer1Def;		// Give upgrades
		PlayerUpgrades.player1Spd	  		= PlayerUpgradesplayer1Spd;		// Give upgrades
		PlayerUpgrades.player1Vit	  		= PlayerUpgradesplayer1Vit;		// Give upgrades

		PlayerUpgrades.player2slotA	  		= PlayerUpgradesplayer2slotA;	// Spinning armor upgrade
		PlayerUpgrades.player2slotB	  		= PlayerUpgradesplayer2slotB;	// Dreamcatcher upgrade
		PlayerUpgrades.player2slotC	  		= PlayerUpgradesplayer2slotC;	// Giant blood upgrade
		PlayerUpgrades.player2Atk	  		= PlayerUpgradesplayer2Atk;		// Give upgrades
		PlayerUpgrades.player2Def	  		= PlayerUpgradesplayer2Def;		// Give upgrades
		PlayerUpgrades.player2Spd	  		= PlayerUpgradesplayer2Spd;		// Give upgrades
		PlayerUpgrades.player2Vit	  		= PlayerUpgradesplayer2Vit;		// Give upgrades

		PlayerUpgrades.player3slotA	  		= PlayerUpgradesplayer3slotA;	// Spinning armor upgrade
		PlayerUpgrades.player3slotB	  		= PlayerUpgradesplayer3slotB;	// Dreamcatcher upgrade
		PlayerUpgrades.player3slotC	  		= PlayerUpgradesplayer3slotC;	// Giant blood upgrade
		PlayerUpgrades.player3Atk	  		= PlayerUpgradesplayer3Atk;		// Give upgrades
		PlayerUpgrades.player3Def	  		= PlayerUpgradesplayer3Def;		// Give upgrades
		PlayerUpgrades.player3Spd	  		= PlayerUpgradesplayer3Spd;		// Give upgrades
		PlayerUpgrades.player3Vit	  		= PlayerUpgradesplayer3Vit;		// Give upgrades

		PlayerUpgrades.player4slotA	  		= PlayerUpgradesplayer4slotA;	// Spinning armor upgrade
		PlayerUpgrades.player4slotB	  		= PlayerUpgradesplayer4slotB;	// Dreamcatcher upgrade
		PlayerUpgrades.player4slotC	  		= PlayerUpgradesplayer4slotC;	// Giant blood upgrade
		PlayerUpgrades.player4Atk	  		= PlayerUpgradesplayer4Atk;		// Give upgrades
		PlayerUpgrades.player4Def	  		= PlayerUpgradesplayer4Def;		// Give upgrades
		PlayerUpgrades.player4Spd	  		= PlayerUpgradesplayer4Spd;		// Give upgrades
		PlayerUpgrades.player4Vit	  		= PlayerUpgradesplayer4Vit;		// Give upgrades
		
		TutorialQuest.objective		= TutorialQuestobjective;		// Quest state
		TutorialQuest.fence			= TutorialQuestfence;			// Objective and instructions are updated	
		TutorialQuest.spike			= TutorialQuestspike;			// Objective and instructions are updated	
		TutorialQuest.trap			= TutorialQuesttrap;			// Objective and instructions are updated	
		TutorialQuest.trash			= TutorialQuesttrash;			// Objective and instructions are updated	
		TutorialQuest.gas			= TutorialQuestgas;			// Objective and instructions are updated	
		TutorialQuest.touched		= TutorialQuesttouched;		// Is checkpoint passed	
		TutorialQuest.killed		= TutorialQuestkilled;			// Zombie is removed	
		TutorialQuest.feralkilled	= TutorialQuestferalkilled;	// Zombie is removed	
		TutorialQuest.started		= TutorialQueststarted;		// Tutorial is started
		TutorialQuest.finished		= TutorialQuestfinished;		// Tutorial is finished
		
		Cutscene.started			= Cutscenestarted;				// Already played once

		// Home receives the merged totals, which already include what players were carrying at
		// save time.
		Home.resource	  			= 	Homeresource;	// gold to display
		Home.food	  				= 	Homefood;		// food to display
		Home.level		  			= 	Homelevel;		// level to display

		BuildHealth.sheriff				= BuildHealthsheriff;				// Health is upgraded
		BuildHealth.farmer				= BuildHealthfarmer;				// Health is upgraded
		BuildHealth.counselor			= BuildHealthcounselor;				// Health is upgraded
		BuildHealth.drunk				= BuildHealthdrunk;					// Health is upgraded
		BuildHealth.housewife			= BuildHealthhousewife;				// Health is upgraded
		BuildHealth.jock				= BuildHealthjock;					// Health is upgraded
		BuildHealth.nurse				= BuildHealthnurse;					// Health is upgraded
		BuildHealth.girlscout			= BuildHealthgirlscout;				// Health is upgraded
		BuildHealth.gravedigger			= BuildHealthgravedigger;			// Health is upgraded
		BuildHealth.mountainman			= BuildHealthmountainman;			// Health is upgraded
		BuildHealth.grimkey				= BuildHealthgrimkey;				// Health is upgraded
		
		TrackTotal.zombies				= TrackTotalzombies;				// Track total amount stat
		TrackTotal.food					= TrackTotalfood;					// Track total amount stat
		TrackTotal.resources			= TrackTotalresources;				// Track total amount stat
		TrackTotal.bones				= TrackTotalbones;					// Track total amount stat
		TrackTotal.treescut				= TrackTotaltreescut;				// Track total amount stat
		TrackTotal.trees				= TrackTotaltrees;					// Track total amount stat
		TrackTotal.herd					= TrackTotalherd;					// Track total amount stat
		TrackTotal.shots				= TrackTotalshots;					// Track total amount stat
		TrackTotal.landed				= TrackTotallanded;					// Track total amount stat
		TrackTotal.lives				= TrackTotallives;					// Track total amount stat
		
		TrackTotal.difficulty			= TrackTotaldifficulty;				// Track total amount stat
		
		Cheats.cheated					= Cheatscheated;				// Cheats activation
		
		
		Shards.cave						= Shardscave;					// Shard got
		Shards.crypt					= Shardscrypt;					// Shard got
		Shards.hospital					= Shardshospital;				// Shard got
		
		SceneTransition.cave			= SceneTransitioncave;			// Music state
		SceneTransition.crypt			= SceneTransitioncrypt;			// Music state
		SceneTransition.hospital		= SceneTransitionhospital;		// Music state
		
		// Runs last among the options steps, so the stored options overwrite the live SaveOptions.
		SaveOptions.music				= SaveOptionsmusic;		// Slider setting
		SaveOptions.sfx					= SaveOptionssfx;		// Sfx setting
		SaveOptions.shake				= SaveOptionsshake;		// Toggle setting
		SaveOptions.blur				= SaveOptionsblur;		// Toggle setting
		SaveOptions.blood				= SaveOptionsblood;		// Toggle setting
		SaveOptions.difficulty			= SaveOptionsdifficulty;// Enum setting

		Game.time						= Gametime;					// Time played
		
	}
}
