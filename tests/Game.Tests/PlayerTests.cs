using System.Linq;
using UnityEngine;
using Xunit;

// Players: join and pick, move and camera, fight, health and death.
public class PlayerTests
{
    static GameObject Join()
    {
        Play.Start(2);
        Play.Frames(2);
        Play.Press("X");
        Play.Frames(2);
        return GameObject.Find("/Players/Player1");
    }

    [Fact]
    public void StickPicksAmongUnlockedCharactersXCreatesThePlayerCircleLeaves()
    {
        Play.Start(2);
        CharacterSelect.sheriff = true;     // rescued survivors: the sheriff and the drunk
        CharacterSelect.drunk = true;
        Play.Frames(2);
        CharacterSelect box = GameObject.Find("Cameras/HUD CAM/HUD/Player1Settings").GetComponent<CharacterSelect>();
        Assert.True(box.transform.Find("PC/Button/pc").gameObject.activeSelf);   // its prompts, named after the seat's controller (no pad: PC)

        Play.Press("Horizontal=1");
        Assert.Equal(1, box.chosen);                 // the sheriff
        Play.Press("Horizontal=1");
        Play.Frames(3);
        Assert.Equal(4, box.chosen);                 // the farmer and the counselor are locked: on to the drunk
        SpriteRenderer drunk = box.transform.Find("Wheel4").GetComponent<SpriteRenderer>();
        SpriteRenderer farmer = box.transform.Find("Wheel2").GetComponent<SpriteRenderer>();
        Assert.Equal(new Color(1, 1, 1, 1), drunk.color);
        Assert.Equal(new Color(0, 0, 0, 0.2f), farmer.color);
        Play.Press("Horizontal=1");
        Play.Frames(3);
        Assert.Equal(0, box.chosen);                 // past the last unlocked one: back to the first
        Play.Press("Horizontal=-1");
        Play.Frames(3);

        Play.Press("X");
        Play.Press("p2:X");
        Play.Press("p3:Circle");
        Play.Frames(2);
        Assert.Equal(5, PlayerManager.playerOne);    // stored as chosen + 1
        Assert.NotNull(GameObject.Find("/Players/Player1/Model/Drunk"));
        Assert.NotNull(GameObject.Find("/Players/Player1").GetComponent<Camp>());
        Assert.NotNull(GameObject.Find("/Players/Player2").GetComponent<Camp>());
        Assert.Null(GameObject.Find("/Players/Player3"));
        Assert.NotNull(GameObject.Find("/Players/Player4"));
        Assert.Equal(2, PlayerManager.playersactive);
    }

    [Fact]
    public void StickMovesThePlayerAndTheCameraFollowsAndShakes()
    {
        GameObject p1 = Join();
        GameObject cameras = GameObject.Find("Cameras");
        Vector3 start = p1.transform.position;

        Play.Frames(40, "Horizontal=1");
        Assert.True(p1.transform.position.x > start.x + 1);
        Assert.Equal(start.z, p1.transform.position.z, 3);
        Assert.Equal(270, p1.transform.eulerAngles.y, 0);           // the model faces away from the stick
        Assert.Same(p1.transform, cameras.GetComponent<SmoothFollow2D>().target);
        Play.Frames(60);
        Assert.InRange(cameras.transform.position.x, start.x + 1, p1.transform.position.x);

        Transform camera = cameras.transform.Find("Camera");
        Assert.Equal(new Vector3(0, 19, -52), camera.localPosition);  // the pose CarCam holds it at
        Explode(p1);                                                  // a blast shakes the camera for half a second
        Assert.NotEqual(new Vector3(0, 19, -52), camera.localPosition);
        Play.Frames(60);                                              // then CarCam eases it back
        Assert.True(Vector3.Distance(new Vector3(0, 19, -52), camera.localPosition) < 0.01f);
    }

    [Fact]
    public void MeleeSwingsAndDashesGunFiresAndReloadsBowShoots()
    {
        GameObject p1 = Join();
        Melee melee = p1.GetComponentInChildren<Melee>();
        MeleeHUD bar = melee.hud;

        Play.Frame("R2");                                             // swing (and the bow looses an arrow)
        Assert.NotNull(GameObject.Find("Arrow(Clone)"));
        Play.Frames(3);
        Assert.Equal(1, Engine.Roots().Count(g => g.name == "Arrow(Clone)"));   // one press, one arrow: the cooldown holds the rest
        Assert.True(melee.weapon.activeSelf);
        Assert.Equal("Player1Attack", melee.weapon.name);
        Assert.True(bar.coolDown < 0.3f);
        Play.Frames(20);
        Assert.True(melee.canSwing);
        Assert.Equal(1, bar.coolDown);

        Play.Frame("X");                                              // dash along the facing (-z)
        Play.Frames(4);
        Assert.True(p1.GetComponent<Rigidbody>().velocity.z < -1);
        Assert.False(melee.canSwing);
        Play.Frames(40);
        Assert.True(melee.canSwing);

        PlayerResources.player1maxbullet = 3;                         // three rounds picked up: the reload loads them
        Play.Frames(6);
        Assert.Equal(1, PlayerResources.player1loadedbullet);        // one round a reload step (0.1 s)
        Play.Frames(4);
        HerdSystem.time = 15.1f;                                      // the herd comes: a zombie in the line of fire
        Play.Frames(12);
        GameObject zombie = GameObject.FindWithTag("Zombie");
        zombie.transform.position = p1.transform.position + new Vector3(0, 0, -6);
        Assert.Equal(3, PlayerResources.player1loadedbullet);
        Assert.Equal(0, PlayerResources.player1maxbullet);
        Play.Frame("L1");
        Play.Frame("L1", "R1");                                       // aim and fire
        Assert.Equal(2, PlayerResources.player1loadedbullet);
        Play.Frame();
        Transform hud = GameObject.Find("/Players/HUD").transform;
        Assert.True(hud.Find("Bullet2").GetComponent<Renderer>().enabled);
        Assert.False(hud.Find("Bullet3").GetComponent<Renderer>().enabled);
        Assert.Equal(new[] { "AIM", "SHOOT" }, hud.Find("Buttons").Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.Find("Caption").GetComponent<TextMesh>().text));   // the hints with rounds loaded
        for (int i = 0; i < 100 && zombie != null; i++) Play.Frame();
        Assert.True(zombie == null);                                  // the shots kill it
    }

    [Fact]
    public void HitsLowerHealthFoodHealsGivingUpLeavesACorpse()
    {
        GameObject p1 = Join();
        Death d1 = p1.GetComponent<Death>();
        Transform bar = GameObject.Find("/Players/HUD").transform.Find("Health");

        Explode(p1);
        Assert.Equal(8, d1.health);                                   // an explosion: 2 x attackMax at difficulty 1
        Assert.Equal(8, PlayerResources.player1health);
        Assert.Equal(1f, bar.localScale.x, 3);                        // 8 of 12 on a 1.5 wide bar
        Assert.Equal("two", bar.GetComponent<Renderer>().material.name);
        PlayerResources.player1food = 1;                              // a cooked meal in the pack
        Play.Frames(2);
        Assert.Equal(11, d1.health);
        Assert.Equal(0, PlayerResources.player1food);

        Play.Press("Triangle");                                       // player 1 gives up: a corpse
        Play.Frames(2);
        Assert.NotNull(GameObject.Find("Player1body"));
        Assert.Null(GameObject.Find("/Players/Player1"));
        Assert.True(MapChooser.player1Dead);
        Assert.Equal(0, PlayerManager.playersactive);
    }

    [Fact]
    public void KilledAwayFromCampRisesAsAZombie()
    {
        GameObject p1 = Join();
        PlayerResources.player1resource = 5;
        MapManager.targetMap = 1;                                     // as a map marker sends the party out of camp
        Play.Frames(3);
        Assert.Equal(1, MapManager.currentMap);
        Explode(p1); Explode(p1); Explode(p1);
        Play.Frames(2);
        Assert.True(p1 == null);                                      // the survivor is gone
        Death zombie = GameObject.Find("/Players/Player1").GetComponent<Death>();
        Assert.True(zombie.zombie);
        Assert.Equal(0, PlayerResources.player1resource);
        Assert.True(MapChooser.player1Dead);
        Assert.Equal(0, PlayerManager.playersactive);

        // the player's zombie bites on R2, then may bite again once its bite and cooldown are over
        ZombieBite bite = zombie.GetComponentInChildren<ZombieBite>();
        bite.coolDown = 2;                                            // within the four seconds before a lone fallen party is sent home
        Play.Frames(2, "R2");
        Assert.False(bite.canSwing);
        Play.Frames((int)((bite.swingLength + bite.coolDown) / Time.deltaTime) + 2);
        Assert.True(bite.canSwing);

        for (int i = 0; i < 300 && MapManager.currentMap != 0; i++) Play.Frame();   // the party wiped, the markers send it home
        Play.Frame();                                                 // back at camp it is left there as a zombie
        Assert.True(zombie == null);
        Assert.True(GameObject.Find("/Players/Player1ZombieNPC").GetComponent<Death>().zombie);
        Play.Frames(3);
        Assert.Null(GameObject.Find("/Players").transform.Find("Player1ZombieNPCZombieNPC"));   // handed on once
    }

    [Fact]
    public void HoldingTheFaceButtonsThenStartRestartsAtTheSplash()
    {
        Join();
        Play.Frame("X", "Square", "Circle", "Triangle");
        Play.Frame("X", "Square", "Circle", "Triangle", "Start");
        Play.Frame();
        Assert.Equal(0, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    static void Explode(GameObject player)
    {
        GameObject blast = new GameObject("Blast") { tag = "Explosion" };
        blast.AddComponent<BoxCollider>();
        blast.transform.position = player.transform.position;
        Play.Frame();
        blast.SetActive(false);
        Object.Destroy(blast);
        Play.Frame();
    }
}
