using System.IO;
using UnityEngine;
using Xunit;

// The world: zombies, herd waves, home base and gathering.
public class WorldTests
{
    // Player 1 joins the overworld with the first character.
    static GameObject Join()
    {
        Play.Frames(2); Play.Press("X"); Play.Frames(2);
        return GameObject.Find("/Players/Player1");
    }

    static GameObject[] Zombies() { return GameObject.FindGameObjectsWithTag("Zombie"); }

    static void Type(string word) { foreach (char c in word) Play.Press("key:" + c); }

    static string Text(string path) { return GameObject.Find(path).GetComponent<TextMesh>().text; }

    static string SlotFile() { return Path.Combine(Play.DataPath, "Saved Games", "DBMB_Slot_A.sav"); }

    [Fact]
    public void HerdZombieRisesChasesBitesAndDiesToTheMeleeDroppingABone()
    {
        Play.Start(2);
        GameObject p1 = Join();
        Death player = p1.GetComponent<Death>();
        Random.InitState(3);
        HerdSystem.time = 15.1f;                        // skip the countdown: the herd comes
        Play.Frames(12);
        Assert.True(GameObject.Find("CampSeal").GetComponent<BoxCollider>().enabled);   // the camp's seals are up
        Assert.Null(GameObject.Find("CaveEntrance"));   // the interiors' doors shut
        GameObject zombie = Zombies()[0];
        zombie.GetComponent<ZombieController>().dropRate = 200;   // make the bone drop sure
        Assert.True(zombie.transform.position.y < 0.2f);
        Play.Frames(40);
        Assert.Equal(1f, zombie.transform.position.y, 3);          // risen out of the ground
        Assert.Null(zombie.GetComponent<zomRise>());
        float far = Vector3.Distance(zombie.transform.position, p1.transform.position);

        for (int i = 0; i < 100 && player.health == 12; i++) Play.Frame();
        Assert.Equal(11, player.health);                // bitten once (difficulty 1)
        Assert.Equal(2, zombie.GetComponentInChildren<ZombieAnim>().animState);   // the bite plays
        Assert.True(Vector3.Distance(zombie.transform.position, p1.transform.position) < far);

        for (int i = 0; i < 300 && zombie != null; i++) Play.Frame(i % 20 == 0 ? "R2" : "");
        Assert.True(zombie == null);                    // two low hits kill it
        Assert.Equal(1, HerdSystem.zomAmount);
        Play.Frames(2);
        Assert.Equal(1, PlayerResources.bones);         // the bone it dropped is picked up
        Assert.Equal("1", Text("HUD CAM/HUD/BoneCount"));
    }

    [Fact]
    public void HerdClearedRaisesTheLevelAndAutosaves()
    {
        Play.Start(2);
        Join();
        Game.saveA = true;                              // slot A in play, as the title sets it
        Play.Frames(10);
        Assert.True(HerdSystem.time < 180f);
        Assert.Equal(Mathf.Round(HerdSystem.time).ToString(), Text("Cameras/HUD CAM/HUD/HerdMarker/Timer"));
        Assert.NotNull(GameObject.Find("HUD CAM/HUD/HerdMarker/Arrows/Arrow3"));   // home level 1: three speed arrows
        Assert.NotNull(GameObject.Find("HUD CAM/HUD/HerdMarker/Level/One/1"));
        HerdSystem.time = 15.1f;                        // skip the countdown
        Play.Frames(40);
        GameObject[] herd = Zombies();
        Assert.Equal(2, herd.Length);
        Assert.Equal("2", Text("HUD CAM/HUD/HerdMarker/Zombies"));   // the HUD's herd marker
        Assert.Null(GameObject.Find("HUD CAM/HUD/HerdMarker/Arrows/Arrow3"));
        Assert.NotNull(GameObject.Find("/Players/HUD/UnderAttack/Attack"));
        foreach (GameObject z in herd) z.GetComponent<ZombieController>().health = 0;
        Play.Frames(2);
        Assert.Equal(2, HerdSystem.level);
        Assert.Equal(180f, HerdSystem.time);
        Assert.Equal(4, HerdSystem.zomAmount);
        Assert.False(File.Exists(SlotFile()));
        Play.Frames(360);
        Assert.True(File.Exists(SlotFile()));
        Assert.Equal("2", Text("HUD CAM/HUD/HerdMarker/Wave"));
        Assert.NotNull(GameObject.Find("HUD CAM/HUD/HerdMarker/Level/One/2"));
    }

    [Fact]
    public void AFailedWaveHalvesTheLevelAndEmptiesTheStock()
    {
        Play.Start(2);
        Join();
        HerdSystem.level = 5;
        Type("gather");
        PlayerResources.player1resource = 40;
        HerdSystem.fail = true;                         // what a lost camp raises (difficulty 1)
        Play.Frame();
        Assert.True(GameObject.Find("TheHerd").GetComponent<HerdSystem>().destroyed.activeSelf);
        Play.Frames(180);
        Assert.Equal(2, HerdSystem.level);              // 5 / 2 in integers
        Assert.Equal(2, HerdSystem.zomAmount);
        Assert.Equal(0, Home.resource);
        Assert.Equal(0, PlayerResources.player1resource);
        Assert.True(MapChooser.player1Dead);            // every player is sent back
    }

    [Fact]
    public void HomeCapsItsStockByLevelAndShowsItsHealth()
    {
        Play.Start(2);
        Type("gather");                                 // the keyboard cheats fill the home stock
        Type("supper");
        Play.Frames(2);
        Assert.Equal(250, Home.resource);               // level 1 caps: 250 resources, 50 food
        Assert.Equal(50, Home.food);
        Assert.Equal("250", Text("HUD CAM/HUD/ResourceCount"));
        Assert.Equal("50", Text("HUD CAM/HUD/FoodCount"));
        Assert.Equal(3f, Home.health);
        Assert.Equal(0.07f, GameObject.Find("HUD CAM/HUD/HouseHealth/Bar").transform.localScale.x, 4);
    }

    [Fact]
    public void AHitBreaksTheTrashBagIntoWoodThatThePlayerCarriesAndTheHudCounts()
    {
        Play.Start(0);
        Game.newGame = true; SaveOptions.difficulty = 5;   // a new game on onslaught (no tutorial): the grove grows, the litter is strewn
        UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        Play.Frames(1);
        GameObject p1 = Join();
        Assert.NotNull(GameObject.Find("WorldConstant/Hide/Trash/TrashBag/Bag"));
        Assert.Equal(13, GameObject.Find("WorldConstant/Hide/Trash").transform.childCount);   // the camp's bag and the litter's twelve
        Play.Press("R2");                               // swing at the bag beside the camp
        Play.Frames(6);
        Assert.True(GameObject.Find("WorldConstant/Hide/Trash/TrashBag/Bag") == null);
        Assert.Equal(1, PlayerResources.player1resource);
        Assert.Equal("1", Text("HUD CAM/HUD/Resources/p1Resource"));
        Assert.Equal("1", Text("HUD CAM/HUD/Player1Resources/resourceText"));

        // a crate breaks into ammo pickups; a tree falls to a stump and a log that splits into three wood
        Melee melee = p1.GetComponentInChildren<Melee>();
        GameObject crate = GameObject.Find("Crate");
        for (int i = 0; i < 200 && !melee.canSwing; i++) Play.Frame();
        p1.transform.position = crate.transform.position + new Vector3(0, 0, 0.8f);   // the walk there
        Play.Press("R2");
        Play.Frame();
        Assert.True(crate == null);
        Assert.Contains(Engine.Roots(), r => r.name == "Ammo(Clone)");
        Transform tree = GameObject.Find("WorldConstant/Hide/Trees/Tree").transform;
        Vector3 at = tree.position;
        p1.transform.position = at + new Vector3(0, 0, 0.8f);
        p1.GetComponent<Rigidbody>().velocity = Vector3.zero;
        for (int i = 0; i < 400 && PlayerResources.player1resource < 4; i++) Play.Frame(i % 20 == 0 ? "R2" : "");
        Assert.True(tree == null);
        Assert.Contains(Engine.Roots(), r => r.name == "Stump(Clone)" && r.transform.position == at);
        Assert.Equal(4, PlayerResources.player1resource);
    }
}
