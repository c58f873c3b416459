/*
 * Runs a repeating herd wave: a countdown drains from startTime at a speed set by difficulty and
 * Home.level, and when fewer than 15 seconds remain a herd prefab is spawned under this object.
 * Every frame the timer text, wave marker and localized banners are updated from that state. Most
 * fields are static, so they outlive this component across scene loads and are read by
 * HomePointer, MarkerPos and SpawnHerd. Update drives everything: it starts a wave once a player
 * is alive, starts Reset when zomAmount reaches zero and Failure when fail is raised, and both
 * coroutines rebuild the wave and may save.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using System;
using System.Globalization;

public class HerdSystem : MonoBehaviour {

	/// <summary>
	/// Seconds left before the herd arrives; counted down in Update and set back to startTime by
	/// Reset and Failure.
	/// </summary>
	public static float time = 180f;
	/// <summary>
	/// Seconds between single zombie spawns; each SpawnHerd copies it when it starts.
	/// </summary>
	public static float cooldown = 0.5f;
	/// <summary>
	/// Zombies in the current wave; Update rescales it by active players and level, and Reset
	/// begins when it drops to zero or below.
	/// </summary>
	public static int zomAmount = 2;
	/// <summary>
	/// Base values loaded by ReadCSV; Reset and Failure rebuild each wave from these rather than
	/// from the changing counters.
	/// </summary>
	public static int startZom = 2;
	public static float startTime = 180f;
	public static int startLevel = 1;
	public static int currentTime;
	public static int level = 1;
	public SaveLoadUtility slu;
	public Transition overlay;
	bool spawned;
	bool failed;
	bool flash;
	public TextMesh text;
	[DontSaveMember] public GameObject zombies;
	[DontSaveMember] public GameObject herd;
	[DontSaveMember] public GameObject start;
	[DontSaveMember] public GameObject empezar;
	[DontSaveMember] public GameObject clear;
	[DontSaveMember] public GameObject despejado;
	[DontSaveMember] public GameObject destroyed;
	[DontSaveMember] public GameObject destruido;
	public static bool fail;
	[DontSaveMember] public ObjectiveZoom zoom;
	bool setObj;
	[DontSaveMember] public GameObject beep;
	[DontSaveMember] public TextMesh wave;
	[DontSaveMember] public TextMesh zombiewave;
	[DontSaveMember] public GameObject waveMarker;
	/// <summary>
	/// Marker's local Y and base scale, kept static so Start can put them back on a recreated
	/// marker and MarkerPos can copy them.
	/// </summary>
	public static float markerpos;
	public static Vector3 markersize;
	public static bool started;
	bool enoughplayers;
	/// <summary>
	/// Player count that zomAmount was last scaled for; setting it to 0 forces a rescale on the
	/// next qualifying frame.
	/// </summary>
	public static int setZom;
	bool approachtitle = false;
	[DontSaveMember] public GameObject approach;
	[DontSaveMember] public GameObject acerca;
	public static bool underattack = false;
	/// <summary>
	/// Seconds the under-attack banner has been shown; the banner is dropped after 10.
	/// </summary>
	public static float attacktimer;
	public static bool gameover;
	[DontSaveMember] public GameObject uAttack;
	[DontSaveMember] public GameObject bAtaque;
	[DontSaveMember] public GameObject saveicon;
	[DontSaveMember] public GameObject gameovertitle;

	void Start () {
		// On first run the marker layout is recorded and, for a new game only, tuning values are
		// loaded; once a wave is running the saved layout is reapplied instead.
		if (started == false){
			markerpos = waveMarker.transform.localPosition.y;
			markersize = waveMarker.transform.localScale;
			if (Game.newGame == true){
				ReadCSV();
			}
		} else {
			waveMarker.transform.localPosition = new Vector3(waveMarker.transform.localPosition.x, markerpos, waveMarker.transform.localPosition.z);
			waveMarker.transform.localScale = markersize;
		}
	}

	void ReadCSV(){
		// Reads four entries from a CSVTable on this object; without the table the static defaults
		// stay.
		CSVTable mytable = gameObject.GetComponent<CSVTable>();

		if (mytable){
			// Floats parse with the invariant culture, so a comma decimal locale gives the same
			// values; Parse throws on text that is not a number.
			time = float.Parse(mytable.Find_id("Herd_Time").value, CultureInfo.InvariantCulture);
			cooldown = float.Parse(mytable.Find_id("Herd_Speed").value, CultureInfo.InvariantCulture);
			level = int.Parse(mytable.Find_id("Herd_Level").value);
			zomAmount = int.Parse(mytable.Find_id("Herd_Zombie_Amount").value);
			startZom = zomAmount;
			startTime = time;
			startLevel = level;
			// The wave size scales with level, e.g. amount 2 at level 3 gives 6.
			zomAmount = startZom * level;
		}
	}

	IEnumerator StartGame(){
		// Language 0 or 1 shows the English objects and 2 the Spanish ones; other values show
		// neither.
		yield return new WaitForSeconds(1.5f);
		if (Game.language <= 1){ start.SetActive(true); }
		if (Game.language == 2){ empezar.SetActive(true); }
		yield return new WaitForSeconds(3f);
		start.SetActive(false);
		empezar.SetActive(false);
	}

	IEnumerator HerdAproaches(){
		// Started by its string name, which is what lets CheckFail stop it with StopCoroutine.
		if (Game.language <= 1){ approach.SetActive(true); }
		if (Game.language == 2){ acerca.SetActive(true); }
		yield return new WaitForSeconds(3f);
		approach.SetActive(false);
		acerca.SetActive(false);
	}

	IEnumerator ShowObjective(){
		// The zoom target moves to (0, 0, 0.4) for 4 seconds, then back to the zoom's own start
		// coordinates.
		zoom.targetXPos = 0f;
		zoom.targetYPos = 0f;
		zoom.targetZPos = 0.4f;
		yield return new WaitForSeconds(4f);
		zoom.targetXPos = zoom.startX;
		zoom.targetYPos = zoom.startY;
		zoom.targetZPos = zoom.startZ;
	}

	void CheckFail(){
		// Only above difficulty 2: counts characters that are selected and not dead, and with none
		// left resets the timer to 180 and raises fail.
		if (SaveOptions.difficulty > 2){
			int CharacterCount = 0;
			if (CharacterSelect.survivor && !CharacterSelect.survivorDead) { CharacterCount++; }
			if (CharacterSelect.sheriff && !CharacterSelect.sheriffDead) { CharacterCount++; }
			if (CharacterSelect.farmer && !CharacterSelect.farmerDead) { CharacterCount++; }
			if (CharacterSelect.counselor && !CharacterSelect.counselorDead) { CharacterCount++; }
			if (CharacterSelect.drunk && !CharacterSelect.drunkDead) { CharacterCount++; }
			if (CharacterSelect.housewife && !CharacterSelect.housewifeDead) { CharacterCount++; }
			if (CharacterSelect.jock && !CharacterSelect.jockDead) { CharacterCount++; }
			if (CharacterSelect.nurse && !CharacterSelect.nurseDead) { CharacterCount++; }
			if (CharacterSelect.girlscout && !CharacterSelect.girlscoutDead) { CharacterCount++; }
			if (CharacterSelect.gravedigger && !CharacterSelect.gravediggerDead) { CharacterCount++; }
			if (CharacterSelect.mountainman && !CharacterSelect.mountainmanDead) { CharacterCount++; }
			if (CharacterSelect.grimkey && !CharacterSelect.grimkeyDead) { CharacterCount++; }

			if (CharacterCount == 0){
				time = 180f;
				fail = true;
				// failed stops Update calling CheckFail again, so fail is raised at most once per
				// component.
				failed = true;
				StopCoroutine("HerdAproaches");
				approach.SetActive(false);
				acerca.SetActive(false);
			}
		}
	}

	void Update () {
		// Game over is applied on every frame while the flag stays set.
		if (gameover){ DontDestroy.delete = true; Game.reset = true; }
		// TrackTotal.herd keeps the largest wave size seen.
		if (zomAmount > TrackTotal.herd){ TrackTotal.herd = zomAmount; }

		if (Monolith.endgame == true){
			start.SetActive(false);
			empezar.SetActive(false);
			clear.SetActive(false);
			despejado.SetActive(false);
			destroyed.SetActive(false);
			destruido.SetActive(false);
			Destroy(waveMarker);
			Destroy(this.gameObject);
		}

		// If null, try to find the Save and Load Utility
		if (!slu){
			GameObject system = GameObject.Find("Game/SYSTEM");
			if (system){ slu = system.GetComponent<SaveLoadUtility>(); }
		}

		// If null, try to find the Save and Load Utility in the main menu
		if (!saveicon){
			if (SceneManager.GetActiveScene().buildIndex == 2){
				GameObject system = GameObject.Find("Cameras/HUD CAM/Save");
				if (system){ slu = system.GetComponent<SaveLoadUtility>(); }
			}
		}

		wave.text = level.ToString();
		zombiewave.text = zomAmount.ToString();

		// time, startTime, 0, -0.19 and 0.23 go to the Remap extension, and its result becomes the
		// marker's local Y.
		markerpos = (time).Remap(startTime,0f,-0.19f,0.23f);
		waveMarker.transform.localPosition = new Vector3(waveMarker.transform.localPosition.x, markerpos, waveMarker.transform.localPosition.z);

		// At least one of the four players being alive is enough to start a wave.
		if (MapChooser.player1Dead == false || MapChooser.player2Dead == false || MapChooser.player3Dead == false || MapChooser.player4Dead == false){
			enoughplayers = true;
		} else {
			enoughplayers = false;
		}

		// Start the Game
		if (started == false && enoughplayers == true && TutorialQuest.objective > 26){
			// Started by name; started stays true until Reset or a Failure at difficulty 2 or
			// lower clears it.
			StartCoroutine("StartGame");
			started = true;
		}

		// If Player Dies, Check Fail State
		if (failed == false) { CheckFail(); }
		if (fail){
			// fail is cleared right after, so one raise starts exactly one Failure.
			StartCoroutine("Failure");
			fail = false;
		}

		// Progress Herd Time
		if (time > 0f && started){

			// Drain per second is the difficulty rate times 1, 0.5 or 0.25 for Home.level 1, 2 or
			// 3, e.g. difficulty 1 at level 1 drains 0.75 per second, so 180 lasts 240 seconds;
			// other Home.level values stop the drain. Above difficulty 4 the rates are 10, 8 and 6
			// instead.
			if (SaveOptions.difficulty == 0){
				if (Home.level == 1) { time -= Time.deltaTime * 0.30f; }
				if (Home.level == 2) { time -= Time.deltaTime * 0.30f * 0.5f; }
				if (Home.level == 3) { time -= Time.deltaTime * 0.30f * 0.25f; }
			}
			if (SaveOptions.difficulty == 1){
				if (Home.level == 1) { time -= Time.deltaTime * 0.75f; }
				if (Home.level == 2) { time -= Time.deltaTime * 0.75f * 0.5f; }
				if (Home.level == 3) { time -= Time.deltaTime * 0.75f * 0.25f; }
			}
			if (SaveOptions.difficulty >= 2 && SaveOptions.difficulty <= 4){
				if (Home.level == 1) { time -= Time.deltaTime * 1.25f; }
				if (Home.level == 2) { time -= Time.deltaTime * 1.25f * 0.5f; }
				if (Home.level == 3) { time -= Time.deltaTime * 1.25f * 0.25f; }
			}
			if (SaveOptions.difficulty >= 5){
				if (Home.level == 1) { time -= Time.deltaTime * 10f; }
				if (Home.level == 2) { time -= Time.deltaTime * 8f; }
				if (Home.level == 3) { time -= Time.deltaTime * 6f; }
			}

			// Shows whole seconds; above 9 the text is black at base marker size, and from 9 down
			// Flash pulses it.
			text.text = (Mathf.Round(time)).ToString();
			if (time > 9){ text.color = new Color(0f,0f,0f); waveMarker.transform.localScale = markersize; }
			else { Flash(); }
			text.fontSize = 200;

		} else {

			// Otherwise, end the timer
			waveMarker.transform.localScale = markersize * 2f;
			// When the timer is out or no wave has started, the marker is doubled and the text
			// shows the defend message with the wave size.
			if (Game.language <= 1){ text.fontSize = 80; text.text = "DEFEND\nTHE CAMP: " + zomAmount; }
			else if (Game.language == 2){ text.fontSize = 70; text.text = "DEFIENDE EL\nCAMPAMENTO: " + zomAmount; }
		}

		// Scale the herd size based onf the players - but keep track of it
		if (time > 30f && PlayerManager.playersactive != setZom && PlayerManager.playersactive > 0){
			// Only with more than 30 seconds left and a changed, nonzero player count, e.g. base
			// 2, three players, level 4 gives 24.
			zomAmount = startZom * PlayerManager.playersactive * level;
			setZom = PlayerManager.playersactive;
		}

		// When the herd is dead, reset the level.
		if (zomAmount <= 0){
			// StartCoroutine runs Reset up to its first wait at once, so level and zomAmount are
			// raised before the next Update and Reset is not started twice.
			zomAmount = 0;
			StartCoroutine("Reset");
		}

		// Spawn the herd
		if (time < 15f && !spawned){

			// Herd Approaches
			if (approachtitle == false){
				// The approach banner shows once per wave; Reset clears approachtitle.
				StartCoroutine("HerdAproaches");
				approachtitle = true;
			}

			// Spawn Herd
			herd = Instantiate(zombies, transform.localPosition, Quaternion.identity) as GameObject;
			// The herd is parented here so Reset and Failure can destroy it through the herd
			// field.
			herd.transform.parent = this.transform;
			// A random yaw is applied after spawning, so it affects where the herd under this
			// object ends up.
			transform.localEulerAngles = new Vector3(0f, UnityEngine.Random.Range(0, 360), 0f);
			spawned = true;
		}

		// Show Objective
		if (time < 10f) { if (!setObj){ StartCoroutine("ShowObjective"); setObj = true; }
		} else { setObj = false; }


		// Show Under Attack
		if (underattack && MapManager.currentMap != 0 && time > 15f){
			if (attacktimer < 10f) { attacktimer += 1 * Time.deltaTime; } else { underattack = false; }
			if (Game.language <= 1){ 
				if (!uAttack.activeSelf){ uAttack.SetActive(true); }
			}
			if (Game.language == 2){ 
				if (!bAtaque.activeSelf){ bAtaque.SetActive(true); }
			}
		} else {
			// Safety Catch - If the player returns home while the herd is underattack, call it off
			if (MapManager.currentMap == 0) { underattack = false; }

			attacktimer = 0f;
			uAttack.SetActive(false);
			bAtaque.SetActive(false);
		}
	}

	IEnumerator Reset(){

		level++;
		time = startTime;
		setZom = 0;
		zomAmount = startZom * level;
		spawned = false;
		underattack = false;
		if (Game.language <= 1){ clear.SetActive(true); }
		if (Game.language == 2){ despejado.SetActive(true); }
		yield return new WaitForSeconds(3f);
		clear.SetActive(false);
		despejado.SetActive(false);

		// Reset all zombies
		DeadZombie.reset = true;
		ZombieController.reset = true;
		Incubator.reset = true;
		Screecher.reset = true;
		Abomination.reset = true;

		// Clearing started lets Update begin the next wave once its conditions hold again.
		started = false;
		approachtitle = false;
		Destroy(herd);

		// The reset flags stay true for this half second before all are cleared;
		// EntranceBullets.reset is only cleared, never raised, here.
		yield return new WaitForSeconds(0.5f);

		// True Reset for Zombies - Needed To Both
		EntranceBullets.reset = false;
		DeadZombie.reset = false;
		Abomination.reset = false;
		Incubator.reset = false;
		Screecher.reset = false;
		ZombieController.reset = false;

		// Show Save Icons - Disable on PS4
		yield return new WaitForSeconds(3f);
		// Saving happens 3.5 seconds after the flags clear, for each enabled slot, only when the
		// utility exists, the tutorial is finished and the platform is not PS4.
		saveicon.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		if (slu && TutorialQuest.finished && !Platform.PS4){
			if (Game.saveA == true){
				slu.SaveSlot();
				slu.SaveGame(slu.saveA);
			}
			if (Game.saveB == true){
				slu.SaveSlot();
				slu.SaveGame(slu.saveB);
			}
			if (Game.saveC == true){
				slu.SaveSlot();
				slu.SaveGame(slu.saveC);
			}
		}
		saveicon.SetActive(false);
	}

	IEnumerator Failure(){
		
		if (Game.language <= 1){ destroyed.SetActive(true); }
		if (Game.language == 2){ destruido.SetActive(true); }
		underattack = false;
		yield return new WaitForSeconds(3f);
		
		// At difficulty 2 or lower the level halves with integer division before rounding, e.g. 5
		// becomes 2 and 3 becomes 1; otherwise it goes back to 1.
		if (level > 1 && SaveOptions.difficulty <= 2){ float round = Mathf.Round(level / 2); level = (int) round; }
		else { level = 1; }
		
		time = startTime;
		setZom = 0;
		zomAmount = startZom;
		spawned = false;
		destroyed.SetActive(false);
		destruido.SetActive(false);

		// Reset all zombies
		DeadZombie.reset = true;
		Abomination.reset = true;
		Incubator.reset = true;
		Screecher.reset = true;
		ZombieController.reset = true;
		Destroy(herd);

		// Disable Ground Under Attack
		underattack = false;

		// Reset Health on players
		PlayerManager.reset = true;

		// Set Players And Vehicle Back
		MapManager.targetMap = 0;
		// Marking all four players dead and targeting map 0 sends everyone home; Update will not
		// start a wave until a player is alive again.
		MapChooser.player1Dead = true;
		MapChooser.player2Dead = true;
		MapChooser.player3Dead = true;
		MapChooser.player4Dead = true;
		
		// At difficulty 2 or lower play continues: flags clear after half a second, resources and
		// Home reset, and the game saves as in Reset. Above that the game-over screen shows and
		// the whole game resets after 3 seconds.
		if (SaveOptions.difficulty <= 2){

			// False Game Field
			started = false;

			yield return new WaitForSeconds(0.5f);

			// True Reset for Zombies - Needed To Both
			EntranceBullets.reset = false;
			DeadZombie.reset = false;
			Abomination.reset = false;
			Incubator.reset = false;
			Screecher.reset = false;
			ZombieController.reset = false;

			// Reset Player Resources
			PlayerResources.player1resource = 0;
			PlayerResources.player1rawfood = 0;
			PlayerResources.player1food = 0;
			PlayerResources.player1loadedbullet = 0;
			PlayerResources.player1maxbullet = 0;
			PlayerResources.player1health = 0f;
			PlayerResources.player1level = 0;
			PlayerResources.player2resource = 0;
			PlayerResources.player2rawfood = 0;
			PlayerResources.player2food = 0;
			PlayerResources.player2loadedbullet = 0;
			PlayerResources.player2maxbullet = 0;
			PlayerResources.player2health = 0f;
			PlayerResources.player2level = 0;
			PlayerResources.player3resource = 0;
			PlayerResources.player3rawfood = 0;
			PlayerResources.player3food = 0;
			PlayerResources.player3loadedbullet = 0;
			PlayerResources.player3maxbullet = 0;
			PlayerResources.player3health = 0f;
			PlayerResources.player3level = 0;
			PlayerResources.player4resource = 0;
			PlayerResources.player4rawfood = 0;
			PlayerResources.player4food = 0;
			PlayerResources.player4loadedbullet = 0;
			PlayerResources.player4maxbullet = 0;
			PlayerResources.player4health = 0f;
			PlayerResources.player4level = 0;

			// Reset Home
			Home.resource = 0;
			Home.food = 0;
			Home.level = 1;
			Home.started = false;
			Home.building = false;
			Home.reset = false;
			Home.moved = false;
			Home.bed = false;
			Home.health = 3f;
			Home.healthMax = 3f;
			
			// Show Save Icons - Disable On PS4
			yield return new WaitForSeconds(3f);
			saveicon.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			PlayerManager.reset = true;
			if (slu && TutorialQuest.finished && !Platform.PS4){
				if (Game.saveA == true){
					slu.SaveSlot();
					slu.SaveGame(slu.saveA);
				}
				if (Game.saveB == true){
					slu.SaveSlot();
					slu.SaveGame(slu.saveB);
				}
				if (Game.saveC == true){
					slu.SaveSlot();
					slu.SaveGame(slu.saveC);
				}
			}
			saveicon.SetActive(false);

		} else {
			// overlay.targetPos 0 is paired with showing the game-over title.
			overlay.targetPos = 0f;
			gameovertitle.SetActive(true);
			EntranceBullets.reset = false;
			DeadZombie.reset = false;
			Abomination.reset = false;
			Incubator.reset = false;
			Screecher.reset = false;
			ZombieController.reset = false;

			// Reset Player Resources
			PlayerResources.player1resource = 0;
			PlayerResources.player1rawfood = 0;
			PlayerResources.player1food = 0;
			PlayerResources.player1loadedbullet = 0;
			PlayerResources.player1maxbullet = 0;
			PlayerResources.player1health = 0f;
			PlayerResources.player1level = 0;
			PlayerResources.player2resource = 0;
			PlayerResources.player2rawfood = 0;
			PlayerResources.player2food = 0;
			PlayerResources.player2loadedbullet = 0;
			PlayerResources.player2maxbullet = 0;
			PlayerResources.player2health = 0f;
			PlayerResources.player2level = 0;
			PlayerResources.player3resource = 0;
			PlayerResources.player3rawfood = 0;
			PlayerResources.player3food = 0;
			PlayerResources.player3loadedbullet = 0;
			PlayerResources.player3maxbullet = 0;
			PlayerResources.player3health = 0f;
			PlayerResources.player3level = 0;
			PlayerResources.player4resource = 0;
			PlayerResources.player4rawfood = 0;
			PlayerResources.player4food = 0;
			PlayerResources.player4loadedbullet = 0;
			PlayerResources.player4maxbullet = 0;
			PlayerResources.player4health = 0f;
			PlayerResources.player4level = 0;

			// Reset Home
			Home.resource = 0;
			Home.food = 0;
			Home.level = 1;
			Home.started = false;
			Home.building = false;
			Home.reset = false;
			Home.moved = false;
			Home.bed = false;
			Home.health = 3f;
			Home.healthMax = 3f;
			
			yield return new WaitForSeconds(3f);
			PlayerManager.reset = true;
			DontDestroy.delete = true;
			Game.reset = true;
		}
	}

	// Flash the timer
	void Flash(){
		// Called every frame while the timer is 9 or below; the flash flag lets only one Cool run
		// at a time.
		if (flash == false){
			StartCoroutine("Cool");
			flash = true;
		}
	}

	IEnumerator Cool(){
		// One pulse takes a second: red at base marker size after 0.5 seconds, then black at
		// double size.
		yield return new WaitForSeconds(0.5f);
		text.color = new Color(1f,0f,0f);
		waveMarker.transform.localScale = markersize * 1f;
		yield return new WaitForSeconds(0.5f);
		text.color = new Color(0f,0f,0f);
		waveMarker.transform.localScale = markersize * 2f;
		flash = false;
	}
}
