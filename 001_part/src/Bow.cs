/*
 * Fires arrows for one of four players. Update polls the Rewired pad chosen by player, calls Fire
 * when a trigger is pressed and canShoot allows it, and starts the Cool coroutine, which blocks
 * further shots for coolDown seconds. While the cooldown runs, fill is set and HUD grows the
 * BowHUD bar value from 0 at 1.25 per second; otherwise the value stays at 1. Nothing in Update
 * runs until the static TheHerd.started or TheHerd.practice flag is set.
 */
using UnityEngine;
using System.Collections;

public class Bow : UnityEngine.Networking.NetworkBehaviour {
    public BowHUD hud;
	public GameObject bullet;

	private int shots;
	public float coolDown;

	private bool fill;

    public bool online;
    public bool canShoot = true;

    /// <summary>
    /// Camp.Start overwrites this from the owning object's name. It picks the pad index: players 1
    /// to 4 map to Rewired players 0 to 3.
    /// </summary>
    public int player = 1;

	void Start() {
        
    }

	void Update() {

            if (TheHerd.started || TheHerd.practice)
            {
                if (player == 1)
                {
                    // The loop runs once per Rewired player but always reads the same pad; the
                    // canShoot check keeps a single press to one arrow.
                    for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
                    {
                        Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[0];

                        // This check looks at canShoot, so the cooldown blocks these shots.
                        if ((PlayerContrl.GetButtonDown("R1") || PlayerContrl.GetButtonDown("R2")) && canShoot)
                        {
                            Fire();
                            // StartCoroutine by name looks up the Cool method below, so renaming
                            // Cool breaks the reset of canShoot.
                            StartCoroutine("Cool");
                            canShoot = false;
                        }
                    }
                }
                if (player == 2)
                {

                    for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
                    {
                        Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[1];

                        if ((PlayerContrl.GetButtonDown("R1") || PlayerContrl.GetButtonDown("R2")) && canShoot)
                        {
                            Fire();
                            StartCoroutine("Cool");
                            canShoot = false;
                        }
                    }
                }
                if (player == 3)
                {


                    for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
                    {
                        Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[2];

                        if ((PlayerContrl.GetButtonDown("R1") || PlayerContrl.GetButtonDown("R2")) && canShoot)
                        {
                            Fire();
                            StartCoroutine("Cool");
                            canShoot = false;
                        }
                    }
                }
                if (player == 4)
                {

                    for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
                    {
                        Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[3];

                        if ((PlayerContrl.GetButtonDown("R1") || PlayerContrl.GetButtonDown("R2")) && canShoot)
                        {
                            Fire();
                            StartCoroutine("Cool");
                            canShoot = false;
                        }
                    }
                }

                // Generic path for the R2 trigger, reading pad player-1. A press already handled
                // by the block above has cleared canShoot, so it does not fire a second time.
                for (int i = 0; i < Rewired.ReInput.players.playerCount; i++)
                {
                    Rewired.Player PlayerContrl = Rewired.ReInput.players.Players[player-1];

                    // This path also respects the cooldown.
                    if (PlayerContrl.GetButtonDown("R2") && canShoot)
                    {
                        Fire();
                        StartCoroutine("Cool");
                        canShoot = false;
                    }
                }


                HUD();
            
        }
    }

	/// <summary>
	/// Example: Cool sets the bar value to 0, and at 1.25 per second it reaches 1 after 0.8 s. It
	/// keeps climbing if coolDown is longer, and BowHUD caps the drawn width.
	/// </summary>
	void HUD(){
		if(fill)
			hud.coolDown += 1.25f * Time.deltaTime;
		else
			hud.coolDown = 1;
	}

	void Fire() {
        // Offline play spawns a local copy. Online play uses legacy Network.Instantiate in group
        // 0, so the arrow is created on every connected peer.
        if (!online)
            Instantiate(bullet, transform.position, transform.rotation);
        else
            Network.Instantiate(bullet, transform.position, transform.rotation, 0);
    }
    

    /// <summary>
    /// Each shot starts its own Cool coroutine, which sets canShoot back to true when the
    /// cooldown ends.
    /// </summary>
    IEnumerator Cool(){
		fill = true;
		hud.coolDown = 0;
		yield return new WaitForSeconds(coolDown);
		canShoot = true;
		fill = false;
	}
}
