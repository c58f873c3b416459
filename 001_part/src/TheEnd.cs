using UnityEngine;
using Rewired;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

#if UNITY_PS4 && !UNITY_EDITOR && !NO_UNITY_PS4
using Sony.NP;
#endif

#pragma warning disable 618

public class TheEnd : MonoBehaviour
{
    public GameObject clear;
    public GameObject[] survivors;
    public GameObject theend;
    public GameObject complete;
    public GameObject hud;
    public static bool fin;
    public Transition overlay;
    public GameObject creds;
    bool end;
    bool credits;

    void Start()
    {
    }

    IEnumerator Ender()
    {
        yield return new WaitForSeconds(3);
        end = true;
        yield return new WaitForSeconds(3);
        hud.SetActive(false);
        overlay.targetPos = 0;
        yield return new WaitForSeconds(1);
        credits = true;
    }

    void Reset()
    {
        SceneManager.LoadScene(0);

        Time.timeScale = 1;
        PauseScreen.paused = false;

        SpawnZom.reset = false;

        NPCController2.active1 = false;
        NPCController2.active2 = false;
        NPCController2.active3 = false;
        NPCController2.active4 = false;
        NPCController2.active5 = false;
        NPCController2.active6 = false;
        NPCController2.active7 = false;

        Store.active = false;

        Abomination.reset = false;

        Cannibal.reset = false;

        DeadZombie.reset = false;

        Incubator.reset = false;

        Screecher.reset = false;

        Zombie.reset = false;
        ZombieController.reset = false;

        PlaySound.volume = 0;

        CameraPan.reset = false;
        CameraPan.zoom = false;

        Car.driver = 0;
        Car.gas = 0;
        Car.npcincar1 = false;
        Car.npcincar2 = false;
        Car.npcincar3 = false;
        Car.npcincar4 = false;
        Car.npcincar5 = false;
        Car.npcincar6 = false;
        Car.npcincar7 = false;

        Gas.res1 = false;
        Gas.res2 = false;
        Gas.res3 = false;
        Gas.res4 = false;

        Game.time = 0;
        Game.newGame = false;
        Game.saveA = false;
        Game.saveB = false;
        Game.saveC = false;

        TheEnd.fin = false;

        TitleMenu.option = 0;

        Labels.reset = false;

        MapChooser.neededPlayers = 0;

        MapChooser.player1Dead = true;
        MapChooser.player2Dead = true;
        MapChooser.player3Dead = true;
        MapChooser.player4Dead = true;

        MapChooser.loading = false;

        MapManager.currentscene = 0;
        MapManager.worldPos = 0;
        MapManager.currentMap = 0;
        MapManager.targetMap = 0;
        MapManager.started = false;

        ResetBlood.reset = false;

        CharacterSelect.survivor = true;
        CharacterSelect.sheriff = false;
        CharacterSelect.farmer = false;
        CharacterSelect.counselor = false;
        CharacterSelect.drunk = false;
        CharacterSelect.housewife = false;
        CharacterSelect.jock = false;
        CharacterSelect.nurse = false;
        CharacterSelect.girlscout = false;
        CharacterSelect.gravedigger = false;
        CharacterSelect.mountainman = false;
        CharacterSelect.grimkey = false;

        PlayerManager.players = 0;
        PlayerManager.chosenOne = 0;
        PlayerManager.nextHand = 4;
        PlayerManager.playerOne = 1;
        PlayerManager.playerTwo = 1;
        PlayerManager.playerThree = 1;
        PlayerManager.playerFour = 1;
        PlayerManager.spawnPoint = 0;
        PlayerManager.currentOne = 1;
        PlayerManager.currentTwo = 1;
        PlayerManager.currentThree = 1;
        PlayerManager.currentFour = 1;
        PlayerManager.p1SettingsBox = false;
        PlayerManager.p2SettingsBox = false;
        PlayerManager.p3SettingsBox = false;
        PlayerManager.p4SettingsBox = false;
        PlayerManager.p1Build = false;
        PlayerManager.p2Build = false;
        PlayerManager.p3Build = false;
        PlayerManager.p4Build = false;
        PlayerManager.p1Stats = false;
        PlayerManager.p2Stats = false;
        PlayerManager.p3Stats = false;
        PlayerManager.p4Stats = false;
        PlayerManager.reset = false;
        PlayerManager.playersactive = 0;

        CounselorQuest.started = false;
        CounselorQuest.objective = 0;
        CounselorQuest.wood = 0;
        CounselorQuest.mushrooms = 0;
        CounselorQuest.taken = false;
        CounselorQuest.kids = 0;
        CounselorQuest.failed = false;
        CounselorQuest.allsaved = false;

        DrunkQuest.objective = 0;
        DrunkQuest.started = false;
        DrunkQuest.pizza = 0;
        DrunkQuest.bottles = 0;
        DrunkQuest.gas = false;

        FarmerQuest.started = false;
        FarmerQuest.objective = 0;
        FarmerQuest.fence = false;
        FarmerQuest.zombies = 0;
        FarmerQuest.corns = 0;
        FarmerQuest.harvest = false;

        SheriffQuest.objective = 0;
        SheriffQuest.badge = false;
        SheriffQuest.donuts = 0;
        SheriffQuest.started = false;
        SheriffQuest.tower = false;

        DoorSeal.open = false;

        Monolith.endgame = false;

        Shards.cave = false;
        Shards.crypt = false;
        Shards.hospital = false;

        Coffin.coffinplaced = false;

        PlayerResources.player1resource = 0;
        PlayerResources.player1rawfood = 0;
        PlayerResources.player1food = 0;
        PlayerResources.player1loadedbullet = 0;
        PlayerResources.player1maxbullet = 0;
        PlayerResources.player1health = 0;
        PlayerResources.player1level = 0;

        PlayerResources.player2resource = 0;
        PlayerResources.player2rawfood = 0;
        PlayerResources.player2food = 0;
        PlayerResources.player2loadedbullet = 0;
        PlayerResources.player2maxbullet = 0;
        PlayerResources.player2health = 0;
        PlayerResources.player2level = 0;

        PlayerResources.player3resource = 0;
        PlayerResources.player3rawfood = 0;
        PlayerResources.player3food = 0;
        PlayerResources.player3loadedbullet = 0;
        PlayerResources.player3maxbullet = 0;
        PlayerResources.player3health = 0;
        PlayerResources.player3level = 0;

        PlayerResources.player4resource = 0;
        PlayerResources.player4rawfood = 0;
        PlayerResources.player4food = 0;
        PlayerResources.player4loadedbullet = 0;
        PlayerResources.player4maxbullet = 0;
        PlayerResources.player4health = 0;
        PlayerResources.player4level = 0;

        PlayerResources.bones = 0;

        HerdSystem.cooldown = 0.5f;
        HerdSystem.time = 150;
        HerdSystem.zomAmount = 2;
        HerdSystem.startZom = 2;
        HerdSystem.startTime = 150;
        HerdSystem.startLevel = 1;
        HerdSystem.level = 1;

        Home.resource = 0;
        Home.food = 0;
        Home.level = 1;
        Home.started = false;
        Home.building = false;
        Home.reset = false;
        Home.moved = false;
        Home.bed = false;
        Home.health = 3;
        Home.healthMax = 3;

        TrackTotal.zombies = 0;
        TrackTotal.food = 0;
        TrackTotal.resources = 0;
        TrackTotal.bones = 0;
        TrackTotal.treescut = 0;
        TrackTotal.trees = 0;
        TrackTotal.herd = 0;
        TrackTotal.shots = 0;
        TrackTotal.landed = 0;
        
        SaveOptions.music = 3;
        SaveOptions.sfx = 5;
        SaveOptions.shake = true;
        SaveOptions.blur = true;
        SaveOptions.blood = true;

        SaveLoadMenu.started = false;
        SaveLoadMenu.save = false;
    }

    void Update()
    {
       		if (SaveOptions.difficulty < TrackTotal.difficulty)
		{
			TrackTotal.difficulty = SaveOptions.difficulty;
		}

        if (Monolith.endgame)
        {
            if (credits == true)
            {
                Vector3 endPos = theend.transform.localPosition;

                if (endPos.y < 0)
                {
                    endPos.y = 0;
                }

                if (endPos.y > 0.22f)
                {
                    endPos.y = 0.22f;
                }

                for (int i = 0; i < ReInput.players.playerCount; i++)
                {
                    Player player = ReInput.players.Players[i];

                    if (player.GetAxis("Vertical") > 0)
                    {
                        endPos.y -= Time.deltaTime * 0.05f;
                    }

                    if (player.GetAxis("Vertical") < 0)
                    {
                        endPos.y += Time.deltaTime * 0.05f;
                    }

                    if (endPos.y < 0.22f)
                    {
                        if (i == 0) endPos.y += Time.deltaTime * 0.0025f;
                        hud.SetActive(false);
                    }
                    else
                    {
                        endPos.y = 0.22f;
                        hud.SetActive(true);
                        if (player.GetButtonDown("X"))
                        {
                            Reset();
                        }
                    }
                }

                theend.transform.localPosition = endPos;

                if (!creds.activeSelf)
                {
                    creds.SetActive(true);
                }
            }
            else
            {
                hud.SetActive(false);
            }

            if (!end && MapManager.currentMap == 0)
            {
                TheEnd.fin = true;
                StartCoroutine("Ender");
            }

            if (end && MapManager.currentMap == 0)
            {
                if (!theend.activeSelf)
                {
                    theend.SetActive(true);
                }

                if (!complete.activeSelf)
                {
                    if (CharacterSelect.survivor == true && CharacterSelect.sheriff == true && CharacterSelect.farmer == true && CharacterSelect.counselor == true && CharacterSelect.drunk == true && CharacterSelect.housewife == true && CharacterSelect.jock == true && CharacterSelect.nurse == true && CharacterSelect.girlscout == true && CharacterSelect.gravedigger == true && CharacterSelect.mountainman == true && CharacterSelect.grimkey == true && Gas.res1 == true && Gas.res2 == true && Gas.res3 == true && Gas.res4)
                    {
                        complete.SetActive(true);
                    }
                }
            }

            if (!clear.activeSelf)
            {
                clear.SetActive(true);
            }

            if (CharacterSelect.survivor == true && PlayerManager.playerOne != 1 && !MapChooser.player1Dead || CharacterSelect.survivor == true && PlayerManager.playerTwo != 1 && !MapChooser.player2Dead || CharacterSelect.survivor == true && PlayerManager.playerThree != 1 && !MapChooser.player3Dead || CharacterSelect.survivor == true && PlayerManager.playerFour != 1 && !MapChooser.player4Dead)
            {
                if (!survivors[0].activeSelf)
                {
                    survivors[0].SetActive(true);
                }
            }

            if (CharacterSelect.sheriff == true && PlayerManager.playerOne != 2 && !MapChooser.player1Dead || CharacterSelect.sheriff == true && PlayerManager.playerTwo != 2 && !MapChooser.player2Dead || CharacterSelect.sheriff == true && PlayerManager.playerThree != 2 && !MapChooser.player3Dead || CharacterSelect.sheriff == true && PlayerManager.playerFour != 2 && !MapChooser.player4Dead)
            {
                if (!survivors[1].activeSelf)
                {
                    survivors[1].SetActive(true);
                }
            }

            if (CharacterSelect.farmer == true && PlayerManager.playerOne != 3 && !MapChooser.player1Dead || CharacterSelect.farmer == true && PlayerManager.playerTwo != 3 && !MapChooser.player2Dead || CharacterSelect.farmer == true && PlayerManager.playerThree != 3 && !MapChooser.player3Dead || CharacterSelect.farmer == true && PlayerManager.playerFour != 3 && !MapChooser.player4Dead)
            {
                if (!survivors[2].activeSelf)
                {
                    survivors[2].SetActive(true);
                }
            }

            if (CharacterSelect.counselor == true && PlayerManager.playerOne != 4 && !MapChooser.player1Dead || CharacterSelect.counselor == true && PlayerManager.playerTwo != 4 && !MapChooser.player2Dead || CharacterSelect.counselor == true && PlayerManager.playerThree != 4 && !MapChooser.player3Dead || CharacterSelect.counselor == true && PlayerManager.playerFour != 4 && !MapChooser.player4Dead)
            {
                if (!survivors[3].activeSelf)
                {
                    survivors[3].SetActive(true);
                }
            }

            if (CharacterSelect.drunk == true && PlayerManager.playerOne != 5 && !MapChooser.player1Dead || CharacterSelect.drunk == true && PlayerManager.playerTwo != 5 && !MapChooser.player2Dead || CharacterSelect.drunk == true && PlayerManager.playerThree != 5 && !MapChooser.player3Dead || CharacterSelect.drunk == true && PlayerManager.playerFour != 5 && !MapChooser.player4Dead)
            {
                if (!survivors[4].activeSelf)
                {
                    survivors[4].SetActive(true);
                }
            }

            if (CharacterSelect.housewife == true && PlayerManager.playerOne != 6 && !MapChooser.player1Dead || CharacterSelect.housewife == true && PlayerManager.playerTwo != 6 && !MapChooser.player2Dead || CharacterSelect.housewife == true && PlayerManager.playerThree != 6 && !MapChooser.player3Dead || CharacterSelect.housewife == true && PlayerManager.playerFour != 6 && !MapChooser.player4Dead)
            {
                if (!survivors[5].activeSelf)
                {
                    survivors[5].SetActive(true);
                }
            }

            if (CharacterSelect.jock == true && PlayerManager.playerOne != 7 && !MapChooser.player1Dead || CharacterSelect.jock == true && PlayerManager.playerTwo != 7 && !MapChooser.player2Dead || CharacterSelect.jock == true && PlayerManager.playerThree != 7 && !MapChooser.player3Dead || CharacterSelect.jock == true && PlayerManager.playerFour != 7 && !MapChooser.player4Dead)
            {
                if (!survivors[6].activeSelf)
                {
                    survivors[6].SetActive(true);
                }
            }

            if (CharacterSelect.nurse == true && PlayerManager.playerOne != 8 && !MapChooser.player1Dead || CharacterSelect.nurse == true && PlayerManager.playerTwo != 8 && !MapChooser.player2Dead || CharacterSelect.nurse == true && PlayerManager.playerThree != 8 && !MapChooser.player3Dead || CharacterSelect.nurse == true && PlayerManager.playerFour != 8 && !MapChooser.player4Dead)
            {
                if (!survivors[7].activeSelf)
                {
                    survivors[7].SetActive(true);
                }
            }

            if (CharacterSelect.girlscout == true && PlayerManager.playerOne != 9 && !MapChooser.player1Dead || CharacterSelect.girlscout == true && PlayerManager.playerTwo != 9 && !MapChooser.player2Dead || CharacterSelect.girlscout == true && PlayerManager.playerThree != 9 && !MapChooser.player3Dead || CharacterSelect.girlscout == true && PlayerManager.playerFour != 9 && !MapChooser.player4Dead)
            {
                if (!survivors[8].activeSelf)
                {
                    survivors[8].SetActive(true);
                }
            }

            if (CharacterSelect.gravedigger == true && PlayerManager.playerOne != 10 && !MapChooser.player1Dead || CharacterSelect.gravedigger == true && PlayerManager.playerTwo != 10 && !MapChooser.player2Dead || CharacterSelect.gravedigger == true && PlayerManager.playerThree != 10 && !MapChooser.player3Dead || CharacterSelect.gravedigger == true && PlayerManager.playerFour != 10 && !MapChooser.player4Dead)
            {
                if (!survivors[9].activeSelf)
                {
                    survivors[9].SetActive(true);
                }
            }

            if (CharacterSelect.mountainman == true && PlayerManager.playerOne != 11 && !MapChooser.player1Dead || CharacterSelect.mountainman == true && PlayerManager.playerTwo != 11 && !MapChooser.player2Dead || CharacterSelect.mountainman == true && PlayerManager.playerThree != 11 && !MapChooser.player3Dead || CharacterSelect.mountainman == true && PlayerManager.playerFour != 11 && !MapChooser.player4Dead)
            {
                if (!survivors[10].activeSelf)
                {
                    survivors[10].SetActive(true);
                }
            }

            if (CharacterSelect.grimkey == true && PlayerManager.playerOne != 12 && !MapChooser.player1Dead || CharacterSelect.grimkey == true && PlayerManager.playerTwo != 12 && !MapChooser.player2Dead || CharacterSelect.grimkey == true && PlayerManager.playerThree != 12 && !MapChooser.player3Dead || CharacterSelect.grimkey == true && PlayerManager.playerFour != 12 && !MapChooser.player4Dead)
            {
                if (!survivors[11].activeSelf)
                {
                    survivors[11].SetActive(true);
                }
            }
        }
    }
}
