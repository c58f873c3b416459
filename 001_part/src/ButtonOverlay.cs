/*
 * Shows the controller prompt that fits the current tutorial objective and closes the tutorial
 * panel once the required button is pressed. Objective 12 uses the attack prompt and R2, 16 and 17
 * use the build prompt and L2, 26 uses shoot and player 1's L1, and 33 upward uses map and player
 * 1's pad. With several players, icons p1 to p4 stay up until each player presses or is dead, and
 * the panel closes only when all four are done. On objectives with no branch, prompts keep their
 * last state.
 */
using UnityEngine;

public class ButtonOverlay : MonoBehaviour {

    public GameObject attack;
    public GameObject shoot;
    public GameObject build;
    public GameObject map;
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;

    bool player1;
    bool player2;
    bool player3;
    bool player4;

	// Update is called once per frame
	void Update () {

        // Every per-player done flag is cleared before objective 12, so no earlier input carries
        // into the attack step.
        if (TutorialQuest.objective < 12)
        {
            player1 = false;
            player2 = false;
            player3 = false;
            player4 = false;
        }

        // attack button
        if (TutorialQuest.objective == 12)
        {
            // Each prompt is toggled only when its state differs, leaving exactly the attack
            // prompt visible.
            if (build.activeSelf)
                build.SetActive(false);

            if (shoot.activeSelf)
                shoot.SetActive(false);

            if (!attack.activeSelf)
                attack.SetActive(true);

            if (map.activeSelf)
                map.SetActive(false);

            // With a single active player no per-player icons are used. Player 1 pressing R2 while
            // alive ends the step at once.
            if (PlayerManager.playersactive == 1 && !MapChooser.player1Dead && Players.p1R2)
            {
                // Deactivating the grandparent hides the whole panel, including this object, so
                // this Update stops running until the panel is enabled again.
                transform.parent.parent.gameObject.SetActive(false);
                TutorialQuest.talking = false;

                if (attack.activeSelf)
                    attack.SetActive(false);

                player1 = false;
                player2 = false;
                player3 = false;
                player4 = false;
            }

            // Each slot has three paths. Done hides its icon; dead counts as done without showing
            // the icon; alive and pending shows the icon and becomes done when R2 reads true. The
            // icon hides on the frame after the press, because it is shown in the same pass that
            // sets the flag.
            if (PlayerManager.playersactive > 1)
            {
                if (player1)
                {
                    if (p1.activeSelf)
                        p1.SetActive(false);
                }
                else if (MapChooser.player1Dead)
                    player1 = true;
                else
                {
                    if (Players.p1R2)
                    {
                        player1 = true;
                    }
                    if (!p1.activeSelf)
                        p1.SetActive(true);
                }

                if (player2)
                {
                    if (p2.activeSelf)
                        p2.SetActive(false);
                }
                else if (MapChooser.player2Dead)
                    player2 = true;
                else
                {
                    if (Players.p2R2)
                    {
                        player2 = true;
                    }
                    if (!p2.activeSelf)
                        p2.SetActive(true);
                }

                if (player3)
                {
                    if (p3.activeSelf)
                        p3.SetActive(false);
                }
                else if (MapChooser.player3Dead)
                    player3 = true;
                else
                {
                    if (Players.p3R2)
                    {
                        player3 = true;
                    }
                    if (!p3.activeSelf)
                        p3.SetActive(true);
                }

                if (player4)
                {
                    if (p4.activeSelf)
                        p4.SetActive(false);
                }
                else if (MapChooser.player4Dead)
                    player4 = true;
                else
                {
                    if (Players.p4R2)
                    {
                        player4 = true;
                    }
                    if (!p4.activeSelf)
                        p4.SetActive(true);
                }

                // A slot becomes done only through a press or its MapChooser dead flag. With fewer
                // than four players, each unused slot needs its dead flag set for the panel to
                // close.
                if (player1 && player2 && player3 && player4)
                {
                    transform.parent.parent.gameObject.SetActive(false);
                    TutorialQuest.talking = false;

                    if (attack.activeSelf)
                        attack.SetActive(false);

                    // The flags reset after closing so the next multiplayer step starts with every
                    // player pending.
                    player1 = false;
                    player2 = false;
                    player3 = false;
                    player4 = false;
                }
            }
        }

        // Objectives 16 and 17 repeat the step-12 flow, with the build prompt and L2 in place of
        // attack and R2.
        if (TutorialQuest.objective == 16 || TutorialQuest.objective == 17)
        {
            if (!build.activeSelf)
                build.SetActive(true);

            if (shoot.activeSelf)
                shoot.SetActive(false);

            if (attack.activeSelf)
                attack.SetActive(false);

            if (map.activeSelf)
                map.SetActive(false);

            if (PlayerManager.playersactive == 1 && !MapChooser.player1Dead && Players.p1L2)
            {
                transform.parent.parent.gameObject.SetActive(false);
                TutorialQuest.talking = false;

                if (build.activeSelf)
                    build.SetActive(false);

                player1 = false;
                player2 = false;
                player3 = false;
                player4 = false;
            }

            if (PlayerManager.playersactive > 1)
            {
                if (player1)
                {
                    if (p1.activeSelf)
                        p1.SetActive(false);
                }
                else if (MapChooser.player1Dead)
                    player1 = true;
                else
                {
                    if (Players.p1L2)
                    {
                        player1 = true;
                    }
                    if (!p1.activeSelf)
                        p1.SetActive(true);
                }

                if (player2)
                {
                    if (p2.activeSelf)
                        p2.SetActive(false);
                }
                else if (MapChooser.player2Dead)
                    player2 = true;
                else
                {
                    if (Players.p2L2)
                    {
                        player2 = true;
                    }
                    if (!p2.activeSelf)
                        p2.SetActive(true);
                }

                if (player3)
                {
                    if (p3.activeSelf)
                        p3.SetActive(false);
                }
                else if (MapChooser.player3Dead)
                    player3 = true;
                else
                {
                    if (Players.p3L2)
                    {
                        player3 = true;
                    }
                    if (!p3.activeSelf)
                        p3.SetActive(true);
                }

                if (player4)
                {
                    if (p4.activeSelf)
                        p4.SetActive(false);
                }
                else if (MapChooser.player4Dead)
                    player4 = true;
                else
                {
                    if (Players.p4L2)
                    {
                        player4 = true;
                    }
                    if (!p4.activeSelf)
                        p4.SetActive(true);
                }

                // As in step 12, all four slots must be done, by press or death, before the panel
                // closes and build hides.
                if (player1 && player2 && player3 && player4)
                {
                    transform.parent.parent.gameObject.SetActive(false);
                    TutorialQuest.talking = false;

                    if (build.activeSelf)
                        build.SetActive(false);

                    player1 = false;
                    player2 = false;
                    player3 = false;
                    player4 = false;
                }
            }
        }

        // shoot button
        if (TutorialQuest.objective == 26)
        {
            if (build.activeSelf)
                build.SetActive(false);

            if (!shoot.activeSelf)
                shoot.SetActive(true);

            if (attack.activeSelf)
                attack.SetActive(false);

            if (map.activeSelf)
                map.SetActive(false);

            
            // Only player 1's L1 is checked, whatever the player count. This step clears
            // TutorialQuest.shoot rather than talking.
            if (Players.p1L1)
            {
                transform.parent.parent.gameObject.SetActive(false);
                TutorialQuest.shoot = false;

                if (shoot.activeSelf)
                    shoot.SetActive(false);
            }
        }

        // zoom out button
        if (TutorialQuest.objective >= 33)
        {
            // The range has no upper bound, so the map prompt is the one shown for every objective
            // from 33 on.
            if (build.activeSelf)
                build.SetActive(false);

            if (shoot.activeSelf)
                shoot.SetActive(false);

            if (attack.activeSelf)
                attack.SetActive(false);

            if (!map.activeSelf)
                map.SetActive(true);

            // Only player 1's pad ends this step, hiding the panel and clearing talking.
            if (Players.p1Pad)
            {
                transform.parent.parent.gameObject.SetActive(false);
                TutorialQuest.talking = false;
                
                if (map.activeSelf)
                    map.SetActive(false);
            }
        }
    }
}
