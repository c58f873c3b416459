/*
 * Runs one player's gun. Each frame it reads that player's shared button flags, swaps the melee
 * weapon model for the gun and aim models, then either fires or clicks empty, and decides when to
 * reload. Ammunition lives in PlayerResources as a per-player magazine (loaded) count and reserve
 * (max) count, both shared statics that this component decrements and refills. Each shot starts
 * Coolito, which halts any reload and sets canShoot again after coolDown seconds. An empty
 * magazine, or more than ten seconds on the timer, starts Cool, which moves up to six rounds from
 * reserve to magazine, one per reload period. Firing also needs Melee.canSwing, so a swing or dash
 * blocks the gun until the melee bar refills.
 */
using UnityEngine;
using System.Collections;

public class Gun : MonoBehaviour {
    public GameObject bullet;
    public GameObject gunShot;
    public GameObject muzzle;
    public GameObject click;
    /// <summary>
    /// Every shot clears this. Coolito sets it again after coolDown, or Cool sets it when all six
    /// steps finish. While it is false the gun model stays shown and the melee weapon stays hidden.
    /// </summary>
    public bool canShoot = true;
    /// <summary>
    /// Counts shots since the last reload started; Update sets it back to zero whenever it starts
    /// Cool.
    /// </summary>
    private int shots;
    /// <summary>
    /// Seconds Coolito waits after a shot before canShoot is set again.
    /// </summary>
    public float coolDown;
    /// <summary>
    /// Seconds Cool waits before each of its six single-round steps, so a full Cool takes six times
    /// this; for example, 0.5 gives 3 seconds.
    /// </summary>
    public float reload;
    /// <summary>
    /// Seconds since the last shot or reload step. Update adds Time.deltaTime on each frame it does
    /// not start a reload, and a value past 10 starts Cool.
    /// </summary>
    private float timer;
    // True while a Cool runs, so an empty magazine starts one reload, not one every frame.
    private bool cooling;
    /// <summary>
    /// Player number copied from Melee in Start. It picks which Players input flags and
    /// PlayerResources counters are used, and a value outside 1 to 4 makes Update do nothing.
    /// </summary>
    public int player;
    /// <summary>
    /// Sibling Melee component; its canSwing gates both firing and showing the aim model.
    /// </summary>
    private Melee melee;
    /// <summary>
    /// Melee weapon model, hidden while the gun is up.
    /// </summary>
    public GameObject weapon;
    public GameObject gun;
    /// <summary>
    /// Aim model, shown only while L1 is held and melee is ready.
    /// </summary>
    public GameObject aim;
    /// <summary>
    /// Needs a Melee on the same object because it reads player from it. It then begins a Cool
    /// straight away, which marks cooling and loads rounds from the reserve into the magazine.
    /// </summary>
    void Start () {
        melee = GetComponent<Melee>();
        player = melee.player;
        // Started by string name so that Coolito's StopCoroutine("Cool") can halt it.
        StartCoroutine("Cool");
    }
	/// <summary>
	/// Holds four copies of the same logic, one per player number. Only the block matching player
	/// runs, and it is skipped while that player is Car.driver.
	/// </summary>
	void Update () { 
        //Players 1-4
        //STANDARD SHOOT
        if(player == 1 && Car.driver != 1)
        {
            // Model swap. With L1 held and melee ready, the gun and aim show. While canShoot is
            // false after a shot, the gun stays up and the aim is left as it was. Otherwise the
            // melee weapon returns. The activeSelf checks skip SetActive calls that would change
            // nothing.
            if(Players.p1L1 && melee.canSwing)
            {
                if (weapon.activeSelf == true)
                    weapon.SetActive(false);
                if (gun.activeSelf == false)
                    gun.SetActive(true);
                if (aim.activeSelf == false)
                    aim.SetActive(true);
            }
            else if (canShoot == false)
            {
                if (weapon.activeSelf == true)
                    weapon.SetActive(false);
                if (gun.activeSelf == false)
                    gun.SetActive(true);
            }
            else
            {
                if (weapon.activeSelf == false)
                    weapon.SetActive(true);
                if(gun.activeSelf == true)
                    gun.SetActive(false);
                if (aim.activeSelf == true)
                    aim.SetActive(false);
            }
            // Control scheme 0 fires only with L1 held together with R1 or R2; any other scheme
            // fires on R1 alone in the else-if below.
            if(Players.p1Control == 0)
            {
                if ((Players.p1L1 && Players.p1R1 && melee.canSwing && canShoot || Players.p1L1 && Players.p1R2 && melee.canSwing && canShoot))
                {
                    // A positive magazine count fires; zero or less only plays the empty click.
                    if (PlayerResources.player1loadedbullet > 0)
                    {
                        // A shot resets the idle timer, so the ten-second idle reload counts from
                        // the last shot.
                        timer = 0;
                        if (PlayerResources.player1loadedbullet >= 1)
                        {
                            Fire();
                            shots++;
                            // The last round leaves the magazine at zero. Coolito has just cleared
                            // cooling, so the reload check at the end of this block starts Cool on
                            // this same frame.
                            PlayerResources.player1loadedbullet--;
                            // Coolito runs at once up to its first wait, stopping any Cool in
                            // progress; canShoot is cleared after that and is set again only when
                            // Coolito's coolDown wait ends.
                            StartCoroutine("Coolito");
                            canShoot = false;
                        }
                        else
                        {
                            Fire();
                            shots++;
                            PlayerResources.player1loadedbullet--;
                            canShoot = false;
                        }
                        //LOCKS from other attacks
                        Players.p1R1 = false;
                        // Clearing both buttons consumes the press, so code that reads these flags
                        // afterwards does not act on it again.
                        Players.p1R2 = false;
                    }
                    else
                    {
                        // Empty magazine: the timer restarts and a click plays. canShoot stays
                        // true, so every new press clicks again until Cool adds a round.
                        timer = 0;
                        Click();
                        Players.p1R1 = false;
                        Players.p1R2 = false;
                    }
                }   
            }
            else if(Players.p1R1 && canShoot && melee.canSwing)
            {
                // Non-zero schemes fire on R1 alone. Unlike scheme 0, the empty case here leaves
                // timer running.
                if (PlayerResources.player1loadedbullet > 0)
                {
                    timer = 0;
                    if (PlayerResources.player1loadedbullet >= 1)
                    {
                        Fire();
                        shots++;
                        PlayerResources.player1loadedbullet--;
                        StartCoroutine("Coolito");
                        canShoot = false;
                    }
                    else
                    {
                        Fire();
                        shots++;
                        PlayerResources.player1loadedbullet--;
                        canShoot = false;
                    }
                    //LOCKS from other attacks
                    Players.p1R1 = false;
                    Players.p1R2 = false;
                }
                else
                {
                    Click();
                    Players.p1R1 = false;
                    Players.p1R2 = false;
                }
            }
            //COOLDOWN STUFF
            if (!cooling && (timer > 10 || PlayerResources.player1loadedbullet <= 0)){
                // A reload starts when none is running and either the magazine is empty or timer
                // is past 10. For example, with rounds left and no shot for ten seconds, a Cool
                // tops the magazine back up toward six. Otherwise timer grows by the frame time.
                StartCoroutine("Cool");
                shots = 0;
                timer = 0f;
            }
            else
                timer += 1 * Time.deltaTime;
        }


        //STANDARD SHOOT
        if (player == 2 && Car.driver != 2)
        {
            // Player 2 block: the same logic as player 1, using the p2 flags and the player2
            // counters.
            if (Players.p2L1 && melee.canSwing)
            {
                if (weapon.activeSelf == true)
                    weapon.SetActive(false);
                if (gun.activeSelf == false)
                    gun.SetActive(true);
                if (aim.activeSelf == false)
                    aim.SetActive(true);
            }
            else if (canShoot == false)
            {
                if (weapon.activeSelf == true)
                    weapon.SetActive(false);
                if (gun.activeSelf == false)
                    gun.SetActive(true);
            }
            else
            {
                if (weapon.activeSelf == false)
                    weapon.SetActive(true);
                if (gun.activeSelf == true)
                    gun.SetActive(false);
                if (aim.activeSelf == true)
                    aim.SetActive(false);
            }
            if (Players.p2Control == 0)
            {
                if ((Players.p2L1 && Players.p2R1 && melee.canSwing && canShoot || Players.p2L1 && Players.p2R2 && melee.canSwing && canShoot))
                {
                    if (PlayerResources.player2loadedbullet > 0)
                    {
                        timer = 0;
                        if (PlayerResources.player2loadedbullet >= 1)
                        {
                            Fire();
                            shots++;
                            PlayerResources.player2loadedbullet--;
                            StartCoroutine("Coolito");
                            canShoot = false;
                        }
                        else
                        {
                            Fire();
                            shots++;
                            PlayerResources.player2loadedbullet--;
                            canShoot = false;
                        }
                        //LOCKS from other attacks
                        Players.p2R1 = false;
                        Players.p2R2 = false;
                    }
                    else
                    {
                        timer = 0;
                        Click();
                        Players.p2R1 = false;
                        Players.p2R2 = false;
                    }
                }
            }
            else if (Players.p2R1 && canShoot && melee.canSwing)
            {
                if (PlayerResources.player2loadedbullet > 0)
                {
                    timer = 0;
                    if (PlayerResources.player2loadedbullet >= 1)
                    {
                        Fire();
                        shots++;
                        PlayerResources.player2loadedbullet--;
                        StartCoroutine("Coolito");
                        canShoot = false;
                    }
                    else
                    {
                        Fire();
                        shots++;
                        PlayerResources.player2loadedbullet--;
                        canShoot = false;
                    }
                    //LOCKS from other attacks
                    Players.p2R1 = false;
                    Players.p2R2 = false;
                }
                else
                {
                    Click();
                    Players.p2R1 = false;
                    Players.p2R2 = false;
                }
            }
            //COOLDOWN STUFF
            if (!cooling && (timer > 10 || PlayerResources.player2loadedbullet <= 0))
            {
                StartCoroutine("Cool");
                shots = 0;
                timer = 0f;
            }
            else
                timer += 1 * Time.deltaTime;
        }

        //STANDARD SHOOT
        if (player == 3 && Car.driver != 3)
        {
            // Player 3 block: the same as player 1, except that the scheme-0 empty click below
            // leaves timer running.
            if (Players.p3L1 && melee.canSwing)
            {
                if (weapon.activeSelf == true)
                    weapon.SetActive(false);
                if (gun.activeSelf == false)
                    gun.SetActive(true);
                if (aim.activeSelf == false)
                    aim.SetActive(true);
            }
            else if (canShoot == false)
            {
                if (weapon.activeSelf == true)
                    weapon.SetActive(false);
                if (gun.activeSelf == false)
                    gun.SetActive(true);
            }
            else
            {
                if (weapon.activeSelf == false)
                    weapon.SetActive(true);
                if (gun.activeSelf == true)
                    gun.SetActive(false);
                if (aim.activeSelf == true)
                    aim.SetActive(false);
            }
            if (Players.p3Control == 0)
            {
                if ((Players.p3L1 && Players.p3R1 && melee.canSwing && canShoot || Players.p3L1 && Players.p3R2 && melee.canSwing && canShoot))
                {
                    if (PlayerResources.player3loadedbullet > 0)
                    {
                        timer = 0;
                        if (PlayerResources.player3loadedbullet >= 1)
                        {
                            Fire();
                            shots++;
                            PlayerResources.player3loadedbullet--;
                            StartCoroutine("Coolito");
                            canShoot = false;
                        }
                        else
                        {
                            Fire();
                            shots++;
                            PlayerResources.player3loadedbullet--;
                            canShoot = false;
                        }
                        //LOCKS from other attacks
                        Players.p3R1 = false;
                        Players.p3R2 = false;
                    }
                    else
                    {
                        // No timer reset here, unlike the player 1 and 2 scheme-0 empty paths.
                        Click();
                        Players.p3R1 = false;
                        Players.p3R2 = false;
                    }
                }   
            }
            else if(Players.p3R1 && canShoot && melee.canSwing)
            {
                if (PlayerResources.player3loadedbullet > 0)
                {
                    timer = 0;
                    if (PlayerResources.player3loadedbullet >= 1)
                    {
                        Fire();
                        shots++;
                        PlayerResources.player3loadedbullet--;
                        StartCoroutine("Coolito");
                        canShoot = false;
                    }
                    else
                    {
                        Fire();
                        shots++;
                        PlayerResources.player3loadedbullet--;
                        canShoot = false;
                    }
                    //LOCKS from other attacks
                    Players.p3R1 = false;
                    Players.p3R2 = false;
                }
                else
                {
                    Click();
                    Players.p3R1 = false;
                    Players.p3R2 = false;
                }
            }
            //COOLDOWN STUFF
            if (!cooling && (timer > 10 || PlayerResources.player3loadedbullet <= 0))
            {
                StartCoroutine("Cool");
                shots = 0;
                timer = 0f;
            }
            else
                timer += 1 * Time.deltaTime;
        }

        //STANDARD SHOOT
        if (player == 4 && Car.driver != 4)
        {
            // Player 4 block: the same as player 1, except that the scheme-0 empty click leaves
            // timer running and the R1-only path clears only p4R1.
            if (Players.p4L1 && melee.canSwing)
            {
                if (weapon.activeSelf == true)
                    weapon.SetActive(false);
                if (gun.activeSelf == false)
                    gun.SetActive(true);
                if (aim.activeSelf == false)
                    aim.SetActive(true);
            }
            else if (canShoot == false)
            {
                if (weapon.activeSelf == true)
                    weapon.SetActive(false);
                if (gun.activeSelf == false)
                    gun.SetActive(true);
            }
            else
            {
                if (weapon.activeSelf == false)
                    weapon.SetActive(true);
                if (gun.activeSelf == true)
                    gun.SetActive(false);
                if (aim.activeSelf == true)
                    aim.SetActive(false);
            }
            if (Players.p4Control == 0)
            {
                if ((Players.p4L1 && Players.p4R1 && melee.canSwing && canShoot || Players.p4L1 && Players.p4R2 && melee.canSwing && canShoot))
                {

                    if (PlayerResources.player4loadedbullet > 0)
                    {
                        timer = 0;
                        if (PlayerResources.player4loadedbullet >= 1)
                        {
                            Fire();
                            shots++;
                            PlayerResources.player4loadedbullet--;
                            StartCoroutine("Coolito");
                            canShoot = false;
                        }
                        else
                        {
                            Fire();
                            shots++;
                            PlayerResources.player4loadedbullet--;
                            canShoot = false;
                        }
                        //LOCKS from other attacks
                        Players.p4R1 = false;
                        Players.p4R2 = false;
                    }
                    else
                    {
                        Click();
                        Players.p4R1 = false;
                        Players.p4R2 = false;
                    }
                }
            }
            else if (Players.p4R1 && canShoot && melee.canSwing)
            {
                if (PlayerResources.player4loadedbullet > 0)
                {
                    timer = 0;
                    if (PlayerResources.player4loadedbullet >= 1)
                    {
                        Fire();
                        shots++;
                        PlayerResources.player4loadedbullet--;
                        StartCoroutine("Coolito");
                        canShoot = false;
                    }
                    else
                    {
                        Fire();
                        shots++;
                        PlayerResources.player4loadedbullet--;
                        canShoot = false;
                    }
                    //LOCKS from other attacks
                    Players.p4R1 = false;
                }
                else
                {
                    Click();
                    Players.p4R1 = false;
                }
            }
            //COOLDOWN STUFF
            if (!cooling && (timer > 10 || PlayerResources.player4loadedbullet <= 0))
            {
                StartCoroutine("Cool");
                shots = 0;
                timer = 0f;
            }
            else
                timer += 1 * Time.deltaTime;
        }
    }
    /// <summary>
    /// Spawns the bullet half a unit above this object with its rotation, and the gunshot object at
    /// its position. It also spawns a muzzle flash that is destroyed after one second; the bullet
    /// and gunshot objects are not destroyed here.
    /// </summary>
    void Fire()
    {
        Vector3 creationPosition = new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z);
        Instantiate(bullet, creationPosition, transform.rotation);
        Instantiate(gunShot, transform.position, transform.rotation);
        var g = Instantiate(muzzle, transform.position, transform.rotation);
        Destroy(g, 1f);
    }
    /// <summary>
    /// Spawns the empty-magazine click object at this position.
    /// </summary>
    void Click()
    {
        Instantiate(click, transform.position, transform.rotation);
    }
    /// <summary>
    /// Reload routine in six steps. Each step waits reload seconds, then moves one bullet from
    /// reserve to magazine if the reserve is above zero and the magazine holds fewer than six. A
    /// step that cannot load still waits, so the routine takes six reload periods unless Coolito
    /// stops it. Example: magazine 4, reserve 1, reload 0.5 gives 5 and 0 after 0.5 s, later steps
    /// load nothing, and canShoot returns at 3 s.
    /// </summary>
    IEnumerator Cool()
    {
        // Set before the first wait so Update does not start another Cool while this one runs.
        cooling = true;
        // timer is zeroed before each wait. Update keeps adding frame time meanwhile, but cooling
        // blocks the reload check until the routine ends.
        timer = 0;
        yield return new WaitForSeconds(reload);
        // Which counters change depends on player; a value outside 1 to 4 changes none of them.
        if(player == 1)
        {
            // The limit of six caps the magazine, and the reserve must be above zero; each loaded
            // round comes out of the reserve one for one.
            if (PlayerResources.player1maxbullet > 0 && PlayerResources.player1loadedbullet < 6)
            {
                PlayerResources.player1loadedbullet++;
                PlayerResources.player1maxbullet--;
            }
        }
        else if (player == 2)
        {
            if (PlayerResources.player2maxbullet > 0 && PlayerResources.player2loadedbullet < 6)
            {
                PlayerResources.player2loadedbullet++;
                PlayerResources.player2maxbullet--;
            }
        }
        else if (player == 3)
        {
            if (PlayerResources.player3maxbullet > 0 && PlayerResources.player3loadedbullet < 6)
            {
                PlayerResources.player3loadedbullet++;
                PlayerResources.player3maxbullet--;
            }
        }
        else if (player == 4)
        {
            if (PlayerResources.player4maxbullet > 0 && PlayerResources.player4loadedbullet < 6)
            {
                PlayerResources.player4loadedbullet++;
                PlayerResources.player4maxbullet--;
            }
        }
        //2nd Cool
        timer = 0;
        // The second to sixth steps repeat the first, each after another wait of reload seconds.
        yield return new WaitForSeconds(reload);
        if (player == 1)
        {
            if (PlayerResources.player1maxbullet > 0 && PlayerResources.player1loadedbullet < 6)
            {
                PlayerResources.player1loadedbullet++;
                PlayerResources.player1maxbullet--;
            }
        }
        else if (player == 2)
        {
            if (PlayerResources.player2maxbullet > 0 && PlayerResources.player2loadedbullet < 6)
            {
                PlayerResources.player2loadedbullet++;
                PlayerResources.player2maxbullet--;
            }
        }
        else if (player == 3)
        {
            if (PlayerResources.player3maxbullet > 0 && PlayerResources.player3loadedbullet < 6)
            {
                PlayerResources.player3loadedbullet++;
                PlayerResources.player3maxbullet--;
            }
        }
        else if (player == 4)
        {
            if (PlayerResources.player4maxbullet > 0 && PlayerResources.player4loadedbullet < 6)
            {
                PlayerResources.player4loadedbullet++;
                PlayerResources.player4maxbullet--;
            }
        }
        //3rd Cool
        timer = 0;
        yield return new WaitForSeconds(reload);
        if (player == 1)
        {
            if (PlayerResources.player1maxbullet > 0 && PlayerResources.player1loadedbullet < 6)
            {
                PlayerResources.player1loadedbullet++;
                PlayerResources.player1maxbullet--;
            }
        }
        else if (player == 2)
        {
            if (PlayerResources.player2maxbullet > 0 && PlayerResources.player2loadedbullet < 6)
            {
                PlayerResources.player2loadedbullet++;
                PlayerResources.player2maxbullet--;
            }
        }
        else if (player == 3)
        {
            if (PlayerResources.player3maxbullet > 0 && PlayerResources.player3loadedbullet < 6)
            {
                PlayerResources.player3loadedbullet++;
                PlayerResources.player3maxbullet--;
            }
        }
        else if (player == 4)
        {
            if (PlayerResources.player4maxbullet > 0 && PlayerResources.player4loadedbullet < 6)
            {
                PlayerResources.player4loadedbullet++;
                PlayerResources.player4maxbullet--;
            }
        }
        //4th Cool
        timer = 0;
        yield return new WaitForSeconds(reload);
        if (player == 1)
        {
            if (PlayerResources.player1maxbullet > 0 && PlayerResources.player1loadedbullet < 6)
            {
                PlayerResources.player1loadedbullet++;
                PlayerResources.player1maxbullet--;
            }
        }
        else if (player == 2)
        {
            if (PlayerResources.player2maxbullet > 0 && PlayerResources.player2loadedbullet < 6)
            {
                PlayerResources.player2loadedbullet++;
                PlayerResources.player2maxbullet--;
            }
        }
        else if (player == 3)
        {
            if (PlayerResources.player3maxbullet > 0 && PlayerResources.player3loadedbullet < 6)
            {
                PlayerResources.player3loadedbullet++;
                PlayerResources.player3maxbullet--;
            }
        }
        else if (player == 4)
        {
            if (PlayerResources.player4maxbullet > 0 && PlayerResources.player4loadedbullet < 6)
            {
                PlayerResources.player4loadedbullet++;
                PlayerResources.player4maxbullet--;
            }
        }
        //5th Cool
        timer = 0;
        yield return new WaitForSeconds(reload);
        if (player == 1)
        {
            if (PlayerResources.player1maxbullet > 0 && PlayerResources.player1loadedbullet < 6)
            {
                PlayerResources.player1loadedbullet++;
                PlayerResources.player1maxbullet--;
            }
        }
        else if (player == 2)
        {
            if (PlayerResources.player2maxbullet > 0 && PlayerResources.player2loadedbullet < 6)
            {
                PlayerResources.player2loadedbullet++;
                PlayerResources.player2maxbullet--;
            }
        }
        else if (player == 3)
        {
            if (PlayerResources.player3maxbullet > 0 && PlayerResources.player3loadedbullet < 6)
            {
                PlayerResources.player3loadedbullet++;
                PlayerResources.player3maxbullet--;
            }
        }
        else if (player == 4)
        {
            if (PlayerResources.player4maxbullet > 0 && PlayerResources.player4loadedbullet < 6)
            {
                PlayerResources.player4loadedbullet++;
                PlayerResources.player4maxbullet--;
            }
        }
        //6th Cool
        timer = 0;
        yield return new WaitForSeconds(reload);
        if (player == 1)
        {
            if (PlayerResources.player1maxbullet > 0 && PlayerResources.player1loadedbullet < 6)
            {
                PlayerResources.player1loadedbullet++;
                PlayerResources.player1maxbullet--;
            }
        }
        else if (player == 2)
        {
            if (PlayerResources.player2maxbullet > 0 && PlayerResources.player2loadedbullet < 6)
            {
                PlayerResources.player2loadedbullet++;
                PlayerResources.player2maxbullet--;
            }
        }
        else if (player == 3)
        {
            if (PlayerResources.player3maxbullet > 0 && PlayerResources.player3loadedbullet < 6)
            {
                PlayerResources.player3loadedbullet++;
                PlayerResources.player3maxbullet--;
            }
        }
        else if (player == 4)
        {
            if (PlayerResources.player4maxbullet > 0 && PlayerResources.player4loadedbullet < 6)
            {
                PlayerResources.player4loadedbullet++;
                PlayerResources.player4maxbullet--;
            }
        }
        // Reached only when all six steps finish; it sets canShoot again even if the magazine is
        // still empty.
        canShoot = true;
        // With timer back at zero, the next idle reload comes ten seconds after this one ends,
        // unless a shot resets it sooner.
        timer = 0;
        // Cleared last so Update may start a new Cool, which happens at once if the magazine is
        // still empty.
        cooling = false;
    }
    /// <summary>
    /// Post-shot cooldown, started by every shot in Update.
    /// </summary>
    IEnumerator Coolito()
    {
        // Halts any running Cool by name, keeping rounds already loaded. cooling must then be
        // cleared here, or Update would never start another Cool.
        StopCoroutine("Cool");
        cooling = false;
        // Restarts the idle countdown from this shot.
        timer = 0;
        yield return new WaitForSeconds(coolDown);
        // Leaves cooling alone, so a Cool that Update began meanwhile, after an empty magazine,
        // keeps running.
        canShoot = true;
    }
}
