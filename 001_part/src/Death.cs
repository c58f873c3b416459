/*
 * Tracks health for players, zombies and NPCs and turns reaching zero into a death outcome. Each
 * frame, Update regenerates on map 0 or applies hunger elsewhere, eats stored food from the static
 * PlayerResources slot chosen by player, and caps health. At zero it clears that slot's ammo and
 * upgrades and calls Zombify, which leaves a corpse or swaps in a zombie prefab. A zombie at zero
 * leaves a corpse, drops bullet pickups and sets MapChooser flags. The hit handlers route damage
 * through healthDown, which scales it by difficulty and the Def upgrade and resets the timer
 * shared with regen and hunger.
 */
using System.Globalization;

using Rewired;

using UnityEngine;

public class Death : MonoBehaviour
{
    /// <summary>
    /// Current health. Start copies the inspector value into fullHealth, and for slots 1 to 4
    /// Update caps it each frame at 12, or 18 with the Vit upgrade.
    /// </summary>
    public float health;
    public float deathTime;
    /// <summary>
    /// Ceiling for AutoRegen, taken from health in Start.
    /// </summary>
    float fullHealth;
    /// <summary>
    /// Seconds counter shared by AutoRegen and Hunger. healthDown zeroes it, so any damage restarts
    /// the regen or hunger countdown.
    /// </summary>
    float timer;
    Collider col;
    public GameObject character;
    GameObject deadBody;
    Rigidbody rb;
    public GameObject zombieModel;
    public GameObject deadModel;
    public GameObject zombieNPC;
    public GameObject weapon;
    public GameObject aim;
    public GameObject optsound;

    /// <summary>
    /// Set once the death outcome (corpse, zombie or NPC zombie) has been spawned. Later frames
    /// that still have health at or below zero do not spawn it again and only destroy the weapon.
    /// </summary>
    bool dead;

    /// <summary>
    /// Chooses which half of Update runs. False gives the living path with food, regen and
    /// zombification; true gives the zombie death path and the tagged attack damage in
    /// OnCollisionEnter.
    /// </summary>
    public bool zombie;

    /// <summary>
    /// When true, stored food is not eaten and Zombify leaves a corpse instead of a zombie. Start
    /// resets it to false.
    /// </summary>
    public bool optOut;

    /// <summary>
    /// Set in Start from Food.count, limited to 3.
    /// </summary>
    public int runFood;


    public bool hit;

    public GameObject bullet;
    /// <summary>
    /// Ammo carried into death. It is set from the slot's loaded plus reserve bullets when a player
    /// dies and handed to the spawned zombie. When that zombie dies, it is spawned as that many
    /// bullet pickups.
    /// </summary>
    public int bullets;

    public GameObject blood;

    bool run;

    /// <summary>
    /// Player slot 1 to 4 selects which static PlayerResources and PlayerUpgrades fields are read
    /// and written; 0 takes damage unscaled.
    /// </summary>
    public int player;

    /// <summary>
    /// Passed on to spawned zombies; several of the destroy calls only run when it is assigned.
    /// </summary>
    public PlayerManager pm;

    /// <summary>
    /// Flags the character for the direct corpse path in the zombie branch and for being zeroed
    /// while Monolith.endgame is set.
    /// </summary>
    public bool playerNPC;

    public GameObject heal;

    /// <summary>
    /// Default damage values, replaced by ReadCSV when a CSVTable component is present.
    /// </summary>
    float attackLow = 0.5f;
    float attackHigh = 1.0f;
    float attackMax = 2.0f;


    // Use this for initialization
    void Start()
    {
        // Loads the attack values before any handler can deal damage.
        ReadCSV ();
        // Copies Food.count into runFood, limited to 3: a count of 5 gives 3. A negative count
        // matches no branch and leaves runFood unchanged.
        if (Food.count >= 3)
        {
            runFood = 3;
        }
        if (Food.count == 2)
        {
            runFood = 2;
        }
        if (Food.count == 1)
        {
            runFood = 1;
        }
        if (Food.count == 0)
        {
            runFood = 0;
        }
        optOut = false;

        // Taken from the inspector value, so AutoRegen heals back to the starting health, not to
        // the 12 or 18 cap.
        fullHealth = health;
        // Cached for Zombify and the zombie branch, which disable the collider and make the body
        // kinematic at death.
        col = GetComponent<Collider>();
        rb = GetComponent<Rigidbody>();
    }

    /// <summary>
    /// Replaces the three attack values with the Attack_Low, Attack_High and Attack_Max rows of the
    /// attached CSVTable. They are parsed with the invariant culture, so a decimal point reads the
    /// same under any system locale. Without the component the defaults stay.
    /// </summary>
    void ReadCSV()
    {
        CSVTable csv = transform.GetComponent<CSVTable>();
        if (csv) {
            attackLow = float.Parse (csv.Find_id ("Attack_Low").value, CultureInfo.InvariantCulture);
            attackHigh = float.Parse (csv.Find_id ("Attack_High").value, CultureInfo.InvariantCulture);
            attackMax = float.Parse (csv.Find_id ("Attack_Max").value, CultureInfo.InvariantCulture);
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so while endgame holds, such an NPC cannot keep any health and goes
        // down the death path.
        if (playerNPC && Monolith.endgame)
        {
            health = 0;
        }

        if (zombie == false)
        {
            // Map 0 regenerates slowly; every other map drains health through hunger instead.
            if (MapManager.currentMap == 0)
            {
                AutoRegen();
            }
            else
            {
                Hunger();
            }
            // Eats one stored food per frame for 3 health, so a stack is used up over consecutive
            // frames. The shared health value is copied before the cap below. Example without Vit:
            // health 10 and 2 food give 13, capped to 12, then 15, capped to 12, and food reaches
            // 0.
            if (player == 1)
            {
                if (PlayerResources.player1food>0 && !optOut)
                {
                    health += 3;
                    if (heal)
                    {
                        // The heal effect is optional; without a prefab only the health changes.
                        Instantiate (heal, transform.position, Quaternion.identity);
                    }
                    PlayerResources.player1food--;
                }
                PlayerResources.player1health = health;

                // The cap is 18 with the Vit upgrade and 12 without; food eaten at full health is
                // still used up.
                if (PlayerUpgrades.player1Vit)
                {
                    if (health > 18)
                    {
                        health = 18;
                    }
                }
                else
                {
                    if (health > 12)
                    {
                        health = 12;
                    }
                }
            }
            // Slots 2, 3 and 4 repeat the slot 1 steps with their own static fields.
            if (player == 2)
            {
                if (PlayerResources.player2food>0 && !optOut)
                {
                    health += 3;
                    if (heal)
                    {
                        Instantiate (heal, transform.position, Quaternion.identity);
                    }
                    PlayerResources.player2food--;
                }
                PlayerResources.player2health = health;

                if (PlayerUpgrades.player2Vit)
                {
                    if (health > 18)
                    {
                        health = 18;
                    }
                }
                else
                {
                    if (health > 12)
                    {
                        health = 12;
                    }
                }
            }
            if (player == 3)
            {
                if (PlayerResources.player3food>0 && !optOut)
                {
                    health += 3;
                    if (heal)
                    {
                        Instantiate (heal, transform.position, Quaternion.identity);
                    }
                    PlayerResources.player3food--;
                }
                PlayerResources.player3health = health;

                if (PlayerUpgrades.player3Vit)
                {
                    if (health > 18)
                    {
                        health = 18;
                    }
                }
                else
                {
                    if (health > 12)
                    {
                        health = 12;
                    }
                }
            }
            if (player == 4)
            {
                if (PlayerResources.player4food>0 && !optOut)
                {
                    health += 3;
                    if (heal)
                    {
                        Instantiate (heal, transform.position, Quaternion.identity);
                    }
                    PlayerResources.player4food--;
                }
                PlayerResources.player4health = health;

                if (PlayerUpgrades.player4Vit)
                {
                    if (health > 18)
                    {
                        health = 18;
                    }
                }
                else
                {
                    if (health > 12)
                    {
                        health = 12;
                    }
                }
            }
            // Death of a living character. The per-slot blocks only touch static state; the ammo
            // total stays in bullets so Zombify can pass it to the zombie.
            if (health <= 0)
            {
                if (player == 1)
                {
                    // Loaded plus reserve ammo moves into bullets before both counters are
                    // cleared. For example, 6 loaded and 12 reserve give bullets = 18.
                    bullets = PlayerResources.player1loadedbullet + PlayerResources.player1maxbullet;

                    PlayerResources.player1loadedbullet = 0;
                    PlayerResources.player1maxbullet = 0;

                    // Dying clears this slot's three upgrade slots.
                    PlayerUpgrades.player1slotA = 0;
                    PlayerUpgrades.player1slotB = 0;
                    PlayerUpgrades.player1slotC = 0;

                    // At difficulty 4 and above, the character this slot was using
                    // (PlayerManager.playerOne, 1 to 12) is marked dead in CharacterSelect. Any
                    // other value marks nothing.
                    if (SaveOptions.difficulty>=4)
                    {
                        if (PlayerManager.playerOne == 1)
                        {
                            CharacterSelect.survivorDead = true;
                        }
                        if (PlayerManager.playerOne == 2)
                        {
                            CharacterSelect.sheriffDead = true;
                        }
                        if (PlayerManager.playerOne == 3)
                        {
                            CharacterSelect.farmerDead = true;
                        }
                        if (PlayerManager.playerOne == 4)
                        {
                            CharacterSelect.counselorDead = true;
                        }
                        if (PlayerManager.playerOne == 5)
                        {
                            CharacterSelect.drunkDead = true;
                        }
                        if (PlayerManager.playerOne == 6)
                        {
                            CharacterSelect.housewifeDead = true;
                        }
                        if (PlayerManager.playerOne == 7)
                        {
                            CharacterSelect.jockDead = true;
                        }
                        if (PlayerManager.playerOne == 8)
                        {
                            CharacterSelect.nurseDead = true;
                        }
                        if (PlayerManager.playerOne == 9)
                        {
                            CharacterSelect.girlscoutDead = true;
                        }
                        if (PlayerManager.playerOne == 10)
                        {
                            CharacterSelect.gravediggerDead = true;
                        }
                        if (PlayerManager.playerOne == 11)
                        {
                            CharacterSelect.mountainmanDead = true;
                        }
                        if (PlayerManager.playerOne == 12)
                        {
                            CharacterSelect.grimkeyDead = true;
                        }
                    }
                }

                // Slots 2 to 4 repeat the same ammo transfer, upgrade reset and character marking
                // with their own fields.
                if (player == 2)
                {
                    bullets = PlayerResources.player2loadedbullet + PlayerResources.player2maxbullet;

                    PlayerResources.player2loadedbullet = 0;
                    PlayerResources.player2maxbullet = 0;

                    PlayerUpgrades.player2slotA = 0;
                    PlayerUpgrades.player2slotB = 0;
                    PlayerUpgrades.player2slotC = 0;

                    if (SaveOptions.difficulty>=4)
                    {
                        if (PlayerManager.playerTwo == 1)
                        {
                            CharacterSelect.survivorDead = true;
                        }
                        if (PlayerManager.playerTwo == 2)
                        {
                            CharacterSelect.sheriffDead = true;
                        }
                        if (PlayerManager.playerTwo == 3)
                        {
                            CharacterSelect.farmerDead = true;
                        }
                        if (PlayerManager.playerTwo == 4)
                        {
                            CharacterSelect.counselorDead = true;
                        }
                        if (PlayerManager.playerTwo == 5)
                        {
                            CharacterSelect.drunkDead = true;
                        }
                        if (PlayerManager.playerTwo == 6)
                        {
                            CharacterSelect.housewifeDead = true;
                        }
                        if (PlayerManager.playerTwo == 7)
                        {
                            CharacterSelect.jockDead = true;
                        }
                        if (PlayerManager.playerTwo == 8)
                        {
                            CharacterSelect.nurseDead = true;
                        }
                        if (PlayerManager.playerTwo == 9)
                        {
                            CharacterSelect.girlscoutDead = true;
                        }
                        if (PlayerManager.playerTwo == 10)
                        {
                            CharacterSelect.gravediggerDead = true;
                        }
                        if (PlayerManager.playerTwo == 11)
                        {
                            CharacterSelect.mountainmanDead = true;
                        }
                        if (PlayerManager.playerTwo == 12)
                        {
                            CharacterSelect.grimkeyDead = true;
                        }
                    }
                }

                if (player == 3)
                {
                    bullets = PlayerResources.player3loadedbullet + PlayerResources.player3maxbullet;

                    PlayerResources.player3loadedbullet = 0;
                    PlayerResources.player3maxbullet = 0;

                    PlayerUpgrades.player3slotA = 0;
                    PlayerUpgrades.player3slotB = 0;
                    PlayerUpgrades.player3slotC = 0;

                    if (SaveOptions.difficulty>=4)
                    {
                        if (PlayerManager.playerThree == 1)
                        {
                            CharacterSelect.survivorDead = true;
                        }
                        if (PlayerManager.playerThree == 2)
                        {
                            CharacterSelect.sheriffDead = true;
                        }
                        if (PlayerManager.playerThree == 3)
                        {
                            CharacterSelect.farmerDead = true;
                        }
                        if (PlayerManager.playerThree == 4)
                        {
                            CharacterSelect.counselorDead = true;
                        }
                        if (PlayerManager.playerThree == 5)
                        {
                            CharacterSelect.drunkDead = true;
                        }
                        if (PlayerManager.playerThree == 6)
                        {
                            CharacterSelect.housewifeDead = true;
                        }
                        if (PlayerManager.playerThree == 7)
                        {
                            CharacterSelect.jockDead = true;
                        }
                        if (PlayerManager.playerThree == 8)
                        {
                            CharacterSelect.nurseDead = true;
                        }
                        if (PlayerManager.playerThree == 9)
                        {
                            CharacterSelect.girlscoutDead = true;
                        }
                        if (PlayerManager.playerThree == 10)
                        {
                            CharacterSelect.gravediggerDead = true;
                        }
                        if (PlayerManager.playerThree == 11)
                        {
                            CharacterSelect.mountainmanDead = true;
                        }
                        if (PlayerManager.playerThree == 12)
                        {
                            CharacterSelect.grimkeyDead = true;
                        }
                    }
                }

                if (player == 4)
                {
                    bullets = PlayerResources.player4loadedbullet + PlayerResources.player4maxbullet;

                    PlayerResources.player4loadedbullet = 0;
                    PlayerResources.player4maxbullet = 0;

                    PlayerUpgrades.player4slotA = 0;
                    PlayerUpgrades.player4slotB = 0;
                    PlayerUpgrades.player4slotC = 0;

                    if (SaveOptions.difficulty>=4)
                    {
                        if (PlayerManager.playerFour == 1)
                        {
                            CharacterSelect.survivorDead = true;
                        }
                        if (PlayerManager.playerFour == 2)
                        {
                            CharacterSelect.sheriffDead = true;
                        }
                        if (PlayerManager.playerFour == 3)
                        {
                            CharacterSelect.farmerDead = true;
                        }
                        if (PlayerManager.playerFour == 4)
                        {
                            CharacterSelect.counselorDead = true;
                        }
                        if (PlayerManager.playerFour == 5)
                        {
                            CharacterSelect.drunkDead = true;
                        }
                        if (PlayerManager.playerFour == 6)
                        {
                            CharacterSelect.housewifeDead = true;
                        }
                        if (PlayerManager.playerFour == 7)
                        {
                            CharacterSelect.jockDead = true;
                        }
                        if (PlayerManager.playerFour == 8)
                        {
                            CharacterSelect.nurseDead = true;
                        }
                        if (PlayerManager.playerFour == 9)
                        {
                            CharacterSelect.girlscoutDead = true;
                        }
                        if (PlayerManager.playerFour == 10)
                        {
                            CharacterSelect.gravediggerDead = true;
                        }
                        if (PlayerManager.playerFour == 11)
                        {
                            CharacterSelect.mountainmanDead = true;
                        }
                        if (PlayerManager.playerFour == 12)
                        {
                            CharacterSelect.grimkeyDead = true;
                        }
                    }
                }

                // Called on every frame health stays at or below zero; the dead flag inside
                // Zombify keeps the outcome from being spawned twice.
                Zombify();
            }
        }
        else
        {
            // Zombie path: reaching zero health ends the zombie.
            if (health <= 0)
            {
                // NPC zombies leave a corpse carrying this object's name and are destroyed at
                // once, without dropping ammo or touching any totals.
                if (playerNPC)
                {
                    if (!dead)
                    {
                        Vector3 corpsePosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        GameObject body = Instantiate(deadModel, corpsePosition, Quaternion.Euler(7.514282f, transform.position.y+0.1f, transform.position.z)) as GameObject;
                        body.name = gameObject.name;
                        dead = true;
                        Destroy(transform.gameObject);
                    }
                }
                else
                {
                    // The zombie is hidden and frozen right away, so it stops colliding and moving
                    // while the corpse is spawned.
                    col.enabled = false;
                    character.SetActive(false);
                    rb.isKinematic = true;
                    if (aim)
                    {
                        aim.SetActive(false);
                    }
                    if (!dead)
                    {
                        Vector3 corpsePosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        GameObject body = Instantiate(deadModel, corpsePosition, Quaternion.Euler(7.514282f, transform.position.y+0.1f, transform.position.z)) as GameObject;
                        body.name = gameObject.name;

                        // Drops one bullet prefab per carried bullet at the zombie's position;
                        // with bullets at 0 nothing spawns.
                        if (bullet)
                        {
                            for (int i = 0; i < bullets; i++)
                            {
                                Instantiate(bullet, transform.position, transform.rotation);
                            }
                        }
                        // Counts this death in the TrackTotal lives total.
                        TrackTotal.lives++;
                        dead = true;
                        // Death flags match on the object name, which a zombie takes from the
                        // player in Zombify.
                        if (transform.name == "Player1")
                        {
                            MapChooser.player1Dead = true;
                        }
                        if (transform.name == "Player2")
                        {
                            MapChooser.player2Dead = true;
                        }
                        if (transform.name == "Player3")
                        {
                            MapChooser.player3Dead = true;
                        }
                        if (transform.name == "Player4")
                        {
                            MapChooser.player4Dead = true;
                        }

                        if (pm)
                        {
                            Destroy(gameObject);
                        }
                        else
                        {
                            Destroy(gameObject);
                        }

                    }
                    else
                    {
                        // On later frames, if the object still exists, only the weapon is removed.
                        Destroy(weapon);
                    }
                }
            }


            // This block is outside the health check. On map 0, a zombie with zombieNPC assigned
            // is replaced by that prefab on its first frame, whatever its health.
            if (MapManager.currentMap == 0)
            {
                if (zombieNPC)
                {
                    if (!dead)
                    {
                        Vector3 corpsePosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                        GameObject npcZombie = Instantiate(zombieNPC, corpsePosition, transform.rotation) as GameObject;
                        npcZombie.name = gameObject.name + "ZombieNPC";
                        npcZombie.transform.parent = gameObject.transform.parent;
                        // The NPC zombie takes this name with a suffix, this parent and these
                        // bullets, so its own death can drop them.
                        npcZombie.GetComponent<Death>().bullets = bullets;
                        dead = true;
                        if (transform.name == "Player1")
                        {
                            MapChooser.player1Dead = true;
                        }
                        if (transform.name == "Player2")
                        {
                            MapChooser.player2Dead = true;
                        }
                        if (transform.name == "Player3")
                        {
                            MapChooser.player3Dead = true;
                        }
                        if (transform.name == "Player4")
                        {
                            MapChooser.player4Dead = true;
                        }


                        // The original is destroyed only when pm is set; otherwise it stays with
                        // dead set, and later frames destroy its weapon.
                        if (pm)
                        {
                            Destroy(gameObject);
                        }
                    }
                    else
                    {
                        Destroy(weapon);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Spawns the zombie prefab upright at this position and hands it this object's bullets and pm
    /// on both its Death and Players components, then queues this object for destruction. Unity
    /// removes it only after the current frame's updates, and Zombify relies on that when it keeps
    /// using name and parent after this call.
    /// </summary>
    void CreateZombie()
    {
        Vector3 corpsePosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        deadBody = Instantiate(zombieModel, corpsePosition, Quaternion.identity) as GameObject;
        deadBody.GetComponent<Death>().bullets = bullets;
        Players zombieScript = deadBody.GetComponent<Players>();
        deadBody.GetComponent<Death>().pm = pm;
        zombieScript.pm = pm;
        Destroy(gameObject);
    }

    /// <summary>
    /// Ends a living character: it is hidden and frozen first. On the first call it either leaves a
    /// corpse or becomes a zombie, and both outcomes wipe the slot's resources; later calls only
    /// destroy the weapon.
    /// </summary>
    void Zombify()
    {
        col.enabled = false;
        character.SetActive(false);
        rb.isKinematic = true;
        if (aim)
        {
            aim.SetActive(false);
        }
        if (!dead)
        {

            // Opting out or dying on map 0 leaves a corpse instead of a zombie.
            if (optOut || MapManager.currentMap == 0)
            {
                Vector3 corpsePosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                if (optsound)
                {
                    Instantiate(optsound, transform.position, transform.rotation);
                }
                deadBody = Instantiate(deadModel, corpsePosition, Quaternion.Euler(7.514282f, transform.position.y+0.1f, transform.position.z)) as GameObject;
                // The body suffix keeps the corpse from matching the Player1 to Player4 name
                // checks.
                deadBody.name = gameObject.name + "body";
                // These resource wipes key on the object name, not on the player field used
                // elsewhere in this class.
                if (transform.name == "Player1")
                {
                    PlayerResources.player1resource = 0;
                    PlayerResources.player1rawfood = 0;
                    PlayerResources.player1food = 0;
                    PlayerResources.player1loadedbullet = 0;
                    PlayerResources.player1maxbullet = 0;
                    PlayerResources.player1level = 0;
                    PlayerUpgrades.player1slotA = 0;
                    PlayerUpgrades.player1slotB = 0;
                    PlayerUpgrades.player1slotC = 0;

                }
                if (transform.name == "Player2")
                {
                    PlayerResources.player2resource = 0;
                    PlayerResources.player2rawfood = 0;
                    PlayerResources.player2food = 0;
                    PlayerResources.player2loadedbullet = 0;
                    PlayerResources.player2maxbullet = 0;
                    PlayerResources.player2level = 0;
                    PlayerUpgrades.player2slotA = 0;
                    PlayerUpgrades.player2slotB = 0;
                    PlayerUpgrades.player2slotC = 0;

                }
                if (transform.name == "Player3")
                {
                    PlayerResources.player3resource = 0;
                    PlayerResources.player3rawfood = 0;
                    PlayerResources.player3food = 0;
                    PlayerResources.player3loadedbullet = 0;
                    PlayerResources.player3maxbullet = 0;
                    PlayerResources.player3level = 0;
                    PlayerUpgrades.player3slotA = 0;
                    PlayerUpgrades.player3slotB = 0;
                    PlayerUpgrades.player3slotC = 0;

                }
                if (transform.name == "Player4")
                {
                    PlayerResources.player4resource = 0;
                    PlayerResources.player4rawfood = 0;
                    PlayerResources.player4food = 0;
                    PlayerResources.player4loadedbullet = 0;
                    PlayerResources.player4maxbullet = 0;
                    PlayerResources.player4level = 0;
                    PlayerUpgrades.player4slotA = 0;
                    PlayerUpgrades.player4slotB = 0;
                    PlayerUpgrades.player4slotC = 0;

                }

            }
            else
            {
                // Zombie outcome: the new zombie takes this object's parent and name, so
                // name-based checks on it later still find the same player slot.
                CreateZombie();
                deadBody.transform.parent = gameObject.transform.parent;
                deadBody.GetComponent<Death>().bullets = bullets;
                deadBody.name = gameObject.name;

                if (transform.name == "Player1")
                {
                    PlayerResources.player1resource = 0;
                    PlayerResources.player1rawfood = 0;
                    PlayerResources.player1food = 0;
                    PlayerResources.player1loadedbullet = 0;
                    PlayerResources.player1maxbullet = 0;
                    PlayerResources.player1level = 0;
                    PlayerUpgrades.player1slotA = 0;
                    PlayerUpgrades.player1slotB = 0;
                    PlayerUpgrades.player1slotC = 0;

                }
                if (transform.name == "Player2")
                {
                    PlayerResources.player2resource = 0;
                    PlayerResources.player2rawfood = 0;
                    PlayerResources.player2food = 0;
                    PlayerResources.player2loadedbullet = 0;
                    PlayerResources.player2maxbullet = 0;
                    PlayerResources.player2level = 0;
                    PlayerUpgrades.player2slotA = 0;
                    PlayerUpgrades.player2slotB = 0;
                    PlayerUpgrades.player2slotC = 0;

                }
                if (transform.name == "Player3")
                {
                    PlayerResources.player3resource = 0;
                    PlayerResources.player3rawfood = 0;
                    PlayerResources.player3food = 0;
                    PlayerResources.player3loadedbullet = 0;
                    PlayerResources.player3maxbullet = 0;
                    PlayerResources.player3level = 0;
                    PlayerUpgrades.player3slotA = 0;
                    PlayerUpgrades.player3slotB = 0;
                    PlayerUpgrades.player3slotC = 0;

                }
                if (transform.name == "Player4")
                {
                    PlayerResources.player4resource = 0;
                    PlayerResources.player4rawfood = 0;
                    PlayerResources.player4food = 0;
                    PlayerResources.player4loadedbullet = 0;
                    PlayerResources.player4maxbullet = 0;
                    PlayerResources.player4level = 0;
                    PlayerUpgrades.player4slotA = 0;
                    PlayerUpgrades.player4slotB = 0;
                    PlayerUpgrades.player4slotC = 0;

                }
            }
            // Marks death and sets the MapChooser flag for the named player in both outcomes.
            dead = true;
            if (transform.name == "Player1")
            {
                MapChooser.player1Dead = true;
            }
            if (transform.name == "Player2")
            {
                MapChooser.player2Dead = true;
            }
            if (transform.name == "Player3")
            {
                MapChooser.player3Dead = true;
            }
            if (transform.name == "Player4")
            {
                MapChooser.player4Dead = true;
            }

            // && binds tighter than ||, so this reads (optOut and pm) or (map 0 and pm). The
            // zombie outcome has already queued destruction in CreateZombie.
            if ((optOut) && (pm) || MapManager.currentMap == 0 && (pm))
            {
                Destroy(gameObject);
            }
        }
        else
        {
            // Repeat calls after death only remove the weapon.
            Destroy(weapon);
        }

    }

    /// <summary>
    /// While below fullHealth, gains 1 health once timer has collected more than 5 seconds of frame
    /// time, then restarts the count. Health can pass fullHealth by a fraction, for example 11.5 of
    /// 12 becomes 12.5, and only slots 1 to 4 are then clamped in Update.
    /// </summary>
    void AutoRegen()
    {
        if (health < fullHealth)
        {
            if (timer > 5)
            {
                health += 1;
                timer = 0;
            }
            else
            {
                timer += 1 * Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// On difficulty 1 and above, loses 1 health per 30 seconds counted in timer, but only while
    /// health is above 3. Hunger alone therefore stays above 2: for example, 3.5 drops to 2.5 and
    /// then stops. At 3 or below the timer stops advancing.
    /// </summary>
    void Hunger()
    {
        if (SaveOptions.difficulty >= 1 && health>3)
        {
            if (timer > 30)
            {
                health -= 1;
                timer = 0;
            }
            else
            {
                timer += 1 * Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Applies a hit: spawns a blood effect removed after 100 seconds, subtracts the damage, then
    /// zeroes timer and sets hit. Slot 0 takes the raw amount. Slots 1 to 4 take it scaled unless
    /// Cheats.invulnerable is set. With Def, the factor is 1/2, 1/1.5 or 1/1.25 for difficulty 0, 1
    /// or 2+; without Def it is 1/1.5, 1 or 1.5. For amount 1 at difficulty 2 that is 0.8 with Def
    /// and 1.5 without. A negative difficulty or a player value outside 0 to 4 deals nothing.
    /// </summary>
    void healthDown(float amount)
    {
        GameObject bloodClone = Instantiate(blood, transform.position, transform.rotation) as GameObject;
        Destroy(bloodClone, 100.0f);

        if (player == 0)
        {
            health -= amount;
        }
        if (player == 1)
        {
            if (Cheats.invulnerable)
            {

            }
            else
            {
                if (PlayerUpgrades.player1Def)
                {
                    if (SaveOptions.difficulty == 0)
                    {
                        health -= (amount) / 2;
                    }
                    if (SaveOptions.difficulty == 1)
                    {
                        health -= (amount) / 1.5f;
                    }
                    if (SaveOptions.difficulty >= 2)
                    {
                        health -= (amount) / 1.25f;
                    }
                }
                else
                {
                    if (SaveOptions.difficulty == 0)
                    {
                        health -= (amount) / 1.5f;
                    }
                    if (SaveOptions.difficulty == 1)
                    {
                        health -= (amount);
                    }
                    if (SaveOptions.difficulty >= 2)
                    {
                        health -= (amount) * 1.5f;
                    }
                }
            }
        }
        if (player == 2)
        {
            if (!Cheats.invulnerable)
            {
                if (PlayerUpgrades.player2Def)
                {

                    if (SaveOptions.difficulty == 0)
                    {
                        health -= (amount) / 2;
                    }
                    if (SaveOptions.difficulty == 1)
                    {
                        health -= (amount) / 1.5f;
                    }
                    if (SaveOptions.difficulty >= 2)
                    {
                        health -= (amount) / 1.25f;
                    }
                }
                else
                {
                    if (SaveOptions.difficulty == 0)
                    {
                        health -= (amount) / 1.5f;
                    }
                    if (SaveOptions.difficulty == 1)
                    {
                        health -= (amount);
                    }
                    if (SaveOptions.difficulty >= 2)
                    {
                        health -= (amount) * 1.5f;
                    }
                }
            }
        }
        if (player == 3)
        {
            if (!Cheats.invulnerable)
            {
                if (PlayerUpgrades.player3Def)
                {

                    if (SaveOptions.difficulty == 0)
                    {
                        health -= (amount) / 2;
                    }
                    if (SaveOptions.difficulty == 1)
                    {
                        health -= (amount) / 1.5f;
                    }
                    if (SaveOptions.difficulty >= 2)
                    {
                        health -= (amount) / 1.25f;
                    }
                }
                else
                {
                    if (SaveOptions.difficulty == 0)
                    {
                        health -= (amount) / 1.5f;
                    }
                    if (SaveOptions.difficulty == 1)
                    {
                        health -= (amount);
                    }
                    if (SaveOptions.difficulty >= 2)
                    {
                        health -= (amount) * 1.5f;
                    }
                }
            }
        }
        if (player == 4)
        {
            if (!Cheats.invulnerable)
            {
                if (PlayerUpgrades.player4Def)
                {

                    if (SaveOptions.difficulty == 0)
                    {
                        health -= (amount) / 2;
                    }
                    if (SaveOptions.difficulty == 1)
                    {
                        health -= (amount) / 1.5f;
                    }
                    if (SaveOptions.difficulty >= 2)
                    {
                        health -= (amount) / 1.25f;
                    }
                }
                else
                {
                    if (SaveOptions.difficulty == 0)
                    {
                        health -= (amount) / 1.5f;
                    }
                    if (SaveOptions.difficulty == 1)
                    {
                        health -= (amount);
                    }
                    if (SaveOptions.difficulty >= 2)
                    {
                        health -= (amount) * 1.5f;
                    }
                }
            }
        }
        timer = 0;
        hit = true;
        if (zombie)
        {
            hit = true;
        }
    }
    /// <summary>
    /// Heal-tagged triggers give living characters 3 health with no cap here; Update clamps slots 1
    /// to 4 on the next frame. Fire triggers deal attackLow through healthDown.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Heal")
        {
            if (zombie == false)
            {
                health += 3;
                if (heal)
                {
                    Instantiate(heal, transform.position, Quaternion.identity);
                }
            }
        }
        if (other.gameObject.tag == "Fire")
        {


            healthDown(attackLow);
        }
    }

    /// <summary>
    /// Same as the trigger handler, except that each Fire particle collision deals attackLow / 2.5,
    /// so 0.5 becomes 0.2 before healthDown scales it.
    /// </summary>
    void OnParticleCollision(GameObject other)
    {
        if (other.gameObject.tag == "Heal")
        {
            if (zombie == false)
            {
                health += 3;
                if (heal)
                {
                    Instantiate(heal, transform.position, Quaternion.identity);
                }
            }
        }
        if (other.gameObject.tag == "Fire")
        {
            healthDown(attackLow/2.5f);
        }
    }

    /// <summary>
    /// Tagged attack objects only damage zombies not named NPC; Fire and Explosion collisions
    /// damage anything carrying this component.
    /// </summary>
    void OnCollisionEnter(Collision hit)
    {

        if (zombie)
        {
            if (transform.name != "NPC")
            {

                // Tags are tested from strongest to weakest, and only the first match applies. The
                // attacker's name, Player1Attack to Player4Attack, picks the Rewired player at
                // index 0 to 3 whose controller rumbles. Stronger tags rumble longer, from 0.25
                // down to 0.1 seconds.
                if (hit.gameObject.CompareTag("Attack_Max"))
                {
                    healthDown(attackMax);
                    int playerID = 0;
                    float motorLevel = 1.0f; // Vibrate motor 0 at full speed
                    float duration = 0.25f; // Vibrate for 0.25 seconds
                    if (hit.transform.name == "Player1Attack")
                        ReInput.players.Players[0].SetVibration(playerID, motorLevel, duration);
                    if (hit.transform.name == "Player2Attack")
                        ReInput.players.Players[1].SetVibration(playerID, motorLevel, duration);
                    if (hit.transform.name == "Player3Attack")
                        ReInput.players.Players[2].SetVibration(playerID, motorLevel, duration);
                    if (hit.transform.name == "Player4Attack")
                        ReInput.players.Players[3].SetVibration(playerID, motorLevel, duration);
                }else
                    if (hit.gameObject.CompareTag("Attack_High"))
                    {
                        healthDown(attackMax);
                        int playerID = 0;
                        float motorLevel = 1.0f; // Vibrate motor 0 at full speed
                        float duration = 0.2f; // Vibrate for 0.2 seconds
                        if (hit.transform.name == "Player1Attack")
                            ReInput.players.Players[0].SetVibration(playerID, motorLevel, duration);
                        if (hit.transform.name == "Player2Attack")
                            ReInput.players.Players[1].SetVibration(playerID, motorLevel, duration);
                        if (hit.transform.name == "Player3Attack")
                            ReInput.players.Players[2].SetVibration(playerID, motorLevel, duration);
                        if (hit.transform.name == "Player4Attack")
                            ReInput.players.Players[3].SetVibration(playerID, motorLevel, duration);
                    }
                    else
                        if (hit.gameObject.CompareTag("Attack_Medium"))
                        {
                            healthDown(attackHigh);
                            int playerID = 0;
                            float motorLevel = 1.0f; // Vibrate motor 0 at full speed
                            float duration = 0.15f; // Vibrate for 0.15 seconds
                            if (hit.transform.name == "Player1Attack")
                                ReInput.players.Players[0].SetVibration(playerID, motorLevel, duration);
                            if (hit.transform.name == "Player2Attack")
                                ReInput.players.Players[1].SetVibration(playerID, motorLevel, duration);
                            if (hit.transform.name == "Player3Attack")
                                ReInput.players.Players[2].SetVibration(playerID, motorLevel, duration);
                            if (hit.transform.name == "Player4Attack")
                                ReInput.players.Players[3].SetVibration(playerID, motorLevel, duration);

                        }
                        else
                            if (hit.gameObject.CompareTag("Attack_Low"))
                            {
                                healthDown(attackHigh);
                                int playerID = 0;
                                float motorLevel = 1.0f; // Vibrate motor 0 at full speed
                                float duration = 0.1f; // Vibrate for 0.1 seconds
                                if (hit.transform.name == "Player1Attack")
                                    ReInput.players.Players[0].SetVibration(playerID, motorLevel, duration);
                                if (hit.transform.name == "Player2Attack")
                                    ReInput.players.Players[1].SetVibration(playerID, motorLevel, duration);
                                if (hit.transform.name == "Player3Attack")
                                    ReInput.players.Players[2].SetVibration(playerID, motorLevel, duration);
                                if (hit.transform.name == "Player4Attack")
                                    ReInput.players.Players[3].SetVibration(playerID, motorLevel, duration);

                            }
            }
        }
        if (hit.gameObject.CompareTag("Fire"))
        {
            healthDown(attackLow);
        }
        if (hit.gameObject.CompareTag("Explosion"))
        {
            // Explosions deal twice attackMax, 4 with the defaults, before healthDown scaling, and
            // set the static CameraShake duration and amount.
            healthDown(attackMax*2);
            CameraShake.shakeDuration = 0.5f;
            CameraShake.shakeAmount = 0.5f;
        }
    }
}
