/*
 * Watches hidden gamepad and keyboard sequences every frame. When one completes, it changes static
 * game state held by other classes, either toggling play-mode flags or filling resources, ammo,
 * health, fuel, characters and collectibles. Each effect pairs a KeyCombo with a KeyboardCombo,
 * and finishing either one triggers it. Every trigger spawns the sfx object at this object's
 * position and a notice prefab from cheat, parented to the HUD camera. KeyboardCombo tracks
 * progress through one sequence, advancing on each matching key press and restarting when too much
 * time passes between presses.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cheats : MonoBehaviour {

	/// <summary>
	/// Most effects set this, and nothing here clears it; Start does not reset it, so it stays true
	/// for later Cheats instances once any of those effects has been entered.
	/// </summary>
	public static bool cheated;

	/// <summary>
	/// Toggle flags shared statically; Start clears all four, so they reset to off whenever a
	/// Cheats object starts.
	/// </summary>
	public static bool invulnerable;
	public static bool bigbullets;
	public static bool bighead;
	public static bool confetti;

	public GameObject cam;
	public GameObject sfx;
	/// <summary>
	/// Notice prefabs are indexed in check order, from 0 for invulnerability through 13 for reset
	/// car, so the array needs at least 14 entries.
	/// </summary>
	public GameObject[] cheat;
	private int position;

	/// <summary>
	/// Every combo keeps its own progress, so these must live as fields across frames; the gamepad
	/// and keyboard versions of one effect advance independently, and either completing triggers
	/// it.
	/// </summary>
	KeyCombo invulnerability = new KeyCombo(
									new string[]{"l2","r2","l1","r1","triangle","circle","triangle","circle"});
	KeyboardCombo invunerabilityK = new KeyboardCombo(
									new string[]{"t","h","e","a","l","m","i","g","h","t","y"});
	KeyCombo biggerbullets = new KeyCombo(
									new string[]{"l2","r2","l1","r1","square","circle","triangle","square"});
	KeyboardCombo biggerbulletsK = new KeyboardCombo(
									new string[]{"b","i","g","b","a","n","g"});
	KeyCombo biggerhead = new KeyCombo(
									new string[]{"l2","r2","l1","r1","circle","square","triangle","circle"});
	KeyboardCombo biggerheadK = new KeyboardCombo(
									new string[]{"h","u","g","e","d","o","m","e"});
	KeyCombo resources = new KeyCombo(
									new string[]{"r2","l1","l2","r1","triangle","circle","triangle","circle"});
	KeyboardCombo resourcesK = new KeyboardCombo(
									new string[]{"g","a","t","h","e","r"});
	KeyCombo hearts = new KeyCombo(
									new string[]{"r2","l1","l2","r1","square","circle","triangle","square"});
	KeyboardCombo heartsK = new KeyboardCombo(
									new string[]{"s","u","p","p","e","r"});
	KeyCombo bullets = new KeyCombo(
									new string[]{"r2","l1","l2","r1","circle","square","triangle","circle"});
	KeyboardCombo bulletsK = new KeyboardCombo(
									new string[]{"b","a","n","g","b","a","n","g"});
	KeyCombo herdplus = new KeyCombo(
									new string[]{"l1","r2","r1","l2","square","circle","square","circle"});
	KeyboardCombo herdplusK = new KeyboardCombo(
									new string[]{"m","o","r","e","m","o","r","e"});
	KeyCombo herdminus = new KeyCombo(
									new string[]{"l1","r2","r1","l2","triangle","circle","triangle","circle"});
	KeyboardCombo herdminusK = new KeyboardCombo(
									new string[]{"l","e","s","s","l","e","s","s"});
	KeyCombo allgas = new KeyCombo(
									new string[]{"r2","l2","r1","l1","triangle","circle","triangle","circle"});
	KeyboardCombo allgasK = new KeyboardCombo(
									new string[]{"g","e","t","g","a","s"});
	KeyCombo allsurvivors = new KeyCombo(
									new string[]{"r2","l2","r1","l1","square","circle","triangle","square"});
	KeyboardCombo allsurvivorsK = new KeyboardCombo(
									new string[]{"s","u","r","v","i","v","o","r","s"});
	KeyCombo allshards = new KeyCombo(
									new string[]{"r2","l2","r1","l1","circle","square","triangle","circle"});
	KeyboardCombo allshardsK = new KeyboardCombo(
									new string[]{"a","l","l","t","h","e","b","a","l","l","s"});
	KeyCombo confettiblood = new KeyCombo(new string[]{"circle","square","circle","square","triangle","circle","square"});
	KeyboardCombo confettibloodK = new KeyboardCombo(new string[]{"p","a","r","t","y","p","e","o","p","l","e"});
	KeyCombo healall = new KeyCombo(new string[]{"square","circle","square","circle","triangle","square","circle"});
	KeyboardCombo healallK = new KeyboardCombo(new string[]{"h","e","a","l","m","e"});
	KeyCombo resetcar = new KeyCombo(new string[]{"triangle","circle","square","circle","triangle","square"});
	KeyboardCombo resetcarK = new KeyboardCombo(new string[]{"d","u","d","e","m","y","c","a","r"});

	// Use this for initialization
	void Start () {
		invulnerable = false;
		bigbullets = false;
		bighead = false;
		confetti = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The HUD camera is looked up by path whenever the field is empty, so the search repeats
		// each frame until it succeeds; every notice below is parented to it.
		if (!cam)
			cam = GameObject.Find("Cameras/HUD CAM");
		//invulnerable
		if (invulnerability.Check() || invunerabilityK.Check())
		{
			Debug.Log("Invulnerable");
			// Entering the same sequence again flips the flag back, so a second entry turns the
			// mode off.
			if (invulnerable == true)
				invulnerable = false;
			else
				invulnerable = true;
			// The sound spawns at this object's transform, while the notice is created at the
			// camera and parented to it so it stays in view as the camera moves.
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[0], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}

		// Unlike invulnerability, the big bullets, big head, confetti and reset car effects leave
		// cheated unchanged.
		if (biggerbullets.Check() || biggerbulletsK.Check())
		{
			Debug.Log("Big Bullets");
			if (bigbullets == true)
				bigbullets = false;
			else
				bigbullets = true;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[1], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
		}

		if (biggerhead.Check() || biggerheadK.Check())
		{
			Debug.Log("Big Head");
			if (bighead == true)
				bighead = false;
			else
				bighead = true;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[2], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
		}

		if (resources.Check() || resourcesK.Check())
		{
			Debug.Log("Max Resources");
			// These are plain assignments, so they overwrite current values rather than adding to
			// them.
			Home.resource = 9999;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[3], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}
		
		if (hearts.Check() || heartsK.Check())
		{
			Debug.Log("Max Hearts");
			Home.food = 999;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[4], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}
		
		if (bullets.Check() || bulletsK.Check())
		{
			Debug.Log("Max Ammo");
			// All four player slots are set alike: 6 loaded and 999 in reserve.
			PlayerResources.player1loadedbullet = 6;
			PlayerResources.player1maxbullet = 999;
			PlayerResources.player2loadedbullet = 6;
			PlayerResources.player2maxbullet = 999;
			PlayerResources.player3loadedbullet = 6;
			PlayerResources.player3maxbullet = 999;
			PlayerResources.player4loadedbullet = 6;
			PlayerResources.player4maxbullet = 999;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[5], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}

		if(herdplus.Check() || herdplusK.Check())
		{
			Debug.Log("Herd Plus");
			// No upper limit is applied to the level here.
			HerdSystem.level++;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[6], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}

		if(herdminus.Check() || herdminusK.Check())
		{
			Debug.Log("Herd Minus");
			// The guard keeps the level at 0 or above; at 0 the sound and notice still appear even
			// though the level is unchanged.
			if(HerdSystem.level > 0)
			HerdSystem.level--;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[7], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}
		
		if(allgas.Check() || allgasK.Check())
		{
			Debug.Log("All Gas");
			// Fills the car to 200 and marks all four gas flags true.
			Car.gas = 200f;
			Gas.res1 = true;
			Gas.res2 = true;
			Gas.res3 = true;
			Gas.res4 = true;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[8], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}
		
		if(allsurvivors.Check() || allsurvivorsK.Check())
		{
			Debug.Log("All Survivors");
			// Every character flag, including grimkey, is set true; nothing here sets any back to
			// false.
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
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[9], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}
		
		if(allshards.Check() || allshardsK.Check())
		{
			Debug.Log("All Orbs");
			Shards.cave = true;
			Shards.crypt = true;
			Shards.hospital = true;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[10], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}

		if (confettiblood.Check() || confettibloodK.Check())
		{
			Debug.Log("Confetti");
			if (confetti == true)
				confetti = false;
			else
				confetti = true;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[11], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
		}
		if (healall.Check() || healallK.Check())
		{
			Debug.Log("Heal All");
			// Each player's food is set to exactly 3, not raised by an amount.
			PlayerResources.player1food = 3;
			PlayerResources.player2food = 3;
			PlayerResources.player3food = 3;
			PlayerResources.player4food = 3;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[12], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
			cheated = true;
		}

		if (resetcar.Check() || resetcarK.Check())
		{
			Debug.Log("Reset Car");
			// Only sets the flag; nothing in this class clears it.
			Car.reset = true;
			Instantiate(sfx, transform.position, transform.rotation);
			GameObject temp = Instantiate(cheat[13], cam.transform.position, cam.transform.rotation);
			temp.transform.parent = cam.transform;
		}
	}

}


/// <summary>
/// Tracks one keyboard sequence through repeated Check calls, which must run every frame because
/// key-down input lasts only one frame.
/// </summary>
public class KeyboardCombo
{
	public string[] buttons;

	/// <summary>
	/// Index of the next expected key; reaching buttons.Length means the sequence is complete.
	/// </summary>
	private int currentIndex = 0;
	
	/// <summary>
	/// Time of the last matched key; it starts at 0, so once play time passes 0.3 s the first Check
	/// resets the index.
	/// </summary>
	private float timeLastButtonPressed;
	/// <summary>
	/// Seconds allowed between matched keys before progress restarts at the first key.
	/// </summary>
	public float allowedTimeBetweenButtons = 0.3f;

	public KeyboardCombo(string[] b)
    {
        this.buttons = b;
    }
    /// <summary>
    /// Returns true on the frame the last key is matched, then restarts. Wrong keys do not reset
    /// progress; only a gap longer than allowedTimeBetweenButtons does. Example with 0.3: keys
    /// matched at 1.0 and 1.2 s leave the index at 2. A Check at 1.6 s finds 1.6 &gt; 1.5 and
    /// resets it to 0 before reading input.
    /// </summary>
    public bool Check()
	{
		if (Time.time > timeLastButtonPressed + allowedTimeBetweenButtons)
			currentIndex = 0;
			
		if (currentIndex < buttons.Length)
        {
            // Single letters a to z are tested through their KeyCode values. Any other entry skips
            // those tests and is passed by name to Input.GetKeyDown, which lets non-letter keys
            // appear in a sequence.
            if (buttons[currentIndex] == "a" && Input.GetKeyDown(KeyCode.A) ||
			 	buttons[currentIndex] == "b" && Input.GetKeyDown(KeyCode.B) ||
			 	buttons[currentIndex] == "c" && Input.GetKeyDown(KeyCode.C) ||
			 	buttons[currentIndex] == "d" && Input.GetKeyDown(KeyCode.D) ||
			 	buttons[currentIndex] == "e" && Input.GetKeyDown(KeyCode.E) ||
			 	buttons[currentIndex] == "f" && Input.GetKeyDown(KeyCode.F) ||
			 	buttons[currentIndex] == "g" && Input.GetKeyDown(KeyCode.G) ||
			 	buttons[currentIndex] == "h" && Input.GetKeyDown(KeyCode.H) ||
			 	buttons[currentIndex] == "i" && Input.GetKeyDown(KeyCode.I) ||
			 	buttons[currentIndex] == "j" && Input.GetKeyDown(KeyCode.J) ||
			 	buttons[currentIndex] == "k" && Input.GetKeyDown(KeyCode.K) ||
			 	buttons[currentIndex] == "l" && Input.GetKeyDown(KeyCode.L) ||
			 	buttons[currentIndex] == "m" && Input.GetKeyDown(KeyCode.M) ||
			 	buttons[currentIndex] == "n" && Input.GetKeyDown(KeyCode.N) ||
			 	buttons[currentIndex] == "o" && Input.GetKeyDown(KeyCode.O) ||
			 	buttons[currentIndex] == "p" && Input.GetKeyDown(KeyCode.P) ||
			 	buttons[currentIndex] == "q" && Input.GetKeyDown(KeyCode.Q) ||
			 	buttons[currentIndex] == "r" && Input.GetKeyDown(KeyCode.R) ||
			 	buttons[currentIndex] == "s" && Input.GetKeyDown(KeyCode.S) ||
			 	buttons[currentIndex] == "t" && Input.GetKeyDown(KeyCode.T) ||
			 	buttons[currentIndex] == "u" && Input.GetKeyDown(KeyCode.U) ||
			 	buttons[currentIndex] == "v" && Input.GetKeyDown(KeyCode.V) ||
			 	buttons[currentIndex] == "w" && Input.GetKeyDown(KeyCode.W) ||
			 	buttons[currentIndex] == "x" && Input.GetKeyDown(KeyCode.X) ||
			 	buttons[currentIndex] == "y" && Input.GetKeyDown(KeyCode.Y) ||
			 	buttons[currentIndex] == "z" && Input.GetKeyDown(KeyCode.Z) ||

			 	buttons[currentIndex] != "a" && buttons[currentIndex] != "b" && buttons[currentIndex] != "c" &&
			 	buttons[currentIndex] != "d" && buttons[currentIndex] != "e" && buttons[currentIndex] != "f" &&
			 	buttons[currentIndex] != "g" && buttons[currentIndex] != "h" && buttons[currentIndex] != "i" &&
			 	buttons[currentIndex] != "j" && buttons[currentIndex] != "k" && buttons[currentIndex] != "l" &&
			 	buttons[currentIndex] != "m" && buttons[currentIndex] != "n" && buttons[currentIndex] != "o" &&
			 	buttons[currentIndex] != "p" && buttons[currentIndex] != "q" && buttons[currentIndex] != "r" &&
			 	buttons[currentIndex] != "s" && buttons[currentIndex] != "t" && buttons[currentIndex] != "u" &&
			 	buttons[currentIndex] != "v" && buttons[currentIndex] != "w" && buttons[currentIndex] != "x" &&
			 	buttons[currentIndex] != "y" && buttons[currentIndex] != "z" && Input.GetKeyDown(buttons[currentIndex]))
			{
				timeLastButtonPressed = Time.time;
				currentIndex++;
			}
			// Completion is checked in the same call as the final match, so the finishing frame
			// reports true and the next attempt starts from the first key.
			if (currentIndex >= buttons.Length)
			{
				currentIndex = 0;
				return true;
			}
			return false;
		}
		// Reached when buttons is empty, so an empty sequence never completes.
		return false;
	}
}
