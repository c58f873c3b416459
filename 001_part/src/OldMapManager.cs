/*
 * Swaps whole area objects rather than moving a camera. A move runs only between the safe zone,
 * area 0, and one of four outer areas. Each frame it drives transition.targetPos to 0 and waits
 * until transition.currentPos is within 0.01 of 0. It then swaps which area object is active and
 * resets players. On the next frame it sends the transition to 3 going out or -3 coming back, and
 * commits currentMap. A target between two outer areas matches no block and is ignored. Its static
 * currentMap and targetMap are separate from MapManager's.
 */
using UnityEngine;

public class OldMapManager : MonoBehaviour
{
    public Transition transition;
    public ObjectiveZoom zoom;
    /// <summary>
    /// 0 while the safe zone is current, and 1 to 4 for the town, city, forest and swamp objects.
    /// It changes only when a move commits.
    /// </summary>
    public static int currentMap;
    /// <summary>
    /// The requested area; a move runs while it differs from currentMap and one side is 0.
    /// </summary>
    public static int targetMap;
    public GameObject safeZone;
    public GameObject townOne, cityOne, forestOne, swampOne;
    /// <summary>
    /// Set once the objective and zoom-in for the current move are applied; cleared when the move
    /// commits.
    /// </summary>
    bool setObj = false;
    /// <summary>
    /// Indexed by Objective.task; only the town and city moves instantiate from it.
    /// </summary>
    public GameObject[] obj;

    void Start()
    {
        // Starts each instance with the safe zone as the target.
        targetMap = 0;
    }

    void Update()
    {
        if (currentMap == 0)
        {
            // In the safe zone the setTarget flag is kept off.
            if (HandSmoothFollow2D.setTarget)
            {
                HandSmoothFollow2D.setTarget = false;
            }

            // These checks run in order within one frame, so nextHand passes a run of dead players
            // at once. Example: nextHand 1 with players 1 and 2 dead and player 3 alive ends at 3,
            // with change set.
            if (PlayerManager.nextHand == 1 && MapChooser.player1Dead)
            {
                PlayerManager.nextHand++;
                HandSmoothFollow2D.change = true;
            }
            if (PlayerManager.nextHand == 2 && MapChooser.player2Dead)
            {
                PlayerManager.nextHand++;
                HandSmoothFollow2D.change = true;
            }
            if (PlayerManager.nextHand == 3 && MapChooser.player3Dead)
            {
                PlayerManager.nextHand++;
                HandSmoothFollow2D.change = true;
            }
            if (PlayerManager.nextHand == 4 && MapChooser.player4Dead)
            {
                PlayerManager.nextHand++;
                HandSmoothFollow2D.change = true;
            }

            // Going out to the town; the city, forest and swamp blocks below follow the same
            // steps. The first frame sets the objective and zooms in. On the first frame the
            // transition sits at 0, the safe zone is hidden and the town is shown. On that frame
            // zoom returns to its start values, all four players are marked alive, spawn point 1
            // is requested, and player and watcher resets are raised. On the next frame the town
            // is already active, so the other branch runs.
            if (targetMap == 1)
            {
                if (!setObj)
                {
                    // Integer Random.Range excludes its upper bound, so this always gives 1; the
                    // Random.Range(2, 3) calls below always give 2.
                    Objective.task = Random.Range(1,2);
                    zoom.targetXPos = 0;
                    zoom.targetYPos = 0;
                    zoom.targetZPos = 0.4f;
                    setObj = true;
                }
                transition.targetPos = 0;
                if (transition.currentPos < 0.01f && transition.currentPos > -0.01f)
                {
                    // Hidden on every frame the transition sits at 0; the activeSelf test below
                    // separates the swap frame from the commit frame.
                    safeZone.SetActive(false);
                    if (!townOne.activeSelf)
                    {
                        townOne.SetActive(true);
                        zoom.targetXPos = zoom.startX;
                        zoom.targetYPos = zoom.startY;
                        zoom.targetZPos = zoom.startZ;
                        MapChooser.player1Dead = false;
                        MapChooser.player2Dead = false;
                        MapChooser.player3Dead = false;
                        MapChooser.player4Dead = false;
                        // Spawn point 1 is used for every outer area; the returns request 0.
                        PlayerManager.spawnPoint = 1;
                        PlayerManager.reset = true;
                        WatcherSystem.reset = true; //Reset watchers
                        if (Objective.task == 1)
                        {
                            // Spawns the objective object at the world origin; obj needs an
                            // element at that index.
                            Instantiate(obj[Objective.task], Vector3.zero, Quaternion.identity);
                        }
                    }
                    else
                    {
                        // The move commits a frame after the swap, so other scripts see the new
                        // currentMap one frame after the area appears.
                        transition.targetPos = 3;
                        currentMap = 1;
                        setObj = false;
                    }
                }
            }
            // City: task 2 and cityOne, otherwise the same steps as the town.
            if (targetMap == 2)
            {
                if (!setObj)
                {
                    Objective.task = Random.Range(2, 3);
                    zoom.targetXPos = 0;
                    zoom.targetYPos = 0;
                    zoom.targetZPos = 0.4f;
                    setObj = true;
                }
                transition.targetPos = 0;
                if (transition.currentPos < 0.01f && transition.currentPos > -0.01f)
                {
                    safeZone.SetActive(false);
                    if (!cityOne.activeSelf)
                    {
                        cityOne.SetActive(true);
                        zoom.targetXPos = zoom.startX;
                        zoom.targetYPos = zoom.startY;
                        zoom.targetZPos = zoom.startZ;
                        MapChooser.player1Dead = false;
                        MapChooser.player2Dead = false;
                        MapChooser.player3Dead = false;
                        MapChooser.player4Dead = false;
                        PlayerManager.spawnPoint = 1;
                        PlayerManager.reset = true;
                        WatcherSystem.reset = true; //Reset watchers
                        if (Objective.task == 2)
                        {
                            Instantiate(obj[Objective.task], Vector3.zero, Quaternion.identity);
                        }
                    }
                    else
                    {
                        transition.targetPos = 3;
                        currentMap = 2;
                        setObj = false;
                    }
                }
            }
            // The forest and swamp moves spawn no objective object.
            if (targetMap == 3)
            {
                if (!setObj)
                {
                    Objective.task = Random.Range(2, 3);
                    zoom.targetXPos = 0;
                    zoom.targetYPos = 0;
                    zoom.targetZPos = 0.4f;
                    setObj = true;
                }
                transition.targetPos = 0;
                if (transition.currentPos < 0.01f && transition.currentPos > -0.01f)
                {
                    safeZone.SetActive(false);
                    if (!forestOne.activeSelf)
                    {
                        forestOne.SetActive(true);
                        zoom.targetXPos = zoom.startX;
                        zoom.targetYPos = zoom.startY;
                        zoom.targetZPos = zoom.startZ;
                        MapChooser.player1Dead = false;
                        MapChooser.player2Dead = false;
                        MapChooser.player3Dead = false;
                        MapChooser.player4Dead = false;
                        PlayerManager.spawnPoint = 1;
                        PlayerManager.reset = true;
                        WatcherSystem.reset = true;
                        if (Objective.task == 2)
                        {
                        }
                    }
                    else
                    {
                        transition.targetPos = 3;
                        currentMap = 3;
                        setObj = false;
                    }
                }
            }
            if (targetMap == 4)
            {
                if (!setObj)
                {
                    Objective.task = Random.Range(2, 3);
                    zoom.targetXPos = 0;
                    zoom.targetYPos = 0;
                    zoom.targetZPos = 0.4f;
                    setObj = true;
                }
                transition.targetPos = 0;
                if (transition.currentPos < 0.01f && transition.currentPos > -0.01f)
                {
                    safeZone.SetActive(false);
                    if (!swampOne.activeSelf)
                    {
                        swampOne.SetActive(true);
                        zoom.targetXPos = zoom.startX;
                        zoom.targetYPos = zoom.startY;
                        zoom.targetZPos = zoom.startZ;
                        MapChooser.player1Dead = false;
                        MapChooser.player2Dead = false;
                        MapChooser.player3Dead = false;
                        MapChooser.player4Dead = false;
                        PlayerManager.spawnPoint = 1;
                        PlayerManager.reset = true;
                        WatcherSystem.reset = true;
                        if (Objective.task == 2)
                        {
                        }
                    }
                    else
                    {
                        transition.targetPos = 3;
                        currentMap = 4;
                        setObj = false;
                    }
                }
            }
        }
        else
        {
            // Away from the safe zone, the setTarget flag is held on.
            if (!HandSmoothFollow2D.setTarget)
            {
                HandSmoothFollow2D.setTarget = true;
            }
            // This runs before the return blocks each frame while currentMap is still above 0. So
            // enemy reset flags raised on the swap frame stay set only until this component's next
            // Update clears them.
            Zombie.reset = false;
            DeadZombie.reset = false;
            Abomination.reset = false;
            Screecher.reset = false;
            Cannibal.reset = false;
        }

        // Coming back from the town; the city, forest and swamp returns follow the same steps.
        // Objective 0 and the zoom-in are set once, the transition is driven to 0, and once it
        // sits there the town is hidden. On that first frame zoom is restored, players are
        // revived, and chosenOne and spawn point are reset to 0. Player, enemy and blood resets
        // are raised and nextHand is advanced before the safe zone is shown. The next frame
        // commits currentMap 0 with targetPos -3.
        if (currentMap == 1 && targetMap == 0)
        {
            if (!setObj)
            {
                Objective.task = 0;
                zoom.targetXPos = 0;
                zoom.targetYPos = 0;
                zoom.targetZPos = 0.4f;
                setObj = true;
            }
            transition.targetPos = 0;
            if (transition.currentPos < 0.01f && transition.currentPos > -0.01f)
            {
                townOne.SetActive(false);
                if (!safeZone.activeSelf)
                {
                    zoom.targetXPos = zoom.startX;
                    zoom.targetYPos = zoom.startY;
                    zoom.targetZPos = zoom.startZ;
                    MapChooser.player1Dead = false;
                    MapChooser.player2Dead = false;
                    MapChooser.player3Dead = false;
                    MapChooser.player4Dead = false;
                    // chosenOne is reset only on returns, not when going out.
                    PlayerManager.chosenOne = 0;
                    PlayerManager.spawnPoint = 0;
                    PlayerManager.reset = true;
                    Zombie.reset = true;
                    DeadZombie.reset = true;
                    Abomination.reset = true;
                    Screecher.reset = true;
                    Cannibal.reset = true;
                    // nextHand advances once per return from the town or city.
                    PlayerManager.nextHand++;
                    ResetBlood.reset = true;
                    safeZone.SetActive(true);
                }
                else
                {
                    // -3 on the way back, against 3 on the way out.
                    transition.targetPos = -3;
                    currentMap = 0;
                    setObj = false;
                }
            }
        }
        if (currentMap == 2 && targetMap == 0)
        {
            if (!setObj)
            {
                Objective.task = 0;
                zoom.targetXPos = 0;
                zoom.targetYPos = 0;
                zoom.targetZPos = 0.4f;
                setObj = true;
            }
            transition.targetPos = 0;
            if (transition.currentPos < 0.01f && transition.currentPos > -0.01f)
            {
                cityOne.SetActive(false);
                if (!safeZone.activeSelf)
                {
                    zoom.targetXPos = zoom.startX;
                    zoom.targetYPos = zoom.startY;
                    zoom.targetZPos = zoom.startZ;
                    MapChooser.player1Dead = false;
                    MapChooser.player2Dead = false;
                    MapChooser.player3Dead = false;
                    MapChooser.player4Dead = false;
                    PlayerManager.chosenOne = 0;
                    PlayerManager.spawnPoint = 0;
                    PlayerManager.reset = true;
                    Zombie.reset = true;
                    DeadZombie.reset = true;
                    Abomination.reset = true;
                    Screecher.reset = true;
                    Cannibal.reset = true;
                    PlayerManager.nextHand++;
                    ResetBlood.reset = true;
                    safeZone.SetActive(true);
                }
                else
                {
                    transition.targetPos = -3;
                    currentMap = 0;
                    setObj = false;
                }
            }
        }
        // Of the enemy and blood resets, the forest return raises only DeadZombie.reset and
        // ResetBlood.reset and leaves nextHand as it was; the swamp return below does the same.
        if (currentMap == 3 && targetMap == 0)
        {
            if (!setObj)
            {
                Objective.task = 0;
                zoom.targetXPos = 0;
                zoom.targetYPos = 0;
                zoom.targetZPos = 0.4f;
                setObj = true;
            }
            transition.targetPos = 0;
            if (transition.currentPos < 0.01f && transition.currentPos > -0.01f)
            {
                forestOne.SetActive(false);
                if (!safeZone.activeSelf)
                {
                    zoom.targetXPos = zoom.startX;
                    zoom.targetYPos = zoom.startY;
                    zoom.targetZPos = zoom.startZ;
                    MapChooser.player1Dead = false;
                    MapChooser.player2Dead = false;
                    MapChooser.player3Dead = false;
                    MapChooser.player4Dead = false;
                    PlayerManager.chosenOne = 0;
                    PlayerManager.spawnPoint = 0;
                    PlayerManager.reset = true;
                    DeadZombie.reset = true;
                    ResetBlood.reset = true;
                    safeZone.SetActive(true);
                }
                else
                {
                    transition.targetPos = -3;
                    currentMap = 0;
                    setObj = false;
                }
            }
        }
        if (currentMap == 4 && targetMap == 0)
        {
            if (!setObj)
            {
                Objective.task = 0;
                zoom.targetXPos = 0;
                zoom.targetYPos = 0;
                zoom.targetZPos = 0.4f;
                setObj = true;
            }
            transition.targetPos = 0;
            if (transition.currentPos < 0.01f && transition.currentPos > -0.01f)
            {
                swampOne.SetActive(false);
                if (!safeZone.activeSelf)
                {
                    zoom.targetXPos = zoom.startX;
                    zoom.targetYPos = zoom.startY;
                    zoom.targetZPos = zoom.startZ;
                    MapChooser.player1Dead = false;
                    MapChooser.player2Dead = false;
                    MapChooser.player3Dead = false;
                    MapChooser.player4Dead = false;
                    PlayerManager.chosenOne = 0;
                    PlayerManager.spawnPoint = 0;
                    PlayerManager.reset = true;
                    DeadZombie.reset = true;
                    ResetBlood.reset = true;
                    safeZone.SetActive(true);
                }
                else
                {
                    transition.targetPos = -3;
                    currentMap = 0;
                    setObj = false;
                }
            }
        }
    }
}
