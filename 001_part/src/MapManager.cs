/*
 * Builds a random level from room prefabs and moves a camera target between rooms. While generate
 * is set, Update lays one piece per frame on the active object named Entry. LateUpdate then closes
 * the openings that are left once the piece budget is spent. Every piece is stored in map at an
 * index that is also its name and its key in square. Static currentMap, targetMap and worldPos are
 * shared with other scripts: a new targetMap starts a two-frame camera move in Update, and
 * ResetPosition picks the target after a scene change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MapManager : MonoBehaviour
{
    public Transition transition;
    public ObjectiveZoom zoom;
    /// <summary>
    /// Room the camera target has settled on. It is static, so all instances and other scripts
    /// share one value and it persists across scene loads.
    /// </summary>
    public static int currentMap;
    /// <summary>
    /// Room to move to. Update commits it to currentMap once camTarget sits on map[targetMap], so
    /// it must be a valid index into map.
    /// </summary>
    public static int targetMap;
    public static int currentscene = 0;
    public static int worldPos = 0;
    public Transform camTarget;
    /// <summary>
    /// Keys are room indices as text, each added with 0 the first time build index 2 starts. The
    /// static dictionary keeps its entries between scene loads.
    /// </summary>
    public static Dictionary<string, int> square = new Dictionary<string, int>();

    /// <summary>
    /// Each new piece is written at index currentsize, so the array needs a slot for every piece
    /// placed, or the write throws IndexOutOfRangeException.
    /// </summary>
    public Transform[] map;
    int currentsize = 0;
    int lastplaced = 0;
    /// <summary>
    /// Set once the objective for the current move is written, so Objective.task is set once per
    /// move; cleared when the move commits.
    /// </summary>
    bool setObj = false;
    bool reset = false;
    public bool generate = false;

    public GameObject[] Entrance;

    public GameObject[] Straight;
    public GameObject[] Turn;
    public GameObject[] TwoEntry;

    public GameObject[] ThreeEntry;
    public GameObject[] End;
    public GameObject[] Exit;

    /// <summary>
    /// Pieces still to place after the entrance. Generator takes one off per piece, and EndZone
    /// starts closing openings when it reaches 0.
    /// </summary>
    public int size = 0;
    int sizeMax;
    bool entrance = false;
    bool playerReset;
    bool taken;
    /// <summary>
    /// Straights placed since the last two-entry or turn piece; once it reaches randomize, the next
    /// piece branches.
    /// </summary>
    int straights;
    int randomize;
    int skip;

    public static bool started = false;
    bool exitplaced = false;
    bool world;

    void Awake()
    {
        // A value from 0 to 9. Below 3, a 3 in 10 chance, Generator uses its early layout with a
        // three-entry piece.
        skip = Random.Range(0, 10);
        started = false;
        // Integer Random.Range excludes its upper bound, so this is always 1 and one straight sits
        // between branching pieces.
        randomize = Random.Range(1, 2);
    }

    void Start()
    {
        ReadCSV();
        if(SceneManager.GetActiveScene().buildIndex == 2 && !world)
        {
            for(int i = 0; i < map.Length; i++)
            {
                // Add throws on an existing key, and square survives scene loads, so only missing
                // keys are added.
                if (!square.ContainsKey(i.ToString()))
                {
                    square.Add(i.ToString(), 0);
                }
                
            }
            world = true;
        }
        if (Cutscene.started)
        {
            ResetPosition();
        }
    }

    /// <summary>
    /// Acts once per change of active scene. In build index 2 it aims at the stored worldPos. In
    /// any other scene it aims at room 0 and records the worldPos for the later return, taken from
    /// fixed groups of build indices. Example: entering build index 4 sets worldPos to 9, so the
    /// next visit to index 2 targets map[9].
    /// </summary>
    void ResetPosition()
    {
        if(SceneManager.GetActiveScene().buildIndex != currentscene)
        {
            if (SceneManager.GetActiveScene().buildIndex == 2)
            {
                targetMap = worldPos;
                // When the camera target has to move, currentMap is left as it was and Update
                // commits the move on a later frame.
                if (camTarget.position != map[targetMap].position)
                {
                    camTarget.position = map[targetMap].position;
                }
                else
                {
                    currentMap = targetMap;
                    setObj = false;
                }
            }
            else
            {
                targetMap = 0;
                if (SceneManager.GetActiveScene().buildIndex == 3 || SceneManager.GetActiveScene().buildIndex == 10 
                    || SceneManager.GetActiveScene().buildIndex == 11)
                {
                    worldPos = 1;
                }
                if (SceneManager.GetActiveScene().buildIndex == 4 || SceneManager.GetActiveScene().buildIndex == 12
                    || SceneManager.GetActiveScene().buildIndex == 13)
                {
                    worldPos = 9;
                }
                if (SceneManager.GetActiveScene().buildIndex == 5 || SceneManager.GetActiveScene().buildIndex == 14
                    || SceneManager.GetActiveScene().buildIndex == 15)
                {
                    worldPos = 88;
                }
                if (SceneManager.GetActiveScene().buildIndex == 6)
                {
                    worldPos = 18;
                }
                if (SceneManager.GetActiveScene().buildIndex == 7)
                {
                    worldPos = 16;
                }
                if (SceneManager.GetActiveScene().buildIndex == 8)
                {
                    worldPos = 124;
                }
                if (SceneManager.GetActiveScene().buildIndex == 9)
                {
                    worldPos = 61;
                }
            }
            currentscene = SceneManager.GetActiveScene().buildIndex;
        }
    }

    /// <summary>
    /// The first call lays an entrance at this object's own transform. Later calls align a new
    /// piece to the active object named Entry and destroy that marker. Example with size 10 and
    /// skip 1: the entrance leaves size 9 and sizeMax 9. Then come a straight (size 8) and a
    /// three-entry piece (size 7), and after that two-entry pieces and straights alternate.
    /// </summary>
    void Generator()
    {
        if(entrance == false)
        {
        GameObject x = (GameObject)Instantiate(Entrance[Random.Range(0, Entrance.Length)]);
        x.transform.parent = transform;
        map[currentsize] = x.transform;
        x.transform.name = currentsize.ToString();
        x.transform.position = transform.position;
        x.transform.rotation = transform.rotation;
        currentsize += 1;
            if (size != 0)
            {
                size -= 1;
                sizeMax = size;
            }
            entrance = true;
        }
        else
        {
            // Early layout: while size is within randomize of sizeMax and skip is below 3, a
            // three-entry piece follows the first straight.
            if (size > 0 && size >= sizeMax - randomize && skip < 3)
            {
                // If no active Entry is found, nothing is placed this frame and size stays the
                // same.
                GameObject temp = GameObject.Find("Entry");
                if (temp)
                {
                    if(straights < randomize)
                    {
                        GameObject g = (GameObject)Instantiate(Straight[Random.Range(0, Straight.Length)], temp.transform.position, temp.transform.rotation);
                        g.transform.parent = transform;
                        map[currentsize] = g.transform;
                        g.transform.name = currentsize.ToString();
                        currentsize += 1;
                        Destroy(temp);
                        size -= 1;
                        straights += 1;
                    }
                    else
                    {
                    GameObject g = (GameObject)Instantiate(ThreeEntry[Random.Range(0, ThreeEntry.Length)], temp.transform.position, temp.transform.rotation);
                    g.transform.parent = transform;
                    map[currentsize] = g.transform;
                    g.transform.name = currentsize.ToString();
                    currentsize += 1;
                    Destroy(temp);
                    size -= 1;
                }
                }
            }
            else
            {
            if (size >= 2)
            {
                GameObject temp = GameObject.Find("Entry");
                if (temp)
                {
                    if(straights < randomize)
                    {
                        GameObject g = (GameObject)Instantiate(Straight[Random.Range(0, Straight.Length)], temp.transform.position, temp.transform.rotation);
                        g.transform.parent = transform;
                        map[currentsize] = g.transform;
                        g.transform.name = currentsize.ToString();
                        currentsize += 1;
                        Destroy(temp);
                        size -= 1;
                        straights += 1;
                    }
                    else
                    {
                        GameObject g = (GameObject)Instantiate(TwoEntry[Random.Range(0, TwoEntry.Length)]);
                        g.transform.parent = transform;
                        map[currentsize] = g.transform;
                        g.transform.name = currentsize.ToString();
                        if (temp)
                        {
                            g.transform.position = temp.transform.position;
                            g.transform.rotation = temp.transform.rotation;
                        }
                        currentsize += 1;
                        Destroy(temp);
                        size -= 1;
                        straights = 0;
                    }

                }
            }
            // This is checked after the size >= 2 block in the same call, so a call that brings
            // size from 2 to 1 places a second piece at once.
            if (size == 1)
            {
                GameObject temp = GameObject.Find("Entry");
                if(straights < randomize)
                {
                    GameObject g = (GameObject)Instantiate(Straight[Random.Range(0, Straight.Length)]);
                    g.transform.parent = transform;
                    map[currentsize] = g.transform;
                    g.transform.name = currentsize.ToString();
                    if (temp)
                    {
                        g.transform.position = temp.transform.position;
                        g.transform.rotation = temp.transform.rotation;
                    }
                    currentsize += 1;
                    Destroy(temp);
                    size -= 1;
                    straights += 1;
                }
                else
                {
                GameObject g = (GameObject)Instantiate(Turn[Random.Range(0, Turn.Length)]);
                g.transform.parent = transform;
                map[currentsize] = g.transform;
                g.transform.name = currentsize.ToString();
                if (temp)
                {
                    g.transform.position = temp.transform.position;
                    g.transform.rotation = temp.transform.rotation;
                }
                currentsize += 1;
                Destroy(temp);
                size -= 1;
                        straights = 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called from LateUpdate, after the frame's Generator call. Once size is 0 it closes one open
    /// Entry per frame, and it sets started when none remains.
    /// </summary>
    void EndZone()
    {
        if(size == 0)
        {
            GameObject temp = GameObject.Find("Entry");
            if (temp)
            {
                if (!exitplaced)
                {
                    GameObject x = (GameObject)Instantiate(Exit[Random.Range(0, Exit.Length)]);
                    x.transform.parent = transform;
                    map[currentsize] = x.transform;
                    x.transform.name = currentsize.ToString();
                    x.transform.position = temp.transform.position;
                    x.transform.rotation = temp.transform.rotation;
                    exitplaced = true;
                }
                else
                {
                    GameObject x = (GameObject)Instantiate(End[Random.Range(0, End.Length)]);
                    x.transform.parent = transform;
                    map[currentsize] = x.transform;
                    x.transform.name = currentsize.ToString();
                    x.transform.position = temp.transform.position;
                    x.transform.rotation = temp.transform.rotation;
                }
                currentsize += 1;
                Destroy(temp);
            }
            else
            {
            started = true;
            }
        }

    }

    /// <summary>
    /// Sets playerReset from the Players_Reset entry of a CSVTable on this object: any value above
    /// 0 turns on the revive in Update. float.Parse throws FormatException on non-numeric text, and
    /// without a CSVTable playerReset is left as it was.
    /// </summary>
    void ReadCSV()
    {
        CSVTable csv = transform.GetComponent<CSVTable>();
        if (csv)
        {
            if (float.Parse(csv.Find_id("Players_Reset").value) > 0)
            {
                playerReset = true;
            }
            else
            {
                playerReset = false;
            }
        }
    }

    /// <summary>
    /// Zooms to 0, 0, 0.4 for two seconds, returns the zoom to its start values and clears setObj.
    /// </summary>
    IEnumerator ShowObjective()
    {
        zoom.targetXPos = 0;
        zoom.targetYPos = 0;
        zoom.targetZPos = 0.4f;
        yield return new WaitForSeconds(2.0f);
        zoom.targetXPos = zoom.startX;
        zoom.targetYPos = zoom.startY;
        zoom.targetZPos = zoom.startZ;
        setObj = false;
    }

    void LateUpdate()
    {
        if (generate)
        {
            EndZone();
        }
    }

    void OnDisable()
    {
        transform.name = "Maphidden";
    }

    void Update()
    {

        if (world)
        {
            if(SceneManager.GetActiveScene().buildIndex == 2)
            {
                transform.name = "Map";
            }
            else
            {
                transform.name = "Maphidden";
            }
        }

        if (generate)
        {
            Generator();
        }
            // A move takes two frames. The first sets Objective.task and snaps camTarget onto the
            // room; the next finds the positions equal and commits currentMap. While map holds
            // null at that index, the move stays pending.
            if (targetMap != currentMap)
            {
                if (!setObj)
                {
                    Objective.task = targetMap;
                    setObj = true;
                    if (targetMap == 0 || targetMap == 1 || targetMap == 3 || targetMap == 5 || targetMap == 7)
                    {
                        if (HerdSystem.time > 10.0f)
                        {
                        }
                    }
                }

                if (map[targetMap] != null)
                {
                    if (camTarget.position != map[targetMap].position)
                    {
                        camTarget.position = map[targetMap].position;
                    }
                    else
                    {
                        currentMap = targetMap;
                        setObj = false;
                    }
                }
            }
        // Runs once per arrival in room 0: with playerReset on, all four players are marked alive.
        // The latch clears when a room above 0 is current.
        if (currentMap == 0 && !reset)
        {
            if (playerReset)
            {
                MapChooser.player1Dead = false;
                MapChooser.player2Dead = false;
                MapChooser.player3Dead = false;
                MapChooser.player4Dead = false;
            }
            if (MapChooser.player1Dead && MapChooser.player2Dead && MapChooser.player3Dead && MapChooser.player4Dead)
            {
            }
            setObj = false;
            reset = true;
        }
        if (currentMap > 0)
        {
            reset = false;
        }
    }
}
