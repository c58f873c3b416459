/*
 * Runs a companion dog that picks one of three behaviours each frame: return home, follow or sit
 * by a player, or chase and bite a zombie. Trigger contacts supply the player and zombie targets,
 * and a target is dropped once it is farther than maxDist. When a player touches the dog,
 * OnCollisionStay records which player it is and opens a command menu. In that menu Square toggles
 * follow and sit, and Circle spends a shared bone to raise health. Health ranges from 0 to 3,
 * loses 0.2 every ten minutes and must exceed 1 for commands to work. The static started flag, set
 * by the first command or feeding, gates combat and the return home.
 */
using UnityEngine;
using System.Collections;

public class Dog : MonoBehaviour
{
    /// <summary>
    /// Set only while empty, by OnTriggerEnter. Cleared once it is farther than maxDist or by
    /// ClearTarget.
    /// </summary>
    public GameObject targetPlayer;
    /// <summary>
    /// The zombie being chased. Set only while empty, by OnTriggerEnter, and dropped beyond maxDist
    /// or when the player strays more than 15 units away.
    /// </summary>
    public GameObject targetZombie;
    /// <summary>
    /// The object LookAtTarget turns toward, copied each frame from whichever target is being
    /// served.
    /// </summary>
    public GameObject targetLook;
    public float npcSpeed;
    /// <summary>
    /// Within this distance of the player, FollowTarget stops moving and plays state 4.
    /// </summary>
    public float minDist;
    /// <summary>
    /// Any target farther than this is forgotten.
    /// </summary>
    public float maxDist = 10f;
    /// <summary>
    /// Scratch rotation that keeps only the current yaw and is the start point of each Slerp.
    /// </summary>
    Quaternion smoothRotate;
    public DogAnim anim;
    /// <summary>
    /// Becomes true the first time a player is seen. Until then LookAtTarget skips the player
    /// distance check.
    /// </summary>
    bool follow;
    /// <summary>
    /// Set 0.45 s after a player is first seen, by Wake. Moving toward and turning to the player
    /// wait for it.
    /// </summary>
    public bool woke;
    /// <summary>
    /// True while a touching player's command menu should be shown. Cleared when that player walks
    /// more than 2 units away.
    /// </summary>
    bool menu;
    /// <summary>
    /// Latches a touch so OnCollisionStay does not re-pick the player every physics step. Cleared
    /// by any command or by walking away.
    /// </summary>
    bool active;
    /// <summary>
    /// Which player, 1 to 4, owns the menu, and therefore whose inputs Menu reads.
    /// </summary>
    int player;
    GameObject menuPlayer;
    public GameObject options;
    /// <summary>
    /// True means follow and false means sit. Square toggles it.
    /// </summary>
    bool following;
    /// <summary>
    /// Prevents InvokeRepeating("Bite") from being started again while already running.
    /// </summary>
    bool attacking;
    public GameObject teeth;
    /// <summary>
    /// Ranges from 0 to 3. Above 1, commands work and the HUD shows them.
    /// </summary>
    public float health;
    Vector3 homePos;
    /// <summary>
    /// Static, so it is shared by every Dog and never reset here. Start uses it to place the dog at
    /// home.
    /// </summary>
    public static bool started;
    public GameObject siticon;
    public GameObject followicon;
    public GameObject black;

    public TextMesh label;
    public TextMesh feedlabel;

    public GameObject needb;
    public GameObject needbSP;

    public GameObject error;

    public GameObject eat;
    public GameObject bark;

    // Use this for initialization
    void Start()
    {
        // A dog created after another has been started spawns at the same home point that GoHome
        // uses.
        if (started)
        {
            transform.position = new Vector3(-4f, 1f, -2f);
        }
        smoothRotate = transform.rotation;
        transform.name = "Companion NPC";
        // First hunger tick comes after 600 s, then one every 600 s.
        InvokeRepeating("Hunger", 600f, 600f);
    }

    void Hunger()
    {
        // Hunger stops once health is 1 or lower, so it never starves to 0. For example, 1.1
        // becomes 0.9 and then stays.
        if (health > 1f)
        {
            health -= 0.2f;
        }
    }

    void HUD()
    {
        // Language values 0 and 1 get English text. Any higher value gets Spanish.
        if (Game.language <= 1)
        {
            feedlabel.text = "Feed";
        }

        else
        {
            feedlabel.text = "Comida";
        }

        // With commands available, the label and icon show what the next Square press will do:
        // "Follow" while sitting, "Sit" while following.
        if (health > 1f)
        {
            if (black.activeSelf)
            {
                black.SetActive(false);
            }

            if (!following)
            {
                if (!followicon.activeSelf)
                {
                    followicon.SetActive(true);
                }

                if (siticon.activeSelf)
                {
                    siticon.SetActive(false);
                }

                if (Game.language <= 1)
                {
                    label.text = "Follow";
                }

                else
                {
                    label.text = "Persigue";
                }
            }

            else
            {
                if (!siticon.activeSelf)
                {
                    siticon.SetActive(true);
                }

                if (followicon.activeSelf)
                {
                    followicon.SetActive(false);
                }

                if (Game.language <= 1)
                {
                    label.text = "Sit";
                }

                else
                {
                    label.text = "Sentar";
                }
            }
        }

        else
        {
            // At or below 1 health, commands are locked, so the label is blanked, both icons are
            // hidden and the black overlay is shown.
            if (Game.language <= 1)
            {
                label.text = " ";
            }

            else
            {
                label.text = " ";
            }

            if (siticon.activeSelf)
            {
                siticon.SetActive(false);
            }

            if (followicon.activeSelf)
            {
                followicon.SetActive(false);
            }

            if (!black.activeSelf)
            {
                black.SetActive(true);
            }
        }
    }

    void Update()
    {
        HUD();
        // The followed player was destroyed or dropped, so the dog heads home and switches to sit.
        if (targetPlayer == null && following)
        {
            GoHome();
            following = false;
        }

        else if (health > 0f || (Car.driver > 0 && started))
        {
            // Only a player is present. Turn to the player, start the wake delay and either follow
            // or sit with state 0.
            if (targetZombie == null && targetPlayer != null)
            {
                targetLook = targetPlayer;
                if (!woke)
                {
                    StartCoroutine("Wake");
                }

                LookAtTarget();
                if (!follow)
                {
                    follow = true;
                }

                if (following)
                {
                    FollowTarget();
                }

                else
                {
                    anim.animState = 0;
                }

                // Leaving combat resets the latch, so the next zombie starts Bite again.
                CancelInvoke("Bite");
                attacking = false;

                if (teeth.activeSelf)
                {
                    teeth.SetActive(false);
                }
            }

            // Both targets are present. If the player is more than 15 units away, the zombie is
            // abandoned to stay with the player. Otherwise the dog chases the zombie and starts
            // Bite once.
            if (targetZombie != null && targetPlayer != null && started)
            {
                float distP = Vector3.Distance(targetPlayer.transform.position, transform.position);
                if (distP > 15f)
                {
                    targetZombie = null;
                    targetLook = null;

                    if (!follow)
                    {
                        follow = true;
                    }

                    if (following)
                    {
                        FollowTarget();
                    }

                    else
                    {
                        anim.animState = 0;
                    }
                }

                else
                {
                    targetLook = targetZombie;
                    Attack();
                    if (!attacking)
                    {
                        InvokeRepeating("Bite", 0f, 1f);
                        attacking = true;
                    }
                }

                LookAtTarget();
            }

            // Only a zombie is present. Chase it, whoever the dog was following.
            if (targetZombie != null && targetPlayer == null && started)
            {
                targetLook = targetZombie;
                Attack();
                LookAtTarget();

                if (!attacking)
                {
                    InvokeRepeating("Bite", 0f, 1f);
                    attacking = true;
                }
            }

            // Nothing to do after starting, so return home and sit.
            if (targetZombie == null && targetPlayer == null && started)
            {
                GoHome();
                following = false;
                if (teeth.activeSelf)
                {
                    teeth.SetActive(false);
                }
            }

            else if (!woke)
            {
                anim.animState = 30;
            }
        }

        else
        {
            // With no health, and no driven car after starting, health is pinned at 0 and the dog
            // walks home, where GoHome raises it to 0.5.
            health = 0f;
            GoHome();
        }

        // Clamp to the 3 maximum that feeding also respects.
        if (health > 3f)
        {
            health = 3f;
        }

        // Menu runs every frame, whichever behaviour branch was taken.
        Menu();
    }

    /// <summary>
    /// Each call flips the teeth object. Repeated every second, this leaves the teeth on for one
    /// second and off for the next.
    /// </summary>
    void Bite()
    {
        if (!teeth.activeSelf)
        {
            teeth.SetActive(true);
        }

        else
        {
            teeth.SetActive(false);
        }
    }

    void Menu()
    {
        // The menu opens only while no player has a settings box open or is holding L2.
        if (menu && !PlayerManager.p1SettingsBox && !PlayerManager.p2SettingsBox && !PlayerManager.p3SettingsBox && !PlayerManager.p4SettingsBox && !Players.p1L2 && !Players.p2L2 && !Players.p3L2 && !Players.p4L2)
        {
            if (player == 1 && !Players.p1L2)
            {
                // When the menu first opens, the options object is named after this player's
                // control scheme (0 PC, 1 PS4, 2 XBOX) and its rotation is reset.
                if (!options.activeSelf)
                {
                    options.SetActive(true);
                    if (Players.p1Control == 0)
                    {
                        options.transform.name = "PC";
                    }

                    else if (Players.p1Control == 1)
                    {
                        options.transform.name = "PS4";
                    }

                    else if (Players.p1Control == 2)
                    {
                        options.transform.name = "XBOX";
                    }

                    options.transform.rotation = Quaternion.identity;
                }

                // Square toggles follow and sit only above 1 health. The input flag is consumed,
                // so one press toggles once.
                if (Players.p1Square && health > 1f)
                {
                    active = false;
                    started = true;
                    following = !following;
                    Instantiate(bark, transform.position, transform.rotation);
                    Players.p1Square = false;
                }

                if (Players.p1Circle)
                {
                    // Feeding needs a bone and health below 3. It adds 1 (for example 1.8 becomes
                    // 2.8), starts the dog and sets it following.
                    if (PlayerResources.bones > 0 && health < 3f)
                    {
                        PlayerResources.bones--;
                        health++;
                        started = true;
                        following = true;
                        Instantiate(eat, transform.position, transform.rotation);
                    }

                    else if (PlayerResources.bones > 0 && health >= 3f)
                    {
                        // Already full: the bone is kept and only the error effect is spawned.
                        Instantiate(error, transform.position, transform.rotation);
                    }

                    else
                    {
                        // No bones: show the need-bones prompt in the current language above the
                        // dog, plus the error effect.
                        if (Game.language <= 1)
                        {
                            Instantiate(needb, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), transform.rotation);
                        }

                        else
                        {
                            Instantiate(needbSP, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), transform.rotation);
                        }
                        Instantiate(error, transform.position, transform.rotation);
                    }
                    // Circle is consumed whatever the outcome, and active is cleared so a later
                    // touch can rearm the menu.
                    active = false;
                    Players.p1Circle = false;
                }
            }

            if (player == 2 && !Players.p2L2)
            {
                if (!options.activeSelf)
                {
                    options.SetActive(true);
                    if (Players.p2Control == 0)
                    {
                        options.transform.name = "PC";
                    }

                    else if (Players.p2Control == 1)
                    {
                        options.transform.name = "PS4";
                    }

                    else if (Players.p2Control == 2)
                    {
                        options.transform.name = "XBOX";
                    }

                    options.transform.rotation = Quaternion.identity;
                }

                if (Players.p2Square && health > 1f)
                {
                    active = false;
                    started = true;
                    following = !following;
                    Instantiate(bark, transform.position, transform.rotation);
                    Players.p2Square = false;
                }

                if (Players.p2Circle)
                {
                    if (PlayerResources.bones > 0 && health < 3f)
                    {
                        PlayerResources.bones--;
                        health++;
                        started = true;
                        following = true;
                        Instantiate(eat, transform.position, transform.rotation);
                    }

                    else if (PlayerResources.bones > 0 && health >= 3f)
                    {
                        Instantiate(error, transform.position, transform.rotation);
                    }

                    else
                    {
                        if (Game.language <= 1)
                        {
                            Instantiate(needb, new Vector3(transform.position.x, transform.position.y + 4f, transform.position.z), transform.rotation);
                        }

                        else
                        {
                            Instantiate(needbSP, new Vector3(transform.position.x, transform.position.y + 4f, transform.position.z), transform.rotation);
                        }
                        Instantiate(error, transform.position, transform.rotation);
                    }
                    active = false;
                    Players.p2Circle = false;
                }
            }

            if (player == 3 && !Players.p3L2)
            {
                if (!options.activeSelf)
                {
                    options.SetActive(true);
                    if (Players.p3Control == 0)
                    {
                        options.transform.name = "PC";
                    }

                    else if (Players.p3Control == 1)
                    {
                        options.transform.name = "PS4";
                    }

                    else if (Players.p3Control == 2)
                    {
                        options.transform.name = "XBOX";
                    }

                    options.transform.rotation = Quaternion.identity;
                }

                if (Players.p3Square && health > 1f)
                {
                    active = false;
                    started = true;
                    following = !following;
                    Instantiate(bark, transform.position, transform.rotation);
                    Players.p3Square = false;
                }

                if (Players.p3Circle)
                {
                    if (PlayerResources.bones > 0 && health < 3f)
                    {
                        PlayerResources.bones--;
                        health++;
                        started = true;
                        following = true;
                        Instantiate(eat, transform.position, transform.rotation);
                    }

                    else if (PlayerResources.bones > 0 && health >= 3f)
                    {
                        Instantiate(error, transform.position, transform.rotation);
                    }

                    else
                    {
                        if (Game.language <= 1)
                        {
                            Instantiate(needb, new Vector3(transform.position.x, transform.position.y + 4f, transform.position.z), transform.rotation);
                        }

                        else
                        {
                            Instantiate(needbSP, new Vector3(transform.position.x, transform.position.y + 4f, transform.position.z), transform.rotation);
                        }
                        Instantiate(error, transform.position, transform.rotation);
                    }
                    active = false;
                    Players.p3Circle = false;
                }
            }

            if (player == 4 && !Players.p4L2)
            {
                if (!options.activeSelf)
                {
                    options.SetActive(true);
                    if (Players.p4Control == 0)
                    {
                        options.transform.name = "PC";
                    }

                    else if (Players.p4Control == 1)
                    {
                        options.transform.name = "PS4";
                    }

                    else if (Players.p4Control == 2)
                    {
                        options.transform.name = "XBOX";
                    }

                    options.transform.rotation = Quaternion.identity;
                }

                if (Players.p4Square && health > 1f)
                {
                    active = false;
                    started = true;
                    following = !following;
                    Instantiate(bark, transform.position, transform.rotation);
                    Players.p4Square = false;
                }

                if (Players.p4Circle)
                {
                    if (PlayerResources.bones > 0 && health < 3f)
                    {
                        PlayerResources.bones--;
                        health++;
                        started = true;
                        following = true;
                        Instantiate(eat, transform.position, transform.rotation);
                    }

                    else if (PlayerResources.bones > 0 && health >= 3f)
                    {
                        Instantiate(error, transform.position, transform.rotation);
                    }

                    else
                    {
                        if (Game.language <= 1)
                        {
                            Instantiate(needb, new Vector3(transform.position.x, transform.position.y + 4f, transform.position.z), transform.rotation);
                        }

                        else
                        {
                            Instantiate(needbSP, new Vector3(transform.position.x, transform.position.y + 4f, transform.position.z), transform.rotation);
                        }
                        Instantiate(error, transform.position, transform.rotation);
                    }
                    active = false;
                    Players.p4Circle = false;
                }
            }

            // The distance is measured to the player who opened the menu.
            // Beyond 2 units the menu closes and any camera zoom is released.
            if (menuPlayer)
            {
                float distP = Vector3.Distance(menuPlayer.transform.position, transform.position);
                if (distP > 2f)
                {
                    if (menu && CameraPan.zoom)
                    {
                        CameraPan.zoom = false;
                    }

                    menu = false;
                    active = false;
                }
            }
        }

        else
        {
            // Hide the options while the menu is closed or another player's UI takes priority.
            if (options.activeSelf)
            {
                options.SetActive(false);
            }
        }
    }

    void healthDown(float amount)
    {
        // Subtracts only while health is positive, so it can go below 0 (0.5 minus 1 gives -0.5).
        // Update then treats that as no health.
        if (health > 0f)
        {
            health -= amount;
        }
    }

    void Add()
    {

    }

    void Attack()
    {
        if (targetZombie)
        {
            float dist = Vector3.Distance(targetZombie.transform.position, transform.position);
            // Beyond maxDist the zombie is forgotten. With the default of 10, the 15-unit band
            // below is never used for a zombie that is kept.
            if (dist > maxDist)
            {
                targetZombie = null;
                targetLook = null;
            }

            if (dist > 0)
            {
                // Runs (state 20) at speed 15 beyond 15 units, otherwise at speed 7.
                if (dist > 15f)
                {
                    anim.animState = 20;
                    npcSpeed = 15f;
                }

                else
                {
                    anim.animState = 20;
                    npcSpeed = 7f;
                }

                // Checked again because the distance test above may have just cleared the target.
                if (targetZombie)
                {
                    transform.position = Vector3.MoveTowards(transform.position, targetZombie.transform.position, npcSpeed * Time.deltaTime);
                }
            }
        }
    }

    void FollowTarget()
    {
        if (targetPlayer)
        {
            float dist = Vector3.Distance(targetPlayer.transform.position, transform.position);
            if (dist > maxDist)
            {
                targetPlayer = null;
                targetLook = null;
            }

            // Speed bands by distance: beyond 15, run at 15. From 10 to 15, run at 7. From minDist
            // to 10, walk at 3 (state 1). Within minDist, stay with state 4. For example, 12 units
            // gives state 20 at speed 7.
            if (dist > minDist)
            {
                if (dist > 10f)
                {
                    if (dist > 15f)
                    {
                        anim.animState = 20;
                        npcSpeed = 15f;
                    }

                    else
                    {
                        anim.animState = 20;
                        npcSpeed = 7f;
                    }
                }

                else
                {
                    anim.animState = 1;
                    npcSpeed = 3f;
                }

                // Movement waits for woke, so a newly seen player is only turned toward during the
                // first 0.45 s.
                if (woke && targetPlayer)
                {
                    transform.position = Vector3.MoveTowards(transform.position, targetPlayer.transform.position, npcSpeed * Time.deltaTime);
                }
            }

            else
            {
                anim.animState = 4;
            }
        }

        else
        {
            transform.rotation = Quaternion.identity;
        }
    }

    void GoHome()
    {
        // Home is the fixed point (-4, 1, -2), the same point Start uses.
        float dist = Vector3.Distance(new Vector3(-4f, 1f, -2f), transform.position);
        if (dist > maxDist)
        {
            targetPlayer = null;
            targetLook = null;
        }

        if (dist > 0f)
        {
            // Uses the same speed bands as FollowTarget.
            if (dist > 10f)
            {
                if (dist > 15f)
                {
                    anim.animState = 20;
                    npcSpeed = 15f;
                }

                else
                {
                    anim.animState = 20;
                    npcSpeed = 7f;
                }
            }

            else
            {
                anim.animState = 1;
                npcSpeed = 3f;
            }

            transform.position = Vector3.MoveTowards(transform.position, new Vector3(-4f, 1f, -2f), npcSpeed * Time.deltaTime);
            smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            // The rotation is built from the vector pointing from home to the dog, the same
            // convention LookAtTarget uses. A Slerp t of 5 is clamped to 1, so the target rotation
            // is applied at once.
            Quaternion targetRoation = Quaternion.LookRotation(transform.position - new Vector3(-4f, 1f, -2f));
            transform.rotation = Quaternion.Slerp(smoothRotate, targetRoation, 5f);
        }

        else
        {
            // MoveTowards lands exactly on home, so a distance of 0 means arrival. The dog sits,
            // health is raised to at least 0.5 so Update lets it act again, and it rests with
            // state 30.
            following = false;

            if (health < 0.5f)
            {
                health = 0.5f;
            }
            anim.animState = 30;
            transform.position = new Vector3(-4f, 1f, -2f);
        }
    }

    IEnumerator Wake()
    {
        // Delay before the dog starts moving after first seeing a player.
        yield return new WaitForSeconds(0.45f);
        woke = true;
    }

    void LookAtTarget()
    {
        // The player distance check runs only once follow is set. Without a followed player,
        // rotation is reset before yaw is captured.
        if (follow && targetPlayer)
        {
            float dist = Vector3.Distance(targetPlayer.transform.position, transform.position);

            if (dist > maxDist)
            {
                targetPlayer = null;
                targetLook = null;
            }
        }

        else
        {
            transform.rotation = Quaternion.identity;
        }

        // Keep only yaw, so the Slerp never tilts the dog.
        smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

        if (woke && targetLook)
        {
            Quaternion targetRoation = Quaternion.LookRotation(transform.position - targetLook.transform.position);
            transform.rotation = Quaternion.Slerp(smoothRotate, targetRoation, 5f);
        }
    }

    void FixedUpdate()
    {
        // 1 << 8 selects layer 8, and inverting it makes the ray hit every layer except 8.
        int layerMask = 1 << 8;
        layerMask = ~layerMask;
        RaycastHit hit;
        if (Physics.Raycast(transform.position, -Vector3.up, out hit, 100f, layerMask))
        {
            if (hit.distance > 1.5f)
            {
            }
        }
    }

    void SetTargetPlayer(GameObject tP)
    {
        targetPlayer = tP;
    }

    void SetTargetZombie(GameObject tZ)
    {
        targetZombie = tZ;
    }

    /// <summary>
    /// Clearing the player while following makes the next Update send the dog home.
    /// </summary>
    public void ClearTarget()
    {
        targetPlayer = null;
    }

    void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player and named Player1 to Player4 count. The first one to arrive
        // keeps the slot until it is cleared.
        if (other.gameObject.tag == "Player" && other.gameObject.transform.name == "Player1" || other.gameObject.tag == "Player" && other.gameObject.transform.name == "Player2" || other.gameObject.tag == "Player" && other.gameObject.transform.name == "Player3" || other.gameObject.tag == "Player" && other.gameObject.transform.name == "Player4")
        {
            if (targetPlayer == null)
            {
                SetTargetPlayer(other.gameObject);
            }
        }

        else if (other.gameObject.tag == "Zombie")
        {
            // Likewise, the first zombie to arrive stays the target until it is cleared.
            if (targetZombie == null)
            {
                SetTargetZombie(other.gameObject);
            }
        }
    }

    void OnCollisionStay(Collision hit)
    {
        // Picks the touching player unless that player holds L2. The menu opens only when no
        // player holds L2, and it then latches active.
        if (hit.gameObject.CompareTag("Player") && !active)
        {
            if (hit.gameObject.transform.name == "Player1" && !Players.p1L2)
            {
                player = 1;
            }

            else if (hit.gameObject.transform.name == "Player2" && !Players.p2L2)
            {
                player = 2;
            }

            else if (hit.gameObject.transform.name == "Player3" && !Players.p3L2)
            {
                player = 3;
            }

            else if (hit.gameObject.transform.name == "Player4" && !Players.p4L2)
            {
                player = 4;
            }

            if (!active && !Players.p1L2 && !Players.p2L2 && !Players.p3L2 && !Players.p4L2)
            {
                menuPlayer = hit.gameObject;
                menu = true;
                active = true;
            }
        }
    }
}
