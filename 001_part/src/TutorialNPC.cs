/*
 * Controls a tutorial guide whose behaviour each frame depends on the static
 * TutorialQuest.objective value. A sphere trigger assigns the player. Update then decides whether
 * a player is near and shows or hides the dialog. It either walks the Nodes waypoints through
 * NodeMovement, follows the player through Follow, or stands turning toward the player.
 * NodeMovement also moves the quest to objective 5 and starts the cutscene when the opening walk
 * ends. dist is shared: the single-player check and whichever movement method ran last write it,
 * and the movement checks read it.
 */
using UnityEngine;

public class TutorialNPC : MonoBehaviour {

	public float speed;

	private float dist;
	
	public bool playerInDist;
	public GameObject player;
	private float playerDist;
	public float playerDetectDistance;

	public SurvivorAnim anim;

	public GameObject dialog;

	public bool started;

	public GameObject zombie;

    public SphereCollider col;

    GameObject p1;
    GameObject p2;
    GameObject p3;
    GameObject p4;

    /// <summary>
    /// Distances to players 1 to 4 in multiplayer; 0 while that player is not yet found or is
    /// marked dead.
    /// </summary>
    float diff1;
    float diff2;
    float diff3;
    float diff4;

    Quaternion smoothRotate;

    public GameObject[] Nodes;
    int currentNode;
    GameObject target;

    // Use this for initialization
    void Start ()
    {
        smoothRotate = transform.rotation;
        currentNode = 0;
    }

	// Update is called once per frame
	void Update ()
    {
        // Detection distance is 100 during the cutscene before objective 27, else 15; only the
        // single-player check uses it.
        if (Cutscene.started == true && TutorialQuest.objective < 27)
            playerDetectDistance = 100;
        else
            playerDetectDistance = 15;

        // From objective 6 on, the trigger widens to 40 until a player is known, so a distant
        // player can still be picked up.
        if (TutorialQuest.objective > 5 && !player)
            col.radius = 40;
        else
            col.radius = 5;

        if (!player)
            transform.eulerAngles = new Vector3(0, 180, 0);
        else
        {        
            if (PlayerManager.playersactive == 1)
            {
                dist = Vector3.Distance(player.transform.position, transform.position);

                if (dist > playerDetectDistance)
                {
                    playerInDist = false;
                }
                else
                {
                    playerInDist = true;
                }
            }
            // Each slot is looked up by its path under /Players while it is missing and not marked
            // dead.
            if (PlayerManager.playersactive > 1)
            {
                if (!p1 && !MapChooser.player1Dead)
                {
                    diff1 = 0;
                    p1 = GameObject.Find("/Players/Player1");
                }
                else if (p1)
                    diff1 = Vector3.Distance(transform.position, p1.transform.position);
                else
                    diff1 = 0;

                if (!p2 && !MapChooser.player2Dead)
                {
                    diff2 = 0;
                    p2 = GameObject.Find("/Players/Player2");
                }
                else if (p2)
                    diff2 = Vector3.Distance(transform.position, p2.transform.position);
                else
                    diff2 = 0;

                if (!p3 && !MapChooser.player3Dead)
                {
                    diff3 = 0;
                    p3 = GameObject.Find("/Players/Player3");
                }
                else if (p3)
                    diff3 = Vector3.Distance(transform.position, p3.transform.position);
                else
                    diff3 = 0;

                if (!p4 && !MapChooser.player4Dead)
                {
                    diff4 = 0;
                    p4 = GameObject.Find("/Players/Player4");
                }
                else if (p4)
                    diff4 = Vector3.Distance(transform.position, p4.transform.position);
                else
                    diff4 = 0;
                // Multiplayer uses a fixed 5 unit range: the guide counts as out of range only
                // when every present player's distance exceeds 5; slots left at 0 are skipped.
                if ((diff1 == 0 || diff1 > 5) && (diff2 == 0 || diff2 > 5) && (diff3 == 0 || diff3 > 5) && (diff4 == 0 || diff4 > 5))
                {
                    playerInDist = false;
                }
                else
                {
                    playerInDist = true;
                }     
            }
        }

        if (playerInDist)
        {
            if (TutorialQuest.objective == 0)
                started = true;

            // The dialog shows when Players.p1L2 and Campfire.active are both false; at objective
            // 26, Players.p1L1 must also be false.
            if ((Players.p1L2 == false && Campfire.active == false && TutorialQuest.objective != 26) || (TutorialQuest.objective == 26 && Players.p1L1 == false && Players.p1L2 == false && Campfire.active == false))
            {
                if (dialog.activeSelf == false)
                    dialog.SetActive(true);
            }
            else
            {
                if (dialog.activeSelf == true)
                    dialog.SetActive(false);
            }

            // && binds tighter than ||, so every branch needs started. Waypoints are walked for
            // objectives below 5, for objective 23 up to node 9, and for objectives above 27,
            // except 32, up to node 15.
            if (started && TutorialQuest.objective < 5 || (started && TutorialQuest.objective == 23 && currentNode < 9) || (started && TutorialQuest.objective > 27 && currentNode < 15 && TutorialQuest.objective != 32))
            {
                NodeMovement();
                anim.animState = 1;
            }
            else
            {
                // A node walk that outlived its stage continues until within 4 units, but only
                // before objective 24; otherwise the guide idles and drops the target.
                if (target && target != player && dist > 4 && TutorialQuest.objective < 24)
                {
                    anim.animState = 1;
                    NodeMovement();
                }
                else
                {
                    anim.animState = 0;
                    target = null;
                }
                if (player)
                {
                    smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

                    Quaternion targetRot = Quaternion.LookRotation(player.transform.position - transform.position);
                    targetRot.eulerAngles = new Vector3(0f, targetRot.eulerAngles.y, 0f);

                    // A factor of 0.08 turns about 8 percent of the remaining angle each frame,
                    // easing toward the player.
                    transform.rotation = Quaternion.Slerp(smoothRotate, targetRot, 0.08f);
                }

                // Objectives 13 to 22 make the guide follow the player.
                if (TutorialQuest.objective > 12 && TutorialQuest.objective < 23)
                    Follow();
            }
            if ((Players.p1L2 == false && Campfire.active == false && TutorialQuest.objective != 26) || (TutorialQuest.objective == 26 && Players.p1L1 == false && Players.p1L2 == false && Campfire.active == false))
            {
                if (dialog.activeSelf == false || TutorialQuest.objective != 17)
                    dialog.SetActive(true);
            }
            else
            {
                if (dialog.activeSelf == true)
                    dialog.SetActive(false);
            } 
        }
        else
        {
            if (target)
            {
                smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

                // Out of range, the guide eases toward facing away from its last target, using the
                // target-to-self direction.
                Quaternion targetRot = Quaternion.LookRotation(transform.position - target.transform.position);
                targetRot.eulerAngles = new Vector3(0f, targetRot.eulerAngles.y, 0f);

                transform.rotation = Quaternion.Slerp(smoothRotate, targetRot, 0.08f);
            }
            anim.animState = 0;
            if (dialog.activeSelf == true)
                dialog.SetActive(false);
        }
	}

    void Follow()
    {
        if (player)
        {
            smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

            Quaternion targetRot = Quaternion.LookRotation(player.transform.position - transform.position);
            targetRot.eulerAngles = new Vector3(0f, targetRot.eulerAngles.y, 0f);

            transform.rotation = Quaternion.Slerp(smoothRotate, targetRot, 1);

            target = player;

            // dist is measured before the step, so the stop within 10 units uses the current
            // position.
            dist = Vector3.Distance(player.transform.position, transform.position);
            if (dist <= 10)
                anim.animState = 0;
            else
            {
                anim.animState = 1;
                transform.position += transform.forward * Time.deltaTime * speed;
                dist = Vector3.Distance(player.transform.position, transform.position);
            }
        }
    }

    void NodeMovement()
    {
        if (target)
        {
            // The turn uses the previous target before it is reassigned, so on the first call the
            // guide steps along its current facing.
            smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

            Quaternion targetRot = Quaternion.LookRotation(target.transform.position - transform.position);
            targetRot.eulerAngles = new Vector3(0f, targetRot.eulerAngles.y, 0f);

            transform.rotation = Quaternion.Slerp(smoothRotate, targetRot, 1);
        }

        target = Nodes[currentNode];

        transform.position += transform.forward * Time.deltaTime * speed;
        dist = Vector3.Distance(target.transform.position, transform.position);

        // Within 2 units of a node, the walk advances. Past node 7 it advances only at objective
        // 23, up to node 9, or above 27. For example, at node 7 during objective 3 the guide
        // stops, the quest jumps to objective 5 and the cutscene starts.
        if(dist <= 2)
        {
            if (currentNode < Nodes.Length - 1)
            {
                if (currentNode < 7 || (TutorialQuest.objective == 23 && currentNode < 9) || TutorialQuest.objective > 27)
                    currentNode++;
                else if (TutorialQuest.objective < 5)
                {
                    TutorialQuest.objective = 5;
                    Cutscene.started = true;
                }
            }
            else if (TutorialQuest.objective < 5)
            {
                TutorialQuest.objective = 5;
                Cutscene.started = true;
            }
        }
    }

    void healthDown()
    {
    }
    void OnTriggerEnter(Collider other)
    {
        // Any collider tagged Player becomes the player; a later one replaces it.
        if (other.gameObject.tag == "Player")
        {
            playerInDist = true;
            player = other.gameObject;
        }
    }
}
