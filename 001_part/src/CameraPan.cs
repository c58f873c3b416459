/*
 * Drives a follow camera for up to four players on every frame. It tracks the largest z and
 * largest y among the player objects it has found, pitches the camera down as the lead player
 * passes a line ahead of it, and eases the camera's height toward high players. Update works in a
 * fixed order: top-down map lookup, offsets, player lookup, pitch, SetHeight, toggle height,
 * HighwayGhost flag, vertical ease, rotation, toggle overrides and follow speed. It then calls
 * Zoom, which sets the SmoothFollow2D target, distance and height. Start must run first, so that
 * the follow component's starting distance and height are saved before Zoom overwrites them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraPan : MonoBehaviour
{
    /// <summary>
    /// Largest z among the existing player objects, set by SetHeight. Update compares it with the
    /// camera's z to choose the pitch.
    /// </summary>
    float player = 0;
    /// <summary>
    /// Largest y among those players, or the truck's y while Car.driver is above zero. It drives
    /// the vertical ease and the HighwayGhost flag.
    /// </summary>
    float height = 0;
    /// <summary>
    /// Cached player objects. A slot is looked up only while its MapChooser dead flag is false, and
    /// it stays null until a lookup succeeds.
    /// </summary>
    GameObject player1;
    GameObject player2;
    GameObject player3;
    GameObject player4;
    /// <summary>
    /// Looked up by the name "Truck". SetHeight keeps retrying the lookup until it is found.
    /// </summary>
    GameObject car;
    /// <summary>
    /// Goal rotation that the camera eases toward at the end of each Update. After Start, only
    /// rotations of the form (x, 0, 0) are assigned to it.
    /// </summary>
    Quaternion targetRotation;
    Vector3 targetPosition;

    /// <summary>
    /// Subtracted from the camera's z to get the line the lead player must pass before the camera
    /// pitches. Update overwrites it on every frame, so any inspector value is replaced.
    /// </summary>
    public float offset = 20f;
    /// <summary>
    /// Subtracted from height to give the camera's target y. It is also overwritten on every frame.
    /// </summary>
    public float yoffset = 0;
    public SmoothFollow2D follow;
    /// <summary>
    /// Its local y is written by several steps of Update and Zoom. Later writes in a frame override
    /// earlier ones.
    /// </summary>
    public Transform toggle;
    public Transform camtarget;
	public Transform zoomtarget;
	public float zoomDistance;
	public float zoomHeight;
	/// <summary>
	/// Follow distance and height saved in Start. Zoom restores them for the default framing, and
	/// their negated values become offset and yoffset outside the one-player case.
	/// </summary>
	float startdistance;
	float startheight;

	public static bool reset = false;
	/// <summary>
	/// While true, the pitch goes to zero and Zoom follows zoomtarget. It is cleared when every
	/// player is flagged dead and a cutscene has started.
	/// </summary>
	public static bool zoom;

    /// <summary>
    /// Last read z of each player. The value is kept after the object disappears, but SetHeight
    /// only combines slots whose object still exists.
    /// </summary>
    float p1 = 0;
    float p2 = 0;
    float p3 = 0;
    float p4 = 0;

    /// <summary>
    /// Last read y of each player, kept in the same way.
    /// </summary>
    float h1 = 0;
    float h2 = 0;
    float h3 = 0;
    float h4 = 0;

    /// <summary>
    /// When set, the follow speed stays at 0.25 whatever Car.driver is, unless Zoom's one-player
    /// branch sets 0.4 later in the same frame.
    /// </summary>
    public bool rogue;
    Transform starttarget;

	// Use this for initialization
	void Start ()
	{
        // The static flag can still hold a value set earlier. Clearing it here stops it from
        // forcing the 30-degree pitch.
        topdowntrigger = false;
		if (!starttarget)
		{
			starttarget = follow.target;
		}
		targetRotation = transform.rotation;
		// Saved before any Zoom call changes follow.distance and follow.height. These are the
		// defaults restored later.
		startdistance = follow.distance;
		startheight = follow.height;
        FindPlayer();
    }

    /// <summary>
    /// For each slot, a cached object has its z and y recorded; otherwise the object is looked up
    /// by path, but only if that player is not flagged dead. A newly found object has its position
    /// read on the next call, not on this one.
    /// </summary>
    void FindPlayer()
    {
        car = GameObject.Find("Truck");

        if (player1)
        {
            p1 = player1.transform.position.z;
            h1 = player1.transform.position.y;
        }
        else
        {
            if (MapChooser.player1Dead == false)
                player1 = GameObject.Find("/Players/Player1");
        }

        if (player2)
        {
            p2 = player2.transform.position.z;
            h2 = player2.transform.position.y;
        }
        else
        {
            if (MapChooser.player2Dead == false)
                player2 = GameObject.Find("/Players/Player2");
        }

        if (player3)
        {
            p3 = player3.transform.position.z;
            h3 = player3.transform.position.y;
        }
        else
        {
            if (MapChooser.player3Dead == false)
                player3 = GameObject.Find("/Players/Player3");
        }

        if (player4)
        {
            p4 = player4.transform.position.z;
            h4 = player4.transform.position.y;
        }
        else
        {
            if (MapChooser.player4Dead == false)
                player4 = GameObject.Find("/Players/Player4");
        }
    }

    /// <summary>
    /// Refreshes the positions of existing players, then sets player and height to the largest z
    /// and largest y over the players whose objects exist. There is one branch per non-empty
    /// combination of the four slots, 15 in all. Example: only players 1 and 3 exist, at z 5 and 12
    /// and y 4 and 1, giving player = 12 and height = 4. The two maxima can therefore come from
    /// different players. With no player objects no branch matches, and both values keep their
    /// previous result.
    /// </summary>
    void SetHeight()
    {
        if (player1)
        {
            p1 = player1.transform.position.z;
            h1 = player1.transform.position.y;
        }
        if (player2)
        {
            p2 = player2.transform.position.z;
            h2 = player2.transform.position.y;
        }
        if (player3)
        {
            p3 = player3.transform.position.z;
            h3 = player3.transform.position.y;
        }
        if (player4)
        {
            p4 = player4.transform.position.z;
            h4 = player4.transform.position.y;
        }

        if (player1 && player2 == false && player3 == false && player4 == false)
        {
            player = p1;
            height = h1;
        }
        if (player1 == false && player2 && player3 == false && player4 == false)
        {
            player = p2;
            height = h2;
        }
        if (player1 == false && player2 == false && player3 && player4 == false)
        {
            player = p3;
            height = h3;
        }
        if (player1 == false && player2 == false && player3 == false && player4)
        {
            player = p4;
            height = h4;
        }

        if (player1 && player2 && player3 == false && player4 == false)
        {
            player = Mathf.Max(p1, p2);
            height = Mathf.Max(h1, h2);
        }
        if (player1 && player2 == false && player3 && player4 == false)
        {
            player = Mathf.Max(p1, p3);
            height = Mathf.Max(h1, h3);
        }
        if (player1 && player2 == false && player3 == false && player4)
        {
            player = Mathf.Max(p1, p4);
            height = Mathf.Max(h1, h4);
        }

        if (player1 == false && player2 && player3 && player4 == false)
        {
            player = Mathf.Max(p2, p3);
            height = Mathf.Max(h2, h3);
        }
        if (player1 == false && player2 && player3 == false && player4)
        {
            player = Mathf.Max(p2, p4);
            height = Mathf.Max(h2, h4);
        }
        if (player1 == false && player2 == false && player3 && player4)
        {
            player = Mathf.Max(p3, p4);
            height = Mathf.Max(h3, h4);
        }

        if (player1 && player2 && player3 && player4 == false)
        {
            player = Mathf.Max(p1, p2, p3);
            height = Mathf.Max(h1, h2, h3);
        }
        if (player1 && player2 == false && player3 && player4)
        {
            player = Mathf.Max(p1, p4, p3);
            height = Mathf.Max(h1, h4, h3);
        }
        if (player1 && player2 && player3 == false && player4)
        {
            player = Mathf.Max(p1, p2, p4);
            height = Mathf.Max(h1, h2, h4);
        }
        if (player1 == false && player2 && player3 && player4)
        {
            player = Mathf.Max(p2, p3, p4);
            height = Mathf.Max(h2, h3, h4);
        }

        if (player1 && player2 && player3 && player4)
        {
            player = Mathf.Max(p1, p2, p3, p4);
            height = Mathf.Max(h1, h2, h3, h4);
        }

        // While someone drives, the truck's y replaces the players' height. On the call that first
        // finds the truck, this override waits until the next call.
        if (!car)
        {
            car = GameObject.Find("Truck");
        }
        else
        {
            if (Car.driver > 0)
            {
                height = car.transform.position.y;
            }
        }
    }

    /// <summary>
    /// Objects whose names are map numbers. In scene index 2 the array must hold at least 34
    /// entries, and when the loop below runs, each entry must hold an object whose name int.Parse
    /// accepts.
    /// </summary>
    public GameObject[] topdown;
    /// <summary>
    /// First living player object that Zoom finds. Once it is set, Zoom follows it in one-player
    /// mode.
    /// </summary>
    GameObject plyr;
    /// <summary>
    /// True when the current map matches one of the topdown names. It is left unchanged while
    /// topdowntrigger is set.
    /// </summary>
    bool istopdown;
    /// <summary>
    /// While true, forces the 30-degree pitch and skips the map lookup. It is cleared in Start.
    /// </summary>
    public static bool topdowntrigger;
	// Update is called once per frame
	void Update ()
	{
        // Fills the array in build index 2. Because only the first slot is checked, the lookups
        // repeat on every frame until an object named "86" is found.
        if (SceneManager.GetActiveScene().buildIndex == 2 && topdown[0] == null)
        {
            topdown[0] = GameObject.Find("86");
            topdown[1] = GameObject.Find("87");
            topdown[2] = GameObject.Find("88");
            topdown[3] = GameObject.Find("89");
            topdown[4] = GameObject.Find("91");
            topdown[5] = GameObject.Find("92");
            topdown[6] = GameObject.Find("93");
            topdown[7] = GameObject.Find("94");
            topdown[8] = GameObject.Find("95");
            topdown[9] = GameObject.Find("97");
            topdown[10] = GameObject.Find("98");
            topdown[11] = GameObject.Find("99");
            topdown[12] = GameObject.Find("101");
            topdown[13] = GameObject.Find("103");
            topdown[14] = GameObject.Find("104");
            topdown[15] = GameObject.Find("105");

            topdown[16] = GameObject.Find("109");
            topdown[17] = GameObject.Find("110");
            topdown[18] = GameObject.Find("111");
            topdown[19] = GameObject.Find("112");
            topdown[20] = GameObject.Find("115");
            topdown[21] = GameObject.Find("116");
            topdown[22] = GameObject.Find("117");
            topdown[23] = GameObject.Find("118");
            topdown[24] = GameObject.Find("121");
            topdown[25] = GameObject.Find("127");
            topdown[26] = GameObject.Find("128");
            topdown[27] = GameObject.Find("129");
            topdown[28] = GameObject.Find("130");
            topdown[29] = GameObject.Find("131");
            topdown[30] = GameObject.Find("133");

            topdown[31] = GameObject.Find("37");
            topdown[32] = GameObject.Find("38");

            topdown[33] = GameObject.Find("51");
        }

		// One player on a map other than 0 gets fixed offsets of 30 and 10. Otherwise the offsets
		// are the negated starting follow distance and height; for example, a start distance of
		// -30 gives an offset of 30.
		if (PlayerManager.playersactive == 1 && MapManager.targetMap != 0)
		{
			offset = 30f;
			yoffset = 10f;
		}
		else
		{
			offset = -startdistance;
			yoffset = -startheight;
		}

        // On map 0, once HerdSystem.time passes 10, searches again while any living player's
        // object is still missing.
        if (MapManager.currentMap == 0 && HerdSystem.time > 10)
        {
            if (player1 == false && MapChooser.player1Dead == false
            || player2 == false && MapChooser.player2Dead == false
            || player3 == false && MapChooser.player3Dead == false
            || player4 == false && MapChooser.player4Dead == false)
            {
                FindPlayer();
            }
        }
		
		if (zoom == true)
		{	
			// Zoom levels the camera. Nothing else in this branch runs, so SetHeight, the toggle
			// step and the vertical ease also pause.
			targetRotation.eulerAngles = new Vector3 (0, 0, 0);
		}
		else
		{  	
            // && binds tighter than ||, so this reads as (map below 10 and time below 15 and no
            // active build) or placing. That case uses a fixed 20-degree pitch.
            if (MapManager.currentMap < 10 && HerdSystem.time < 15 && BuildHealth.active == false || Place.placing)
            {
                targetRotation.eulerAngles = new Vector3(20, 0, 0);
            }
            else
            {
                // The pitch grows one degree per unit the lead player is past the camera's z minus
                // offset. Example: camera z 40 and offset 30 put the line at 10, so a player at z
                // 15 gives a 5-degree pitch and a player at 10 or less gives 0.
                if (player > transform.position.z - offset)
                {
                    targetRotation.eulerAngles = new Vector3(player - (transform.position.z - offset), 0, 0);
                }
                else
                {
                    targetRotation.eulerAngles = new Vector3(0, 0, 0);
                }
            }

            // The trigger overrides the pitch chosen above.
            if (topdowntrigger)
            {
                targetRotation.eulerAngles = new Vector3(30, 0, 0);
            }
            else
            {
                // The loop stops at the first match with istopdown true. Each entry that does not
                // match sets it false, so a full pass without a match leaves it false.
                for (int i = 0; i < topdown.Length; i++)
                {
                    if (MapManager.currentMap == int.Parse(topdown[i].transform.name))
                    {
                        targetRotation.eulerAngles = new Vector3(30, 0, 0);
                        istopdown = true;
                        break;
                    }
                    else
                    {
                        istopdown = false;
                    }
                }
            }

            // Runs after the pitch is chosen, so the pitch above uses the player value from the
            // previous frame.
            SetHeight();

			// The toggle is only rewritten while its local y differs from the target pitch angle.
			if (toggle.localPosition.y != targetRotation.eulerAngles.x)
			{
                // Example: with the line at 10 and the player at 12, 12 + 12 - 10 = 14, which is
                // under 15. After time 15, outside zoom and with blur on, that puts the toggle at
                // 12; otherwise it goes to 0.1.
                if (player + 12 - (transform.position.z - offset) < 15 && HerdSystem.time > 15 && !zoom && SaveOptions.blur == true)
                {
                    toggle.localPosition = new Vector3(toggle.localPosition.x, 12, toggle.localPosition.z);
                }
                else
                {
                    toggle.localPosition = new Vector3(toggle.localPosition.x, 0.1f, toggle.localPosition.z);
                }              
			}

            // HighwayGhost.under ends up true only when height is 2 or less and the camera's x is
            // beyond 30. Each write happens only when the value changes.
            if (height > 2)
            {
                if (HighwayGhost.under == true)
                    HighwayGhost.under = false;
            }
            else
            {
                if (transform.position.x > 30)
                {
                    if (HighwayGhost.under == false)
                        HighwayGhost.under = true;
                }
                else
                {
                    if (HighwayGhost.under == true)
                        HighwayGhost.under = false;
                }
            }

            // Above 6, the camera's y eases toward height - yoffset while x and z stay put. Above
            // 13 both blocks run, so it eases twice per frame. Example: yoffset 10 and height 20
            // give a target y of 10.
            if (height > 6)
            {
                targetPosition = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, height - yoffset, transform.position.z), Time.deltaTime * 1.5f);
                transform.position = new Vector3 (transform.position.x, targetPosition.y, transform.position.z);
            }
            if (height > 13)
            {
                targetPosition = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, height - yoffset, transform.position.z), Time.deltaTime * 1.5f);
                transform.position = new Vector3 (transform.position.x, targetPosition.y, transform.position.z);
            }
        }
        // Runs in every case, including zoom, easing toward the pitch chosen this frame at a rate
        // of Time.deltaTime.
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 1f);

        // Reads as (map below 10 and time below 15) or placing. These late toggle writes override
        // the ones above.
        if (MapManager.currentMap < 10 && HerdSystem.time < 15 || Place.placing)
        {
            toggle.localPosition = new Vector3(toggle.localPosition.x, 0.1f, toggle.localPosition.z);
        }

        // With every player flagged dead, the toggle goes to 12 when blur is on, and a started
        // cutscene ends zoom.
        if (MapChooser.player1Dead && MapChooser.player2Dead && MapChooser.player3Dead && MapChooser.player4Dead)
        {		
            if (SaveOptions.blur == true)
            {
                toggle.localPosition = new Vector3(toggle.localPosition.x, 12, toggle.localPosition.z);
            }
            else
            {
                toggle.localPosition = new Vector3(toggle.localPosition.x, 0.1f, toggle.localPosition.z);
            }

            if (Cutscene.started == true)
            {
                zoom = false;
            }
        }

        // Blur off always leaves the toggle at 0.1, because Zoom below raises it only when blur is
        // on.
        if (SaveOptions.blur == false)
        {
            toggle.localPosition = new Vector3(toggle.localPosition.x, 0.1f, toggle.localPosition.z);
        }

        // Speed is 0.25 for rogue or while someone drives, and 1.25 otherwise. Zoom can still
        // replace it in the same frame.
        if (rogue == true)
            follow.speed = 0.25f;
        else
        {
            if (Car.driver <= 0)
            {
                follow.speed = 1.25f;
            }
            else
            {
                follow.speed = 0.25f;
            }
        }

		// Runs last, so its speed and toggle values override the ones set above.
		Zoom ();
	}

	void Zoom ()
	{
		if (zoom == true)
		{
            // During an active build, zoom keeps the current target, distance and height; only the
            // toggle changes.
            if (BuildHealth.active == false)
            {
                follow.target = zoomtarget;
                follow.distance = zoomDistance;
                follow.height = zoomHeight;
            }
            if (SaveOptions.blur == true)
            {
                toggle.localPosition = new Vector3(toggle.localPosition.x, 5, toggle.localPosition.z);
            }
        }
        else
        {
            if (PlayerManager.playersactive == 1 && BuildHealth.active == false)
            {
                // Each living slot, in order 1 to 4, runs the same step: follow plyr if it is set,
                // otherwise look up that player's object and fall back to camtarget with the
                // starting distance and height. Because plyr is shared, the first successful
                // lookup decides which player is followed, and later slots just reassign the same
                // target.
                if (MapChooser.player1Dead == false || MapChooser.player2Dead == false || MapChooser.player3Dead == false || MapChooser.player4Dead == false)
                {
                    if (MapChooser.player1Dead == false)
                    {
                        if (plyr)
                        {
                            follow.target = plyr.transform;
                        }
                        else
                        {
                            plyr = GameObject.Find("Players/Player1");
                            if (follow.target != camtarget)
                            {
                                follow.target = camtarget;
                            }
                            follow.distance = startdistance;
                            follow.height = startheight;
                        }
                    }
                    if (MapChooser.player2Dead == false)
                    {
                        if (plyr)
                        {
                            follow.target = plyr.transform;
                        }
                        else
                        {
                            plyr = GameObject.Find("Players/Player2");
                            follow.target = camtarget;
                            follow.distance = startdistance;
                            follow.height = startheight;
                        }
                    }
                    if (MapChooser.player3Dead == false)
                    {
                        if (plyr)
                        {
                            follow.target = plyr.transform;
                        }
                        else
                        {
                            plyr = GameObject.Find("Players/Player3");
                            follow.target = camtarget;
                            follow.distance = startdistance;
                            follow.height = startheight;
                        }
                    }
                    if (MapChooser.player4Dead == false)
                    {
                        if (plyr)
                        {
                            follow.target = plyr.transform;
                        }
                        else
                        {
                            plyr = GameObject.Find("Players/Player4");
                            follow.target = camtarget;
                            follow.distance = startdistance;
                            follow.height = startheight;
                        }
                    }

                    if (SaveOptions.blur == true)
                    {
                        toggle.localPosition = new Vector3(toggle.localPosition.x, 8, toggle.localPosition.z);
                    }
                    else
                    {
                        toggle.localPosition = new Vector3(toggle.localPosition.x, 0.1f, toggle.localPosition.z);
                    }

                    // The first matching case wins. Early game on maps up to 9, placing, or height
                    // above 13 gives -30/-10; a driver gives -32/-2; any L2 flag gives -40/-4; a
                    // pitch above 20 degrees gives -30/-15; anything else gives -34/-3.
                    if (HerdSystem.time < 15 && MapManager.currentMap <= 9 || Place.placing || height > 13)
                    {
                        follow.distance = -30;
                        follow.height = -10;
                    }
                    else
                    {
                        if (Place.placing)
                        {
                            follow.distance = -30;
                            follow.height = -10;
                        }
                        else
                        {
                            if (Car.driver > 0)
                            {
                                follow.distance = -32;
                                follow.height = -2;
                            }
                            else
                            {
                                if (Players.p1L2 || Players.p2L2 || Players.p3L2 || Players.p4L2)
                                {
                                    follow.distance = -40;
                                    follow.height = -4;
                                }
                                else
                                {
                                    if (transform.eulerAngles.x > 20)
                                    {
                                        follow.distance = -30;
                                        follow.height = -15;
                                    }
                                    else
                                    {
                                        follow.distance = -34;
                                        follow.height = -3;
                                    }
                                }
                            }
                        }
                    }
                    // Overrides the speed chosen in Update while following a single player.
                    follow.speed = 0.4f;
                }
                else
                {
                    // Every player is flagged dead, so the camera returns to camtarget with the
                    // starting framing.
                    follow.target = camtarget;
                    follow.distance = startdistance;
                    follow.height = startheight;
                }
            }
            else
            {
                // Several players are active, or a build is active: the camera follows the shared
                // camtarget.
                follow.target = camtarget;
                if (istopdown && PlayerManager.playersactive == 1 && BuildHealth.active == false)
                {
                    follow.distance = -30;
                    follow.height = -10;
                }
                else
                {
                    follow.distance = startdistance;
                    follow.height = startheight;
                }
            }
        }
	}
}
