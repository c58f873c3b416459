/*
 * Drives a scripted tutorial companion through numbered steps kept in the static objective. Each
 * frame, Update first rolls the step back when the player walks off or no player is active.
 * Objectives then names the prompt huds after the controller, shows the step's line in the chosen
 * language and checks that step's exit condition. Steps advance either on static flags and
 * counters set by other classes, or through the Talking and Show coroutines, which add one to
 * objective after a delay while talk blocks a second timer. Steps 38 and 39 replace the NPC with a
 * body or a saved prefab.
 */
using UnityEngine;
using System.Collections;

public class TutorialQuest : MonoBehaviour
{
    //what is next objective
    public static int objective;
    /// <summary>
    /// Speech bubble whose text Objectives rewrites every frame from the current step.
    /// </summary>
    public TextMesh text;
    /// <summary>
    /// Set outside this class. Steps 16 to 19 advance on it, and steps 18 and 19 clear it once they
    /// have used it.
    /// </summary>
    public static bool fence;
    /// <summary>
    /// Stays false until step 19 has absorbed one fence event. After that, the next fence event
    /// moves 19 on to 20. Nothing here clears it again.
    /// </summary>
    public static bool fenceslearned;
    /// <summary>
    /// Set outside this class. Step 20 turns each frame it is seen into one count of spikes and
    /// clears it, so several events in one frame count as one.
    /// </summary>
    public static bool spike;
    /// <summary>
    /// Per-instance count of spike events gathered at step 20. The fourth one moves the step to 21.
    /// </summary>
    int spikes;
    public static bool trap;
    /// <summary>
    /// Counter kept outside this class. Step 22 waits for it to exceed 5, which takes six upgrades.
    /// </summary>
    public static int upgraded;
    /// <summary>
    /// Step 33 or 34 jumps to 35 when this is set.
    /// </summary>
    public static bool trash;
    /// <summary>
    /// Step 35 waits for this to move to 36.
    /// </summary>
    public static bool gas;
    /// <summary>
    /// Set by OnCollisionEnter on contact with a Zombie-tagged object. Step 36 turns it into step
    /// 37.
    /// </summary>
    public static bool touched;
    public static bool killed;
    /// <summary>
    /// When set during step 36, the step jumps to the saved ending at 39.
    /// </summary>
    public static bool feralkilled;
    /// <summary>
    /// Sibling TutorialNPC, read for playerInDist and started.
    /// </summary>
    TutorialNPC npc;
    /// <summary>
    /// Mirrors npc.started once steps 0 to 3 see it.
    /// </summary>
    public static bool started;
    /// <summary>
    /// Raised by steps 38 and 39 only when talking is false, and by Finish.
    /// </summary>
    public static bool finished;
    /// <summary>
    /// Spawned in place of the NPC at step 39.
    /// </summary>
    public GameObject saved;
    /// <summary>
    /// Spawned together with blood in place of the NPC at step 38.
    /// </summary>
    public GameObject body;
    public GameObject blood;
    /// <summary>
    /// Enabled every frame of step 36.
    /// </summary>
    public GameObject feral;
    /// <summary>
    /// Enabled every frame of step 26.
    /// </summary>
    public GameObject bulletBox;
    /// <summary>
    /// These prompt objects are renamed PC, PS4 or XBOX every frame from player 1's control scheme.
    /// </summary>
    public GameObject buttonoverlay;
    public GameObject buildhud;
    public GameObject attackhud;
    public GameObject shoothud;
    public GameObject placehud;
    /// <summary>
    /// True while a Talking or Show timer is pending, or while a step keeps it set. The coroutines
    /// clear it when they advance objective, and it blocks a step from starting a second timer.
    /// </summary>
    bool talk;
    /// <summary>
    /// Gates the button overlay in several steps. Steps 16 and 33 also start their Talking timer
    /// only while it is false.
    /// </summary>
    public static bool talking;
    /// <summary>
    /// Raised when player 1 first loads a bullet at step 26. It lets the overlay show during the
    /// shooting phase.
    /// </summary>
    public static bool shoot;
    /// <summary>
    /// Set outside this class. Steps 5 to 8 jump to 9 when it is true.
    /// </summary>
    public static bool joined;
    /// <summary>
    /// Cached player objects for the gather check at step 27. Each is looked up by path once while
    /// that player is not dead.
    /// </summary>
    GameObject p1;
    GameObject p2;
    GameObject p3;
    GameObject p4;
    /// <summary>
    /// Camera controller used for the zombie pan in Show and reset by Update at step 12. It stays
    /// null if no object named Cameras exists.
    /// </summary>
    CameraPan campan;
    /// <summary>
    /// Zombies for the first fight. Step 11 enables them, and steps 11 and 12 test entries 0 to 5
    /// for null, so the array needs at least six entries. Destroyed objects compare equal to null
    /// under Unity's overloaded ==.
    /// </summary>
    public GameObject[] zombie;
    bool bullets;
    bool show;
    /// <summary>
    /// Set when every player is gone after step 11. It stops step 10 from raising talking and step
    /// 11 from replaying the Show pan.
    /// </summary>
    bool died;
    /// <summary>
    /// Splits step 26 into a loading phase and a shooting phase.
    /// </summary>
    bool loaded;
    /// <summary>
    /// Counter kept outside this class. Step 26 needs it above 3 to finish the shooting lesson.
    /// </summary>
    public static int smash;
    /// <summary>
    /// Root of the step-10 menu. Each choice has a plain and a highlighted object, and exactly one
    /// of each pair is shown.
    /// </summary>
    public GameObject skip;
    public GameObject yes;
    public GameObject no;
    public GameObject yesActive;
    public GameObject noActive;
    /// <summary>
    /// Menu cursor for step 10: 0 highlights yes, 1 highlights no.
    /// </summary>
    int skipSelect;
    /// <summary>
    /// toneA sounds on a cursor move and toneB on a confirm. Each is spawned at the NPC.
    /// </summary>
    public GameObject toneA;
    public GameObject toneB;
    /// <summary>
    /// Per-player distances from the NPC at step 27. A player looked up this frame gets 15 and a
    /// dead, uncached one gets 0, so only live, measured players can release or hold the step.
    /// </summary>
    float diff1;
    float diff2;
    float diff3;
    float diff4;


    /// <summary>
    /// Caches the CameraPan on the object named Cameras, if one exists, and the TutorialNPC on this
    /// object. Update and Show dereference campan later.
    /// </summary>
    void Start()
    {
        GameObject c = GameObject.Find("Cameras");
        if (c)
        {
            campan = c.GetComponent<CameraPan>();
        }
        npc = GetComponent<TutorialNPC>();
    }

    /// <summary>
    /// The rollback checks run before Objectives, so the step drawn this frame already reflects a
    /// player who walked off or was lost.
    /// </summary>
    void Update()
    {
        // When the player leaves the NPC's range, any pending speech timer or camera pan is
        // cancelled and talk cleared, so the current step restarts its timer once the player is
        // back in range. Step 12 drops back to 11 so the zombie pan plays again.
        if (!npc.playerInDist)
        {
            if (objective == 12)
            {
                // The camera is handed back by clearing its target and turning zoom off, but only
                // when zoom is on.
                if (CameraPan.zoom)
                {
                    campan.zoomtarget = null;
                    CameraPan.zoom = false;
                }
                objective = 11;
            }
            talk = false;
            talking = false;
            StopCoroutine("Talking");
            StopCoroutine("Show");
        }
        // With no active player after step 9: steps 10 and 11 go back to the join prompt at 5,
        // steps 12 to 28 keep their number but set died, and anything above 28 ends at 38.
        if (objective > 9 && PlayerManager.playersactive == 0)
        {
            if (objective > 11)
            {
                died = true;
            }
            talk = false;
            talking = false;
            StopCoroutine("Talking");
            StopCoroutine("Show");
            if (objective < 12)
            {
                objective = 5;
            }
            if (objective > 28)
            {
                objective = 38;
            }
        }
        Objectives();
    }

    /// <summary>
    /// Per-frame step machine. The step blocks are separate ifs rather than else-ifs, so when a
    /// block moves objective forward, the block for the new value runs later in the same call. For
    /// example, joining at step 5 sets 9, and the step-9 block runs at once.
    /// </summary>
    void Objectives()
    {
        //hud
        if (Players.p1Control == 0)
        {
            // Player 1's control scheme picks the names: 0 gives PC, 1 gives PS4 and 2 gives XBOX.
            // Any other value leaves the last names in place.
            buttonoverlay.transform.name = "PC";
            buildhud.transform.name = "PC";
            attackhud.transform.name = "PC";
            shoothud.transform.name = "PC";
            placehud.transform.name = "PC";
            skip.transform.name = "PC";
        }
        if (Players.p1Control == 1)
        {
            buttonoverlay.transform.name = "PS4";
            buildhud.transform.name = "PS4";
            attackhud.transform.name = "PS4";
            shoothud.transform.name = "PS4";
            placehud.transform.name = "PS4";
            skip.transform.name = "PS4";
        }
        if (Players.p1Control == 2)
        {
            buttonoverlay.transform.name = "XBOX";
            buildhud.transform.name = "XBOX";
            attackhud.transform.name = "XBOX";
            shoothud.transform.name = "XBOX";
            placehud.transform.name = "XBOX";
            skip.transform.name = "XBOX";
        }
        // Before step 28 the shoot prompt follows whether player 1 has a loaded bullet, and when
        // it first appears it replaces the build and attack prompts. From step 28 on, all three
        // are hidden every frame.
        if (objective < 28)
        {

            if (PlayerResources.player1loadedbullet > 0)
            {
                if (!shoothud.activeSelf)
                {
                    shoothud.SetActive(true);
                    buildhud.SetActive(false);
                    attackhud.SetActive(false);
                }
            }
            else
            {
                shoothud.SetActive(false);
            }
        }
        else
        {
            shoothud.SetActive(false);
            buildhud.SetActive(false);
            attackhud.SetActive(false);
        }
        // While HerdSystem.time is negative only the shout is shown. No step is checked or
        // advanced, so progress pauses.
        if (HerdSystem.time < 0)
        {
            // Language values 0 and 1 share the English lines and 2 selects the Spanish ones. Any
            // other value keeps whatever text was set before.
            if (Game.language <= 1)
            {
                text.text = "DIE YOU\nBASTARDS!";
            }
            if (Game.language == 2)
            {
                text.text = "!YA MUERAN!";
            }
        }
        else
        {
            if (objective == 0)
            {
                if (Game.language <= 1)
                {
                    text.text = "Quick, Follow Me!";
                }
                if (Game.language == 2)
                {
                    text.text = "!Rapido, Persigueme!";
                }
                // npc.started begins the dialogue. The first Talking timer moves step 0 to 1 after
                // five seconds, unless Cutscene.started sets 1 first, in which case the
                // still-pending timer then moves 1 to 2.
                if (npc.started)
                {
                    started = true;
                    if (Cutscene.started)
                    {
                        objective = 1;
                    }
                    if (!talk)
                    {
                        StartCoroutine("Talking");
                        talk = true;
                    }
                }
            } //"Quick, Follow Me!"
            // Steps 1 to 3 are timed lines: each starts one Talking timer, which adds one after
            // five seconds. A true Cutscene.started while npc.started holds puts the step back to
            // 1.
            if (objective == 1)
            {
                if (Game.language <= 1)
                {
                    text.text = "Glad To see\nSomebody Made it";
                }
                if (Game.language == 2)
                {
                    text.text = "Me Alegra verte";
                }
                if (npc.started)
                {
                    started = true;
                    if (Cutscene.started)
                    {
                        objective = 1;
                    }
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 2)
            {
                if (Game.language <= 1)
                {
                    text.text = "Ive been living off\nthe land before all\nthis happened";
                }
                if (Game.language == 2)
                {
                    text.text = "e Estado Viviendo de la\ntierra antes que\ntodo esto paso";
                }
                if (npc.started)
                {
                    started = true;
                    if (Cutscene.started)
                    {
                        objective = 1;
                    }
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 3)
            {
                if (Game.language <= 1)
                {
                    text.text = "My Camp is\n up ahead";
                }
                if (Game.language == 2)
                {
                    text.text = "Mi Campamento esta\nmas arriba";
                }
                if (npc.started)
                {
                    started = true;
                    if (Cutscene.started)
                    {
                        objective = 1;
                    }
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            // Step 4 starts no timer and has no exit check here, so it stays until objective is
            // changed outside this block.
            if (objective == 4)
            {
                if (Game.language <= 1)
                {
                    if (SaveOptions.blood)
                    {
                        text.text = "Dammit, they got\nthrough again";
                    }
                    else
                    {
                        text.text = "@!#%$, they got\nthrough again";
                    }
                }
                if (Game.language == 2)
                {
                    text.text = "Me rompieron\nla pared";
                }
            }
            // Steps 5 to 8 cycle join prompts on timers until joined jumps to 9, and step 8 has no
            // timer and simply waits. A timer still pending at the jump keeps talk true, so step 9
            // starts none of its own and that pending timer moves 9 to 10.
            if (objective == 5)
            {
                if (Game.language <= 1)
                {
                    text.text = "Join Me when\nyou're ready";
                }
                if (Game.language == 2)
                {
                    text.text = "Ayuda me\ncuando puedas";
                }
                if (joined)
                {
                    objective = 9;
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 6)
            {
                if (Game.language <= 1)
                {
                    text.text = "Press something\nwill ya";
                }
                if (Game.language == 2)
                {
                    text.text = "Dale a\nqualquiera";
                }
                if (joined)
                {
                    objective = 9;
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 7)
            {
                if (Game.language <= 1)
                {
                    text.text = "I'll Be out here\nwhen you're ready";
                }
                if (Game.language == 2)
                {
                    text.text = "Estare aqui\ncuando puedas";
                }
                if (joined)
                {
                    objective = 9;
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 8)
            {
                if (Game.language <= 1)
                {
                    text.text = "Press any button";
                }
                if (Game.language == 2)
                {
                    text.text = "Dale a un botton";
                }
                if (joined)
                {
                    objective = 9;
                }
            }
            if (objective == 9)
            {
                if (Game.language <= 1)
                {
                    text.text = "Welcome to\nmy camp";
                }
                if (Game.language == 2)
                {
                    text.text = "Bienvenidos a\nmi campamento";
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            // Step 10 asks whether to play the tutorial, using a two-choice menu driven by player
            // 1's left stick and X button. talking is raised here unless players were lost
            // earlier, which lets the overlay appear at step 12.
            if (objective == 10)
            {
                if (!died)
                {
                    talking = true;
                }
                if (Game.language <= 1)
                {
                    text.text = "I could sure\nuse some help";
                }
                if (Game.language == 2)
                {
                    text.text = "Puedo usar su ayuda";
                }
                if (!skip.activeSelf)
                {
                    skip.SetActive(true);
                }
                // Selection 0 shows yesActive and the plain no. Pushing the stick right moves to 1
                // with a tone, but this frame still draws selection 0's state, so the highlight
                // catches up next frame.
                if (skipSelect == 0)
                {
                    if (Players.p1LeftStickX > 0)
                    {
                        skipSelect = 1;
                        Instantiate(toneA, transform.position, transform.rotation);
                    }
                    if (!yesActive.activeSelf)
                    {
                        yesActive.SetActive(true);
                    }
                    if (yes.activeSelf)
                    {
                        yes.SetActive(false);
                    }
                    if (!no.activeSelf)
                    {
                        no.SetActive(true);
                    }
                    if (noActive.activeSelf)
                    {
                        noActive.SetActive(false);
                    }
                    // X on yes hides the whole menu and starts the fight at step 11, whose block
                    // runs later in this same call.
                    if (Players.p1X)
                    {
                        Instantiate(toneB, transform.position, transform.rotation);
                        objective = 11;
                        if (skip.activeSelf)
                        {
                            skip.SetActive(false);
                        }
                        if (yes.activeSelf)
                        {
                            yes.SetActive(false);
                        }
                        if (no.activeSelf)
                        {
                            no.SetActive(false);
                        }
                        if (yesActive.activeSelf)
                        {
                            yesActive.SetActive(false);
                        }
                        if (noActive.activeSelf)
                        {
                            noActive.SetActive(false);
                        }
                        // Clearing p1X consumes the press so it is not read again as a new one.
                        Players.p1X = false;
                    }
                }
                else
                {
                    // Selection 1 shows noActive and the plain yes. Pushing the stick left goes
                    // back to 0 with a tone.
                    if (Players.p1LeftStickX < 0)
                    {
                        skipSelect = 0;
                        Instantiate(toneA, transform.position, transform.rotation);
                    }
                    if (yesActive.activeSelf)
                    {
                        yesActive.SetActive(false);
                    }
                    if (!yes.activeSelf)
                    {
                        yes.SetActive(true);
                    }
                    if (no.activeSelf)
                    {
                        no.SetActive(false);
                    }
                    if (!noActive.activeSelf)
                    {
                        noActive.SetActive(true);
                    }
                    // X on no skips the rest of the tutorial. talking is cleared first, so the
                    // step-38 block, running later in this call, marks finished and replaces the
                    // NPC with a body.
                    if (Players.p1X)
                    {
                        Instantiate(toneB, transform.position, transform.rotation);
                        if (skip.activeSelf)
                        {
                            skip.SetActive(false);
                        }
                        if (yes.activeSelf)
                        {
                            yes.SetActive(false);
                        }
                        if (no.activeSelf)
                        {
                            no.SetActive(false);
                        }
                        if (yesActive.activeSelf)
                        {
                            yesActive.SetActive(false);
                        }
                        if (noActive.activeSelf)
                        {
                            noActive.SetActive(false);
                        }
                        talking = false;
                        objective = 38;
                        Players.p1X = false;
                    }
                }
            }
            // Step 11 enables every zombie still in the array and waits for entries 0 to 5 to be
            // destroyed. Once per visit it starts Show, which pans the camera and moves on to 12.
            if (objective == 11)
            {
                for (int a = 0; a < zombie.Length; a++)
                {
                    // Destroyed entries compare equal to null and are skipped.
                    if (zombie[a] && !zombie[a].activeSelf)
                    {
                        zombie[a].SetActive(true);
                    }
                }
                if (Game.language <= 1)
                {
                    if (SaveOptions.blood)
                    {
                        text.text = "The dead ones that\nbroke my walls are\nstill around here";
                    }
                    else
                    {
                        text.text = "The monsters that\nbroke my walls are\nstill around here";
                    }
                }
                if (Game.language == 2)
                {
                    text.text = "Los muertos que\nrompieron mis paredes\naun estan aqui";
                }
                // If all six die before Show finishes, this jumps straight to 13, and the
                // still-pending Show later adds one more, making 14. The attack prompt is set back
                // to a fixed local position as it is hidden.
                if (zombie[0] == null && zombie[1] == null && zombie[2] == null && zombie[3] == null && zombie[4] == null && zombie[5] == null)
                {
                    if (attackhud.activeSelf)
                    {
                        attackhud.SetActive(false);
                        attackhud.transform.localPosition = new Vector3(0, -0.1f, 0.31f);
                    }
                    objective = 13;
                }
                // died blocks the pan once players have been lost past step 11.
                if (!talk && ! died)
                {
                    StartCoroutine("Show");
                    talk = true;
                }
            }
            // Step 12, reached through Show, keeps the attack prompt up, plus the button overlay
            // while talking is true, until entries 0 to 5 are destroyed.
            if (objective == 12)
            {
                if (!buttonoverlay.activeSelf && talking)
                {
                    buttonoverlay.SetActive(true);
                }
                if (!attackhud.activeSelf)
                {
                    attackhud.SetActive(true);
                }
                if (Game.language <= 1)
                {
                    if (SaveOptions.blood)
                    {
                        text.text = "KILL THE BASTARDS!";
                    }
                    else
                    {
                        text.text = "GO HIT THEM!";
                    }
                }
                if (Game.language == 2)
                {
                    text.text = "!MATA LOS DESGRACIADOS!";
                }
                if (zombie[0] == null && zombie[1] == null && zombie[2] == null && zombie[3] == null && zombie[4] == null && zombie[5] == null)
                {
                    if (attackhud.activeSelf)
                    {
                        attackhud.SetActive(false);
                        attackhud.transform.localPosition = new Vector3(0, -0.1f, 0.31f);
                    }

                    objective = 13;
                }
            }
            // Step 13 clears talking. If the four players already carry more than 49 wood, it
            // skips 14. Otherwise its timer moves to 14. Home.resource is not counted here, though
            // step 14 counts it.
            if (objective == 13)
            {
                talking = false;
                if (Game.language <= 1)
                {
                    text.text = "Lets Collect some wood\nto repair the walls";
                }
                if (Game.language == 2)
                {
                    text.text = "Vamos Collectar madera\npara reparar la pared";
                }
                if (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource > 49)
                {
                    objective = 15;
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 14)
            {
                if (!attackhud.activeSelf)
                {
                    attackhud.SetActive(true);
                }
                if (Game.language <= 1)
                {
                    // The remaining wood is 50 minus the total carried by all four players plus
                    // the stock at home. For example, 30 carried and 17 stored gives "Collect 3
                    // pieces", and exactly 1 left picks the singular wording. The step ends once
                    // that total passes 49.
                    if (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource) == 1)
                    {
                        text.text = "Collect " + (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " piece\nof wood\nfrom the trees";
                    }
                    else
                    {
                        text.text = "Collect " + (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " pieces\nof wood\nfrom the trees";
                    }
                }
                if (Game.language == 2)
                {
                    if (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource) == 1)
                    {
                        text.text = "Collecta " + (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " pedazo\nde madera\nde los arboles";
                    }
                    else
                    {
                        text.text = "Collecta " + (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " pedazos\nde madera\nde los arboles";
                    }
                }
                if (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource > 49)
                {
                    objective = 15;
                }
            }
            // Step 15 waits for the home stock alone to pass 49, then raises talking so step 16
            // can show the overlay.
            if (objective == 15)
            {
                if (attackhud.activeSelf)
                {
                    attackhud.SetActive(false);
                    attackhud.transform.localPosition = new Vector3(0, -0.1f, 0.31f);
                }
                if (Game.language <= 1)
                {
                    text.text = "Ok Now Store the\nwood at the house\nfor safekeeping";
                }
                if (Game.language == 2)
                {
                    text.text = "Ahora Entra la\nmadera a la casa\npor si acaso";
                }
                if (Home.resource > 49)
                {
                    objective = 16;
                    talking = true;
                }
            }
            if (objective == 16)
            {
                // Any player holding L2 hides the build prompt, and releasing it shows the prompt
                // again. Steps 17, 19 and 20 repeat this rule.
                if (Players.p1L2 || Players.p2L2 || Players.p3L2 || Players.p4L2)
                {
                    buildhud.SetActive(false);
                }
                else
                {
                    if (!buildhud.activeSelf)
                    {
                        buildhud.SetActive(true);
                    }
                    if (!buttonoverlay.activeSelf && talking)
                    {
                        buttonoverlay.SetActive(true);
                    }
                }
                if (Game.language <= 1)
                {
                    text.text = "Build a wall\nto repair the fence";
                }
                if (Game.language == 2)
                {
                    text.text = "Construye una pared";
                }
                if (fence)
                {
                    objective = 19;
                }
                // talking was raised on entry from 15, so the timer to 17 only starts after
                // talking is cleared elsewhere. A fence event skips straight to 19.
                if (!talk && !talking)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 17)
            {
                if (Players.p1L2 || Players.p2L2 || Players.p3L2 || Players.p4L2)
                {
                    buildhud.SetActive(false);
                }
                else
                {
                    if (!buildhud.activeSelf)
                    {
                        buildhud.SetActive(true);
                    }
                }
                if (Game.language <= 1)
                {
                    text.text = "Hold the Build button\nand navigate to wall";
                }
                if (Game.language == 2)
                {
                    text.text = "Agara el Boton de\nconstruir y navega\na la pared;";
                }
                // Step 17 moves to 18 while Place.placing is true, and otherwise hides the place
                // prompt and resets its position. Step 18 returns here when placing stops without
                // a fence.
                if (Place.placing)
                {
                    objective = 18;
                }
                else
                {                    
                    if (placehud.activeSelf)
                    {
                        placehud.SetActive(false);
                        placehud.transform.localPosition = new Vector3(0, -0.017f, 0.31f);
                    }
                }

                if (fence)
                {
                    objective = 19;
                }
            }
            if (objective == 18)
            {
                if (!placehud.activeSelf)
                {
                    placehud.SetActive(true);
                }
                if (buildhud.activeSelf)
                {
                    buildhud.SetActive(false);
                    buildhud.transform.localPosition = new Vector3(0, -0.017f, 0.31f);
                }
                if (Game.language <= 1)
                {
                    text.text = "Place at the opening";
                }
                if (Game.language == 2)
                {
                    text.text = "Ponlo en la\nentrada abierta";
                }
                // Stopping Talking and clearing talk here, and again in step 19, drops any pending
                // timer, so these steps change only on placing and fence events.
                StopCoroutine("Talking");
                talk = false;
                // The fence that ends step 18 is cleared here, so step 19, running later in the
                // same call, does not count it.
                if (fence)
                {
                    objective = 19;
                    fence = false;
                }
                else
                {
                    if (!Place.placing)
                    {
                        objective = 17;
                    }
                }
            }
            if (objective == 19)
            {
                StopCoroutine("Talking");
                talk = false;
                if (Place.placing)
                {
                    if (!placehud.activeSelf)
                    {
                        placehud.SetActive(true);
                    }
                }
                else
                {
                    if (placehud.activeSelf)
                    {
                        placehud.SetActive(false);
                        placehud.transform.localPosition = new Vector3(0, -0.017f, 0.31f);
                    }
                    if (Players.p1L2 || Players.p2L2 || Players.p3L2 || Players.p4L2)
                    {
                        buildhud.SetActive(false);
                    }
                    else
                    {
                        if (!buildhud.activeSelf)
                        {
                            buildhud.SetActive(true);
                        }
                        
                    }
                }
                // Entered from 18, step 19 needs two more fence events, because the first only
                // sets fenceslearned. Entered from 16 or 17, the fence that caused the jump is
                // still set when this block runs in the same call, so it is absorbed as the
                // learning one and a single further fence is enough. If fenceslearned is already
                // true, the first fence moves on.
                if (!fenceslearned)
                {
                    if (fence)
                    {
                        fenceslearned = true;
                        fence = false;
                    }
                }
                else
                {
                    if (fence)
                    {
                        // fence stays set on the move to 20, and step 20 does not read it.
                        objective = 20;
                    }
                }
                if (Game.language <= 1)
                {
                    text.text = "Repair the\nother walls";
                }
                if (Game.language == 2)
                {
                    text.text = "Repara las\notra paredes";
                }
            }


            if (objective == 20)
            {
                if (placehud.activeSelf)
                {
                    placehud.SetActive(false);
                    placehud.transform.localPosition = new Vector3(0, -0.017f, 0.31f);
                }
                if (attackhud.activeSelf)
                {
                    attackhud.SetActive(false);
                    attackhud.transform.localPosition = new Vector3(0, -0.1f, 0.31f);
                }

                if (Players.p1L2 || Players.p2L2 || Players.p3L2 || Players.p4L2)
                {
                    buildhud.SetActive(false);
                }
                else
                {
                    if (!buildhud.activeSelf)
                    {
                        buildhud.SetActive(true);
                    }
                }
                if (Game.language <= 1)
                {
                    // Shows how many of four spikes are left. The number is drawn before this
                    // frame's spike event is added, so it catches up next frame, and the fourth
                    // event moves the step to 21.
                    text.text = "Build " + (4 - spikes) + "\nspikes anywhere\naround the camp";
                }
                if (Game.language == 2)
                {
                    text.text = "Construye " + (4 - spikes) + "\nPuyas donde sea\nal rededor";
                }
                if (spike)
                {
                    spikes++;
                    spike = false;
                }
                if (spikes > 3)
                {
                    objective = 21;
                }
            }
            if (objective == 21)
            {
                buildhud.SetActive(false);
                // Steps 21 and 22 keep the build prompt off and reuse step 14's remaining-wood
                // text, counted against 50 for step 21 and 10 for step 22. For example, a total of
                // 7 at step 22 shows "Collect 3 pieces".
                if (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource > 49)
                {
                    objective = 22;
                }
                else
                {
                    if (Game.language <= 1)
                    {
                        if (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource) == 1)
                        {
                            text.text = "Collect " + (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " piece\nof wood\nfrom the trees";
                        }
                        else
                        {
                            text.text = "Collect " + (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " pieces\nof wood\nfrom the trees";
                        }
                    }
                    if (Game.language == 2)
                    {
                        if (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource) == 1)
                        {
                            text.text = "Collecta " + (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " pedazo\nde madera\nde los arboles";
                        }
                        else
                        {
                            text.text = "Collecta " + (50 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " pedazos\nde madera\nde los arboles";
                        }
                    }
                }
            }
            if (objective == 22)
            {
                buildhud.SetActive(false);
                if (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource > 9)
                {
                    if (Game.language <= 1)
                    {
                        text.text = "Upgrade some walls";
                    }
                    if (Game.language == 2)
                    {
                        text.text = "Supera algunas paredes";
                    }
                }
                else
                {
                    if (Game.language <= 1)
                    {
                        if (10 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource) == 1)
                        {
                            text.text = "Collect " + (10 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " piece\nof wood\nfrom the trees";
                        }
                        else
                        {
                            text.text = "Collect " + (10 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " pieces\nof wood\nfrom the trees";
                        }
                    }
                    if (Game.language == 2)
                    {
                        if (10 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource) == 1)
                        {
                            text.text = "Collecta " + (10 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " pedazo\nde madera\nde los arboles";
                        }
                        else
                        {
                            text.text = "Collecta " + (10 - (PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource + Home.resource)) + " pedazos\nde madera\nde los arboles";
                        }
                    }
                }
                // Step 22 ends only when upgraded passes 5, whatever the wood total.
                if (upgraded > 5)
                {
                    objective = 23;
                }
            }
            if (objective == 23)
            {
                buildhud.SetActive(false);
                if (Game.language <= 1)
                {
                    text.text = "You must be starved";
                }
                if (Game.language == 2)
                {
                    text.text = "se que\nTienes hambre";
                }
                // Step 23 is a timed line whose timer leads to 24.
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 24)
            {
                if (Game.language <= 1)
                {
                    text.text = "Eat something and\nheal at the fire";
                }
                if (Game.language == 2)
                {
                    text.text = "Come algo y recupera\nen el fuego";
                }
                // Food at home is held at 3 on every frame of steps 24 and 25.
                Home.food = 3;
                // Each test pairs an exact player count with health of at least 12 for every slot
                // up to that count, so the inner playersactive check is fixed by the outer one.
                // One player goes to 26 for the shooting lesson, while two to four skip to 27. A
                // count of 0 or above 4 never passes.
                if (PlayerManager.playersactive == 1 && PlayerResources.player1health >= 12)
                {

                    if (PlayerManager.playersactive > 1)
                    {
                        objective = 27;
                    }
                    else
                    {
                        objective = 26;
                    }
                }
                if (PlayerManager.playersactive == 2 && PlayerResources.player1health >= 12 && PlayerResources.player2health >= 12)
                {

                    if (PlayerManager.playersactive > 1)
                    {
                        objective = 27;
                    }
                    else
                    {
                        objective = 26;
                    }
                }
                if (PlayerManager.playersactive == 3 && PlayerResources.player1health >= 12 && PlayerResources.player2health >= 12 && PlayerResources.player3health >= 12)
                {

                    if (PlayerManager.playersactive > 1)
                    {
                        objective = 27;
                    }
                    else
                    {
                        objective = 26;
                    }
                }
                if (PlayerManager.playersactive == 4 && PlayerResources.player1health >= 12 && PlayerResources.player2health >= 12 && PlayerResources.player3health >= 12 && PlayerResources.player4health >= 12)
                {

                    if (PlayerManager.playersactive > 1)
                    {
                        objective = 27;
                    }
                    else
                    {
                        objective = 26;
                    }
                }
                // Step 24's timer moves to 25, which repeats the same health check without a
                // timer.
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 25)
            {
                if (Game.language <= 1)
                {
                    text.text = "Eat something and\nheal at the fire";
                }
                if (Game.language == 2)
                {
                    text.text = "Come algo y secupera\nen el fuego";
                }
                Home.food = 3;
                if (PlayerManager.playersactive == 1 && PlayerResources.player1health >= 12)
                {

                    if (PlayerManager.playersactive > 1)
                    {
                        objective = 27;
                    }
                    else
                    {
                        objective = 26;
                    }
                }
                if (PlayerManager.playersactive == 2 && PlayerResources.player1health >= 12 && PlayerResources.player2health >= 12)
                {

                    if (PlayerManager.playersactive > 1)
                    {
                        objective = 27;
                    }
                    else
                    {
                        objective = 26;
                    }
                }
                if (PlayerManager.playersactive == 3 && PlayerResources.player1health >= 12 && PlayerResources.player2health >= 12 && PlayerResources.player3health >= 12)
                {

                    if (PlayerManager.playersactive > 1)
                    {
                        objective = 27;
                    }
                    else
                    {
                        objective = 26;
                    }
                }
                if (PlayerManager.playersactive == 4 && PlayerResources.player1health >= 12 && PlayerResources.player2health >= 12 && PlayerResources.player3health >= 12 && PlayerResources.player4health >= 12)
                {

                    if (PlayerManager.playersactive > 1)
                    {
                        objective = 27;
                    }
                    else
                    {
                        objective = 26;
                    }
                }
            }
            // Step 26 first waits for player 1 to load a bullet from the box, then waits for more
            // than three smashes. During the second phase, player 1's loaded bullets are set back
            // to 1 whenever they drop below 1.
            if (objective == 26)
            {
                if (!loaded)
                {
                    if (Game.language <= 1)
                    {
                        text.text = "Break open this bullet\nbox, learn to\ndefend yourself";
                    }
                    if (Game.language == 2)
                    {
                        text.text = "Rompa esta caja de\nbalas aprenda defenderte";
                    }
                    StopCoroutine("Talking");
                    if (PlayerResources.player1loadedbullet > 0)
                    {
                        // Loading raises talking and shoot, which let the button overlay show in
                        // the shooting phase.
                        loaded = true;
                        talking = true;
                        shoot = true;
                    }
                }
                else
                {
                    if (!buttonoverlay.activeSelf && shoot)
                    {
                        buttonoverlay.SetActive(true);
                    }
                    if (Game.language <= 1)
                    {
                        text.text = "Try shooting those\nbottles without moving";
                    }
                    if (Game.language == 2)
                    {
                        text.text = "Disparale a las\nbotellas sin moverte";
                    }
                    if (PlayerResources.player1loadedbullet < 1)
                    {
                        PlayerResources.player1loadedbullet = 1;
                    }
                    if (smash > 3)
                    {
                        talking = false;
                        shoothud.SetActive(false);
                        objective = 27;
                    }
                }
                // The bullet box is enabled on every frame of step 26, and any pending Talking is
                // dropped.
                bulletBox.SetActive(true);
                StopCoroutine("Talking");
                talk = false;
            }
            if (objective == 27)
            {
                StopCoroutine("Talking");
                talk = false;
                shoothud.SetActive(false);
                // Step 27 holds until the herd level is above 1. Until then it pulls
                // HerdSystem.time down by 0.25 per frame while the time is above 15; for example,
                // 20 reaches 15 after 20 frames and then stops.
                if (HerdSystem.level > 1)
                {
                    // With several players, everyone must stand within 5 units of the NPC. A
                    // single player only needs to be in the NPC's range.
                    if (PlayerManager.playersactive > 1)
                    {
                        if (Game.language <= 1)
                        {
                            text.text = "Everyone Gather Round";
                        }
                        if (Game.language == 2)
                        {
                            text.text = "Acercanse";
                        }
                        if (PlayerManager.playersactive > 1)
                        {
                            // Each slot is looked up by path while that player is not dead. The
                            // frame of the lookup counts as 15, so the step stays blocked until a
                            // real distance is measured next frame. A dead, uncached player counts
                            // as 0 and does not block, and a failed lookup is retried every frame.
                            if (!p1 && !MapChooser.player1Dead)
                            {
                                diff1 = 15;
                                p1 = GameObject.Find("/Players/Player1");
                            }
                            else if (p1)
                            {
                                diff1 = Vector3.Distance(transform.position, p1.transform.position);
                            }
                            else
                            {
                                diff1 = 0;
                            }
                            if (!p2 && !MapChooser.player2Dead)
                            {
                                diff2 = 15;
                                p2 = GameObject.Find("/Players/Player2");
                            }
                            else if (p2)
                            {
                                diff2 = Vector3.Distance(transform.position, p2.transform.position);
                            }
                            else
                            {
                                diff2 = 0;
                            }
                            if (!p3 && !MapChooser.player3Dead)
                            {
                                diff3 = 15;
                                p3 = GameObject.Find("/Players/Player3");
                            }
                            else if (p3)
                            {
                                diff3 = Vector3.Distance(transform.position, p3.transform.position);
                            }
                            else
                            {
                                diff3 = 0;
                            }
                            if (!p4 && !MapChooser.player4Dead)
                            {
                                diff4 = 15;
                                p4 = GameObject.Find("/Players/Player4");
                            }
                            else
                            if (p4)
                            {
                                diff4 = Vector3.Distance(transform.position, p4.transform.position);
                            }
                            else
                            {
                                diff4 = 0;
                            }
                            // For example, distances 3, 4, 0 and 2 with player 3 dead pass, while
                            // any single 15 or 6 holds the step.
                            if (diff1 < 5 && diff2 < 5 && diff3 < 5 && diff4 < 5)
                            {
                                objective = 28;
                            }
                        }
                    }
                    else
                    {
                        if (npc.playerInDist)
                        {
                            objective = 28;
                        }
                        if (Game.language <= 1)
                        {
                            text.text = "Follow Me";
                        }
                        if (Game.language == 2)
                        {
                            text.text = "Persigueme";
                        }
                    }
                }
                else
                {
                    if (Game.language <= 1)
                    {
                        text.text = "I have a feeling\nthe herd will\nbe back soon";
                    }
                    if (Game.language == 2)
                    {
                        text.text = "Casi llegan los muertos";
                    }
                    if (HerdSystem.time > 15)
                    {
                        HerdSystem.time -= 0.25f;
                    }
                }
            }
            if (objective == 28)
            {
                if (Game.language <= 1)
                {
                    text.text = "Lets Gather resources\nbefore they return";
                }
                if (Game.language == 2)
                {
                    text.text = "vamos a buscar\nrecursos";
                }
                // Steps 28 to 36 push HerdSystem.time up by 1 per frame while it is under 50, so
                // it settles at 50 or just above. Steps 28 to 31 are timed lines chaining to 32.
                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 29)
            {
                if (Game.language <= 1)
                {
                    text.text = "Lets Gather resources\nbefore they return";
                }
                if (Game.language == 2)
                {
                    text.text = "vamos a buscar\nrecursos";
                }
                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }

            if (objective == 30)
            {
                if (Game.language <= 1)
                {
                    text.text = "I saw a weird shape\nfly north of here\nwhen the thing landed";
                }
                if (Game.language == 2)
                {
                    text.text = "Vi una forma rara\nvolar por aqui\ncuando llego la vaina";
                }
                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }

                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }
            if (objective == 31)
            {
                if (Game.language <= 1)
                {
                    text.text = "maybe it can\nstop all of this";
                }
                if (Game.language == 2)
                {
                    text.text = "Quiza tiene algo que\nver con parar esto";
                }

                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }
            }

            if (objective == 32)
            {
                if (Game.language <= 1)
                {
                    text.text = "Be careful out here\nThe dead can be\nAnywhere";
                }
                if (Game.language == 2)
                {
                    text.text = "Tenga cuidado aqui afuera\nlos muertos pueden\nestar donde sea";
                }
                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }
                // Step 32 raises talking along with its timer. Step 33 then shows the overlay and
                // starts its own timer only once talking is cleared, while a trash event moves to
                // 35 either way.
                if (!talk)
                {
                    StartCoroutine("Talking");
                    talk = true;
                    talking = true;
                }
            }
            if (objective == 33)
            {
                if (!buttonoverlay.activeSelf && talking)
                {
                    buttonoverlay.SetActive(true);
                }
                if (Game.language <= 1)
                {
                    text.text = "You can find some\nfood in these bins";
                }
                if (Game.language == 2)
                {
                    text.text = "Puedes encontrar\ncomida aqui adentro";
                }
                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }
                if (!talk && !talking)
                {
                    StartCoroutine("Talking");
                    talk = true;
                }

                if (trash)
                {
                    objective = 35;
                }
            }
            // Step 34 repeats the bin hint and waits on trash.
            if (objective == 34)
            {
                if (Game.language <= 1)
                {
                    text.text = "Just hit the bins\nto Empty them";
                }
                if (Game.language == 2)
                {
                    text.text = "Dale a la basura\npara vaciarlo";
                }
                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }
                if (trash)
                {
                    objective = 35;
                }
            }
            if (objective == 35)
            {
                if (Game.language <= 1)
                {
                    text.text = "Collect some gas\nfor your truck";
                }
                if (Game.language == 2)
                {
                    text.text = "Colecta gas para\nsu camioneta";
                }
                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }
                // Cancelling Talking here stops a timer still running from step 33 from pushing
                // the step past 35. The step then waits for the gas flag.
                StopCoroutine("Talking");
                if (gas)
                {
                    objective = 36;
                }
            }
            if (objective == 36)
            {
                if (Game.language <= 1)
                {
                    text.text = "Might Get it\nWorking Again";
                }
                if (Game.language == 2)
                {
                    text.text = "Quizas aun\nfunciona";
                }
                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }
                // Step 36 enables the feral zombie. Contact sets touched and leads to 37, but
                // feralkilled is checked last, so when both are set in one frame the step ends at
                // 39.
                if (feral)
                {
                    feral.SetActive(true);
                }
                if (touched)
                {
                    objective = 37;
                }
                StopCoroutine("Talking");
                talk = false;
                if (feralkilled)
                {
                    objective = 39;
                    // Map.started is cleared on both endings: here for 39, and in Death for 38.
                    Map.started = false;
                }
            }
            if (objective == 37)
            {
                if (Game.language <= 1)
                {
                    text.text = "AHHHHHHH!";
                }
                if (Game.language == 2)
                {
                    text.text = "!AHHHHHH!";
                }
                if (HerdSystem.time < 50)
                {
                    HerdSystem.time += 1;
                }
                // Step 37 starts Death on each frame it stays at 37. The first one to resume after
                // its zero-second wait sets 38.
                StopCoroutine("Talking");
                StartCoroutine("Death");
                talk = true;
            }
            if (objective == 38)
            {
                // Step 38 swaps the NPC for a body and blood. Destroy takes effect after the
                // current frame, so the rest of the block still runs. finished is set only when
                // talking is false, and MapRemind is started.
                Instantiate(body, transform.position, transform.rotation);
                Instantiate(blood, transform.position, transform.rotation);
                Destroy(gameObject);
                if (!talking)
                {
                    finished = true;
                }
                StartCoroutine("MapRemind");
            }
            if (objective == 39)
            {
                // Step 39 swaps the NPC for the saved prefab, with the same finished and MapRemind
                // handling as step 38.
                Instantiate(saved, transform.position, transform.rotation);
                Destroy(gameObject);
                if (!talking)
                {
                    finished = true;
                }
                StartCoroutine("MapRemind");
            }
        }
    }
    /// <summary>
    /// After five seconds, shows the button overlay if talking is still true.
    /// </summary>
    IEnumerator MapRemind()
    {
        yield return new WaitForSeconds(5);
        if (!buttonoverlay.activeSelf && talking)
        {
            buttonoverlay.SetActive(true);
        }
    }
    /// <summary>
    /// Sets finished after a three-second wait.
    /// </summary>
    IEnumerator Finish()
    {
        yield return new WaitForSeconds(3);
        finished = true;
    }
    /// <summary>
    /// Shared step timer: after five seconds it clears talk and adds one to objective, whatever the
    /// step is by then. A step changed during the wait is therefore still advanced by one.
    /// </summary>
    IEnumerator Talking()
    {
        yield return new WaitForSeconds(5);
        talk = false;
        objective += 1;
    }
    /// <summary>
    /// Camera pan for step 11. After five seconds it targets a zombie. Three seconds later it turns
    /// to the NPC and advances objective by one. After three more seconds it returns the camera.
    /// Leaving range stops it, and Update then resets the zoom only at step 12.
    /// </summary>
    IEnumerator Show()
    {
        yield return new WaitForSeconds(5);
        // Later entries overwrite earlier ones, so the last surviving zombie becomes the target.
        // With none left, the target stays as it was.
        for (int a = 0; a < zombie.Length; a++)
        {
            if (zombie[a])
            {
                campan.zoomtarget = zombie[a].transform;
            }
        }
        CameraPan.zoom = true;
        yield return new WaitForSeconds(3);

        campan.zoomtarget = transform;
        CameraPan.zoom = true;
        talk = false;
        objective += 1;
        yield return new WaitForSeconds(3);
        campan.zoomtarget = null;
        CameraPan.zoom = false;
        StopCoroutine("Show");
    }
    /// <summary>
    /// Moves the NPC to the body ending at step 38 after a zero-second wait and clears Map.started.
    /// </summary>
    IEnumerator Death()
    {
        yield return new WaitForSeconds(0);
        objective = 38;
        Map.started = false;
    }
    /// <summary>
    /// Any collision with an object tagged Zombie sets touched, which step 36 turns into step 37.
    /// Nothing in this class clears it.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
       if (other.gameObject.tag == "Zombie")
        {
            touched = true;
        }
    }
}
