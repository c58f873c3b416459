/*
 * Handles one player's melee attack and dash. Update reads that player's shared button flags and
 * starts SwingTime or DashTime; each clears canSwing, zeroes the MeleeHUD bar and sets a refill
 * flag. HUD then grows the bar each frame and sets canSwing again when the bar reaches 1, with a
 * dash refilling at half the rate of a swing. The weapon object's tag carries the damage tier: it
 * is set from attackPower at start, raised once by an upgrade, and copied onto projectiles in
 * shoot mode. Gun reads canSwing and player from here.
 */
using UnityEngine;
using System.Collections;

public class Melee : MonoBehaviour {
    /// <summary>
    /// Set once the attack upgrade has been applied, so the tag change happens a single time.
    /// </summary>
    private bool upgrade;
    /// <summary>
    /// True while the bar refills after a swing.
    /// </summary>
    private bool fill;
    /// <summary>
    /// True while the bar refills after a dash or during a pause.
    /// </summary>
    private bool dashfill;
    /// <summary>
    /// When true, an attack spawns projectile instead of showing the weapon.
    /// </summary>
    public bool shoot;
    /// <summary>
    /// When true, a swing also runs the run particles and sets running for its length.
    /// </summary>
    public bool tackle;
    public bool running;
    public MeleeHUD hud;
    public GameObject weapon;
    public GameObject trail;
    public GameObject projectile;
    public GameObject sound;
    public ParticleSystem run;
    public ParticleSystem run2;
    public GameObject dashtrail;
    public ParticleSystem dashdust;
    public ParticleSystem dashdust2;
    public float swingLength = 1f;
    /// <summary>
    /// Refill rate: the bar gains coolDown per second, so 3 refills it in about a third of a second
    /// after a swing.
    /// </summary>
    public float coolDown = 3f;
    public int player = 2;
    public int attackPower = 1;
    /// <summary>
    /// Cleared when a swing or dash starts and set again by HUD; Gun also requires it to fire.
    /// </summary>
    public bool canSwing = true;
    public float trailLength = 1f;
	void Start () 
    {
        // attackPower values 1 to 4 each pick a tag tier; any other value leaves the weapon's tag
        // unchanged.
        if (attackPower == 1)
            weapon.tag = "Attack_Low";
        else if (attackPower == 2)
            weapon.tag = "Attack_Medium";
        else if (attackPower == 3)
            weapon.tag = "Attack_High";
        else if (attackPower == 4)
            weapon.tag = "Attack_Max";
        // For example, player 2 names it Player2Attack.
        weapon.transform.name = "Player" + player + "Attack";
    }
    /// <summary>
    /// Overrides swingLength, coolDown and the tag from a CSVTable on this object, if one exists;
    /// float.Parse throws if a value is not a number.
    /// </summary>
    void ReadCSV()
    {
        CSVTable table = transform.GetComponent<CSVTable>();
        if (table)
        {
            swingLength = float.Parse(table.Find_id("Survivor_Attack_Duration").value);
            coolDown = float.Parse(table.Find_id("Survivor_Attack_Cooldown").value);
            if(float.Parse(table.Find_id("Survivor_Attack_Power").value) == 1)
                weapon.tag = "Attack_Low";
            else if (float.Parse(table.Find_id("Survivor_Attack_Power").value) == 2)
                weapon.tag = "Attack_Medium";
            else if (float.Parse(table.Find_id("Survivor_Attack_Power").value) == 3)
                weapon.tag = "Attack_High";
            else if (float.Parse(table.Find_id("Survivor_Attack_Power").value) == 4)
                weapon.tag = "Attack_Max";
        }
    }
	void Update ()
    {
	    //Players 1-4
        if(PauseScreen.paused)
        {
            // While paused, the bar is forced to zero each frame and a half-rate refill is armed,
            // so canSwing comes back only after unpausing and refilling.
            dashfill = true;
            canSwing = false;
            hud.coolDown = 0;
        }
        //PLAYER 1
        if(player == 1 && PlayerManager.p1SettingsBox == false && PlayerManager.p1Build == false || player == 2 && PlayerManager.p2SettingsBox == false && PlayerManager.p2Build == false || player == 3 && PlayerManager.p3SettingsBox == false && PlayerManager.p3Build == false || player == 4 && PlayerManager.p4SettingsBox == false && PlayerManager.p4Build == false)
        {
            // Reached only when this player's settings box and build mode are both closed. &&
            // binds tighter than ||, so each player's test in the enclosing condition stands
            // alone.
            if (player == 1 && Car.driver != 1)
            {
                //Swing
                if (Players.p1L1 == false && Players.p1R2 && canSwing && Car.driver != 1)
                {
                    // A swing needs R2 without L1, since L1 with R2 is Gun's fire input under
                    // control scheme 0.
                    StartCoroutine("SwingTime");
                    canSwing = false;
                }

                //Dash
                if (Players.p1X && canSwing && PauseScreen.paused == false && Place.placing == false && dashtrail != null && Players.p1L2 == false && TutorialQuest.talking == false)
                {
                    // X is cleared so one press dashes once.
                    StartCoroutine("DashTime");
                    canSwing = false;
                    Players.p1X = false;
                }
                //Upgrades
                if (PlayerUpgrades.player1Atk == true && upgrade == false)
                {
                    // The upgrade lifts power 3 or 4 to Max and anything lower to High.
                    if (attackPower > 2)
                        weapon.tag = "Attack_Max";
                    else
                        weapon.tag = "Attack_High";
                    //Attack++
                    upgrade = true;
                }
            }

            //Player 2
            if (player == 2 && Car.driver != 2)
            {
                // Players 2 to 4 repeat player 1's checks, each with its own flags.
                if (Players.p2L1 == false && Players.p2R2 && canSwing && Car.driver != 2)
                {
                    StartCoroutine("SwingTime");
                    canSwing = false;
                }

                if (Players.p2X && canSwing && PauseScreen.paused == false && Place.placing == false && dashtrail != null && Players.p2L2 == false && TutorialQuest.talking == false)
                {
                    StartCoroutine("DashTime");
                    canSwing = false;
                    Players.p2X = false;
                }
                //Upgrades
                if (PlayerUpgrades.player2Atk == true && upgrade == false)
                {
                    if (attackPower > 2)
                        weapon.tag = "Attack_Max";
                    else
                        weapon.tag = "Attack_High";
                    //Attack++
                    upgrade = true;
                }
            }

            //Player 3
            if (player == 3 && Car.driver != 3)
            {
                if (Players.p3L1 == false && Players.p3R2 && canSwing && Car.driver != 3)
                {
                    StartCoroutine("SwingTime");
                    canSwing = false;
                }

                if (Players.p3X && canSwing && PauseScreen.paused == false && Place.placing == false && dashtrail != null && Players.p3L2 == false && TutorialQuest.talking == false)
                {
                    StartCoroutine("DashTime");
                    canSwing = false;
                    Players.p3X = false;
                }
                //Upgrades
                if (PlayerUpgrades.player3Atk == true && upgrade == false)
                {
                    if (attackPower > 2)
                        weapon.tag = "Attack_Max";
                    else
                        weapon.tag = "Attack_High";
                    //Attack++
                    upgrade = true;
                }
            }

            //Player 4
            if (player == 4 && Car.driver != 4)
            {
                if (Players.p4L1 == false && Players.p4R2 && canSwing && Car.driver != 4)
                {
                    StartCoroutine("SwingTime");
                    canSwing = false;
                }

                if (Players.p4X && canSwing && PauseScreen.paused == false && Place.placing == false && dashtrail != null && Players.p4L2 == false && TutorialQuest.talking == false)
                {
                    StartCoroutine("DashTime");
                    canSwing = false;
                    Players.p4X = false;
                }
                //Upgrades
                if (PlayerUpgrades.player4Atk == true && upgrade == false)
                {
                    if (attackPower > 2)
                        weapon.tag = "Attack_Max";
                    else
                        weapon.tag = "Attack_High";
                    //Attack++
                    upgrade = true;
                }
            }
        }
        // Runs every frame whatever the player value, so refills continue even while input is
        // blocked.
        HUD();
    }
    void HUD()
    {
        if(fill == true)
        {
            // The swing and dash refills add together if both are active.
            hud.coolDown += (coolDown) * Time.deltaTime;
            if(hud.coolDown >= 1)
            {
                hud.coolDown = 1;
                canSwing = true;
                fill = false;
            }
        }
        if(dashfill == true)
        {
            // Half rate: a coolDown of 3 takes about 0.67 s to fill the bar.
            hud.coolDown += (coolDown / 2) * Time.deltaTime;
            if (hud.coolDown >= 1)
            {
                hud.coolDown = 1;
                canSwing = true;
                dashfill = false;
            }
        }
    }
    void Shoot()
    {
        Instantiate(sound, transform.position, Quaternion.identity);
        GameObject p = Instantiate(projectile, transform.position, transform.rotation) as GameObject;
        // The projectile copies the weapon tag so it hits at the same tier.
        p.tag = weapon.tag;
    }
    void Swing()
    {
        Instantiate(sound, transform.position, Quaternion.identity);
        weapon.SetActive(true);
    }
    void Dash()
    {
        // Needs a Rigidbody on the parent; it pushes with a force of 1000 along this object's up
        // axis, using the default force mode.
        transform.parent.GetComponent<Rigidbody>().AddForce(transform.up * 1000);
    }
    /// <summary>
    /// After a 0.05 s wind-up the attack lands and the bar refill starts at once, independent of
    /// swingLength. The weapon and trail hide only after swingLength, so a fast refill can let a
    /// new swing begin while the last one is still active.
    /// </summary>
    IEnumerator SwingTime()
    {
        if(shoot == false)
            trail.SetActive(true);
        if (tackle)
        {
            var em = run.emission;
            var em2 = run2.emission;
            em.enabled = true;
            em2.enabled = true;
        }
        yield return new WaitForSeconds(0.05f);
        if (shoot)
            Shoot();
        else
            Swing();
        if (tackle)
            running = true;
        fill = true;
        hud.coolDown = 0;
        yield return new WaitForSeconds(swingLength);
        if (tackle)
        {
            running = false;
            var em = run.emission;
            var em2 = run2.emission;
            em.enabled = false;
            em2.enabled = false;
        }
        weapon.SetActive(false);
        trail.SetActive(false);
    }
    /// <summary>
    /// Shows the trail and dust, pushes after 0.05 s and starts a half-rate refill, then hides the
    /// effects after trailLength.
    /// </summary>
    IEnumerator DashTime()
    {
        dashtrail.SetActive(true);
        var em = dashdust.emission;
        var em2 = dashdust2.emission;
        em.enabled = true;
        em2.enabled = true;
        yield return new WaitForSeconds(0.05f);
        Dash();

        hud.coolDown = 0;
        dashfill = true;
        yield return new WaitForSeconds(trailLength);
        dashtrail.SetActive(false);
        em.enabled = false;
        em2.enabled = false;
    }
}
