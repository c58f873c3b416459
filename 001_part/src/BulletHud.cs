/*
 * Turns one bullet icon's renderer on or off every frame, so a row of icons with bullet numbers 1,
 * 2, 3 and so on shows how many rounds are loaded. The player number comes from the PlayerHUD when
 * one is assigned; otherwise the inspector value is used.
 */
using UnityEngine;

public class BulletHud : MonoBehaviour {

    // The player
    public PlayerHUD hud;
    /// <summary>
    /// Used as set in the inspector only when hud is empty, because Start overwrites it otherwise.
    /// </summary>
    public int player;

    // The renderer
    Renderer rend;

    // The bullet number
    public int bullet;

	// Use this for initialization
	void Start () {

        if (hud)
            player = hud.player;

        // Update needs rend on every frame, so this lookup must succeed before the first Update.
        rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {

        if (player == 1)
        {
            // The icon shows when the loaded count is at least its own bullet number. With 2
            // loaded, icons 1 and 2 render and icon 3 hides.
            if (PlayerResources.player1loadedbullet >= bullet)
            {
                if (!rend.enabled)
                    rend.enabled = true;
            }
            else
            {
                if (rend.enabled)
                    rend.enabled = false;
            }
        }

        if (player == 2)
        {
            if (PlayerResources.player2loadedbullet >= bullet)
            {
                if (!rend.enabled)
                    rend.enabled = true;
            }
            else
            {
                if (rend.enabled)
                    rend.enabled = false;
            }
        }

        if (player == 3)
        {
            if (PlayerResources.player3loadedbullet >= bullet)
            {
                if (!rend.enabled)
                    rend.enabled = true;
            }
            else
            {
                if (rend.enabled)
                    rend.enabled = false;
            }
        }

        if (player == 4)
        {
            if (PlayerResources.player4loadedbullet >= bullet)
            {
                if (!rend.enabled)
                    rend.enabled = true;
            }
            else
            {
                if (rend.enabled)
                    rend.enabled = false;
            }
        }
    }
}
