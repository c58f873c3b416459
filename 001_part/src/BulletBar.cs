/*
 * Shows or hides a bar object every frame according to the max-bullet count of the player held by
 * the Camp reference. For player numbers 1 to 4 it reads the matching PlayerResources static. A
 * count above zero shows the bar, and zero or below hides it. SetActive is called only when the
 * state actually differs.
 */
using UnityEngine;

public class BulletBar : MonoBehaviour {

    // The bar gameobject
    public GameObject bar;

    // The player
    public Camp player;

    // Update is called once per frame
    void Update () {

        // PLAYER 1
        if (player.player == 1)
        {
            if (PlayerResources.player1maxbullet > 0)
            {
                if (!bar.activeSelf)
                    bar.SetActive(true);
            }
            else
            {
                if (bar.activeSelf)
                    bar.SetActive(false);
            }
        }

        // PLAYER 2
        if (player.player == 2)
        {
            if (PlayerResources.player2maxbullet > 0)
            {
                if (!bar.activeSelf)
                    bar.SetActive(true);
            }
            else
            {
                if (bar.activeSelf)
                    bar.SetActive(false);
            }
        }

        // PLAYER 3
        if (player.player == 3)
        {
            if (PlayerResources.player3maxbullet > 0)
            {
                if (!bar.activeSelf)
                    bar.SetActive(true);
            }
            else
            {
                if (bar.activeSelf)
                    bar.SetActive(false);
            }
        }

        // PLAYER 4
        if (player.player == 4)
        {
            // Any player number other than 1 to 4 matches no branch, so the bar keeps whatever
            // active state it last had.
            if (PlayerResources.player4maxbullet > 0)
            {
                if (!bar.activeSelf)
                    bar.SetActive(true);
            }
            else
            {
                if (bar.activeSelf)
                    bar.SetActive(false);
            }
        }
    }
}
