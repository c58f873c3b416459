using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TravelTests
{
    // Overworld with player 1 joined (X opens the seat, X confirms the character).
    static GameObject Join()
    {
        Play.Start(2);
        Play.Press("X"); Play.Frames(3); Play.Press("X"); Play.Frames(3);
        GameObject p1 = GameObject.Find("/Players/Player1");
        p1.GetComponent<Rigidbody>().velocity = Vector3.zero;   // the confirming X also swung a dash
        return p1;
    }

    [Fact]
    public void CarBoardsDrivesBurnsFuelAndLetsOut()
    {
        GameObject p1 = Join();
        GameObject truck = GameObject.Find("Truck");
        Car car = truck.GetComponent<Car>();
        Car.gas = 50f;
        p1.transform.position = truck.transform.position + new Vector3(1.5f, 0, 0);
        Play.Frames(2);
        Assert.True(car.options.activeSelf);            // the boarding prompt
        Assert.Equal("DRIVE", car.options.GetComponentInChildren<TextMesh>().text);
        Assert.True(truck.transform.Find("Arrow").gameObject.activeSelf);   // the tutorial's arrow over the fuelled truck
        Play.Press("Circle");                              // Circle takes the wheel
        Play.Frame();
        Assert.Equal(1, Car.driver);
        Assert.Equal(car.slot1.position, p1.transform.position);
        Assert.Null(truck.transform.Find("Arrow"));
        Play.Press("L3");                                  // the driver's chase cam
        GameObject cameras = GameObject.Find("Cameras");
        Assert.True(cameras.GetComponent<UnityStandardAssets.Cameras.AutoCam>().enabled && !cameras.GetComponent<CameraPan>().enabled);

        Play.Frames(25, "Vertical=1", "Horizontal=-1");
        Assert.Equal(50f - 25 * 0.02f * 0.75f, Car.gas, 3);
        Assert.Equal(Car.gas * 1.62f, GameObject.Find("Cameras/HUD CAM/HUD/Gas/GasHud/Needle").transform.localEulerAngles.z, 1);
        Assert.Equal(1500f, car.axleInfos[0].leftWheel.motorTorque);
        Assert.Equal(-30f, car.axleInfos[0].leftWheel.steerAngle);
        Assert.True(Vector3.Dot(truck.transform.position - car.startPos, Quaternion.Euler(car.startRot) * Vector3.forward) > 1f);   // the wheels drove it on
        Assert.True(truck.transform.eulerAngles.y < car.startRot.y - 5f);                       // and turned it left
        Play.Frame("Vertical=1");
        Assert.True(Vector3.Distance(truck.transform.position, Car.currentPos) < 1f);

        Car.gas = 0.01f;                                   // the tank runs dry: the driver is put out
        Play.Frames(3, "Vertical=1");
        Assert.Equal(0, Car.driver);
        Assert.True(Vector3.Distance(car.exit1.position, p1.transform.position) < 1f);
        Assert.True(car.nogas.activeSelf);
        Assert.NotNull(GameObject.Find("Cameras/HUD CAM/HUD/Gas/NoGas"));   // the gauge's empty warning
        Assert.True(cameras.GetComponent<CameraPan>().enabled);             // the chase cam ends with the drive

        Car.gas = 10f;                                     // fuel poured in while the player stands there
        Play.Frames(2);
        Assert.False(car.nogas.activeSelf);
        Assert.True(car.options.activeSelf);
    }

    [Fact]
    public void CarSeatsAPassengerAndFreesTheSeatsOfTheDead()
    {
        GameObject p1 = Join();
        Play.Press("p2:X"); Play.Frames(3); Play.Press("p2:X"); Play.Frames(3);
        GameObject p2 = GameObject.Find("/Players/Player2");
        GameObject truck = GameObject.Find("Truck");
        Car car = truck.GetComponent<Car>();
        Car.gas = 50f;
        TakeTheWheel(truck, p1, p2, "Circle");
        Assert.Equal(1, Car.driver);

        MapChooser.player1Dead = true;                      // the driver dies at the wheel
        Play.Frame();
        Assert.Equal(0, Car.driver);
        MapChooser.player1Dead = false;                     // and is back on foot
        TakeTheWheel(truck, p2, p1, "p2:Circle");
        Assert.Equal(2, Car.driver);
        p1.transform.position = truck.transform.position + new Vector3(1.5f, 0, 0);
        Play.Frames(3);
        Assert.Equal(car.slot2.position, p1.transform.position);   // it boards as the passenger in seat 2

        var log = new System.Collections.Generic.List<string>();
        System.Action<string> print = Engine.log;
        Engine.log = line => { log.Add(line); print(line); };
        MapChooser.player1Dead = true;                      // the passenger dies as the tank runs dry
        Car.gas = 0f;
        Play.Frame();
        Engine.log = print;
        Assert.DoesNotContain(log, line => line.Contains("Exception"));
        Assert.Equal(car.exit2.position, p1.transform.position);
    }

    // The driver steps up to the truck, the other player stands away from it, and Circle takes the wheel.
    static void TakeTheWheel(GameObject truck, GameObject driver, GameObject other, string circle)
    {
        other.transform.position = truck.transform.position + new Vector3(0, 0, 20);
        driver.transform.position = truck.transform.position + new Vector3(1.5f, 0, 0);
        Play.Frames(2);
        Play.Press(circle);
        Play.Frame();
    }

    static SceneTransition Transition() { return GameObject.Find("/Cameras/HUD CAM/SceneTransition").GetComponent<SceneTransition>(); }

    static void RunUntilScene(int index)
    {
        for (int i = 0; i < 200 && SceneManager.GetActiveScene().buildIndex != index; i++) Play.Frame();
        Play.Frames(20);
    }

    [Fact]
    public void MarkerSendsTheCameraAndPlayersAreSetAtEachEntrance()
    {
        GameObject p1 = Join();
        GameObject bag = GameObject.Find("WorldConstant/Hide/Trash/TrashBag");
        Transform room = GameObject.Find("Map/1").transform;
        room.position = new Vector3(30, 0, 0);
        GameObject.Find("Marker").transform.position = p1.transform.position;   // player 1 stands on the marker
        Play.Frames(5);
        Assert.Equal(1, MapManager.currentMap);
        Assert.Equal(room.position, GameObject.Find("Map/CameraTarget").transform.position);
        Assert.Equal(1, MapManager.square["1"]);                             // the map view marks the room visited
        Play.Frames(2, "Select");
        Assert.True(room.GetComponent<SpriteRenderer>().enabled);            // and shows while player 1 holds Select

        // Nothing in the game's code hands a marker's choice to SceneTransition (see the README):
        // the interior is handed over here the way DeathReset and Cinematic hand theirs.
        Transition().targetScene = 3;
        RunUntilScene(3);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.True(MapManager.started);                                    // the rooms are laid
        Assert.NotNull(GameObject.Find("Map/1"));
        Assert.Equal(new Vector3(-2.5f, 1, -6.5f), GameObject.Find("/Players/Player1").transform.position);
        Assert.Equal(1, MapManager.worldPos);
        Car.gas = 50f;
        Play.Frame();
        Assert.Equal(81f, GameObject.Find("Cameras/HUD CAM/HUD/Gas/GasHud/Needle").transform.localEulerAngles.z, 1);   // NeedlePos, indoors
        Assert.Equal(HerdSystem.level.ToString(), GameObject.Find("Cameras/HUD CAM/HUD/HerdMarker/Wave").GetComponent<TextMesh>().text);   // MarkerPos mirrors the herd
        Assert.Null(GameObject.Find("Cameras/HUD CAM/HUD/HerdMarker/Arrows"));
        Play.Frames(60);                                                    // the doorways settle: the entrance opens onto room 1, sealed while its zombies live
        Assert.True(DoorSeal.open);
        Assert.Contains(Engine.Roots(), r => r.name == "DoorSeal(Clone)" && r.transform.position == new Vector3(0, 0, 10) && r.GetComponent<Collider>().enabled);
        Transform room1 = GameObject.Find("Map/1").transform;
        Assert.True(Vector3.Distance(room1.Find("Zombies/Zombie(Clone)").position, room1.position + new Vector3(3, 1, 5)) > 0.5f);   // its zombie wanders
        Play.Press("X"); Play.Frames(3); Play.Press("X"); Play.Frames(3);   // player 1 joins again indoors and steps into room 1
        GameObject.Find("/Players/Player1").transform.position = room1.position;
        Play.Frames(3);
        Assert.Equal(room1.position, GameObject.Find("Map/CameraTarget").transform.position);   // its marker brings the camera target, and the seals round it go up
        Assert.Contains(Engine.Roots(), r => r.name == "DoorSeal(Clone)" && r.transform.position == new Vector3(0, 0, 30) && r.GetComponent<Collider>().enabled);

        GameObject.Find("/Players/Player1").GetComponent<Death>().health = 0;   // a party wipe: DeathReset sends it back out
        for (int i = 0; i < 300 && Transition().targetScene != 2; i++) Play.Frame();
        RunUntilScene(2);
        Assert.Equal(new Vector3(1.5f, 1, 45), Players.worldPos1);        // the overworld side of the cave door
        Assert.Equal(1, MapManager.targetMap);
        Assert.Same(bag, GameObject.Find("WorldConstant/Hide/Trash/TrashBag"));   // the kept world is back, with no second copy
        Assert.Equal(1, bag.transform.parent.childCount);
        Assert.Equal(3, GameObject.Find("WorldConstant/Hide/BUILD").transform.childCount);   // tower, gunner, top-down trigger
    }

    [Fact]
    public void RescuedSurvivorFollowsHomeAndUnlocksTheCharacter()
    {
        GameObject p1 = Join();
        NPCController2 npc = GameObject.Find("NPC").GetComponent<NPCController2>();
        Assert.False(CharacterSelect.sheriff);
        p1.transform.position = GameObject.Find("Marker").transform.position;   // out of camp, to room 1
        Play.Frames(3);
        p1.transform.position = npc.transform.position + new Vector3(1.5f, 0, 0);   // player 1 reaches the survivor
        Play.Frames(2);
        Assert.Same(p1, npc.targetPlayer);
        Play.Frames(60);
        Assert.True(npc != null);                            // away from camp it follows
        p1.transform.position = GameObject.Find("CampMarker").transform.position;   // the camp's marker brings the camera home
        npc.transform.position = p1.transform.position + new Vector3(1.5f, 0, 0);      // the survivor following
        Play.Frames(4);
        Assert.Equal(0, MapManager.currentMap);
        Play.Frames(100);                                    // at camp (target map 0) it walks home
        Assert.True(npc == null);
        Assert.True(CharacterSelect.sheriff);
    }

    [Fact]
    public void DogEatsABoneFollowsAndBitesAZombie()
    {
        GameObject p1 = Join();
        Dog dog = GameObject.Find("Companion NPC").GetComponent<Dog>();
        Play.Press("p2:Circle"); Play.Press("p3:Circle"); Play.Press("p4:Circle");   // the empty seats are left: their select boxes close
        PlayerResources.bones = 2;
        p1.transform.position = dog.transform.position + new Vector3(0.8f, 0, 0);   // player 1 touches the dog
        Play.Frames(2);
        Assert.True(dog.options.activeSelf);
        Assert.Equal("Feed", dog.feedlabel.text);            // the menu holds its captions
        Assert.True(dog.feedlabel.gameObject.activeInHierarchy);
        Play.Press("Circle");                                // feed a bone
        Assert.Equal(1, PlayerResources.bones);
        Assert.Equal(2f, dog.health);
        CompanionHUD bar = GameObject.Find("CompanionHUD").GetComponent<CompanionHUD>();
        Assert.Same(bar.one, bar.healthbarcolor.material);   // its health bar follows
        Assert.Equal(2f.Remap(0, 3.05f, 0, 1.5f), bar.health.transform.localScale.x, 3);

        p1.transform.position = dog.transform.position + new Vector3(4, 0, 0);
        Play.Frames(40);
        Assert.True(Vector3.Distance(dog.transform.position, p1.transform.position) < 2.5f);   // it followed

        GameObject zombie = new GameObject("Zombie") { tag = "Zombie" };
        zombie.AddComponent<Rigidbody>(); zombie.AddComponent<BoxCollider>();
        zombie.transform.position = dog.transform.position + new Vector3(0, 0, 3);
        Play.Frames(2);
        Assert.Same(zombie, dog.targetZombie);
        Assert.True(dog.teeth.activeSelf);                   // the first bite
    }

    [Fact]
    public void HoldingCircleAtAStreetCarDrainsItsFuelIntoTheTruck()
    {
        GameObject p1 = Join();
        GameObject street = GameObject.Find("StreetCar");
        Car.gas = 10f;
        p1.transform.position = street.transform.position + new Vector3(1.5f, 0, 0);
        Play.Frames(2);
        Play.Frames(5, "Circle");
        Assert.Equal(14f, Car.gas, 3);                       // a unit a frame from the frame after the press
    }

    [Fact]
    public void TowerGunnerAimsAtAZombieAndStepsDownWhenTheTowerFalls()
    {
        Play.Start(2);
        BuildHealth.sheriff = true;                          // the sheriff is stationed on the tower
        TowerNPC gunner = GameObject.Find("TowerNPC").GetComponent<TowerNPC>();
        GameObject zombie = new GameObject("Zombie") { tag = "Zombie" };
        zombie.AddComponent<Rigidbody>(); zombie.AddComponent<BoxCollider>();
        zombie.transform.position = gunner.transform.position + new Vector3(0, 0, 12);   // in the 15-unit range of item 13
        Play.Frames(3);
        Assert.Same(zombie, gunner.target);
        Assert.Equal(180f, gunner.transform.eulerAngles.y, 1);   // faces the zombie (the model looks down -z)
        for (int i = 0; i < 60 && GameObject.Find("GunShot(Clone)") == null; i++) Play.Frame();
        Play.Frames(10);
        Assert.Single(Engine.Roots(), r => r.name == "GunShot(Clone)");   // one shot a cooldown
        for (int i = 0; i < 100 && GameObject.Find("ShotHit(Clone)") == null; i++) Play.Frame();
        Assert.NotNull(GameObject.Find("ShotHit(Clone)"));      // and its shots reach it

        UnityEngine.Object.Destroy(GameObject.Find("Tower"));
        Play.Frames(2);
        Assert.False(BuildHealth.sheriff);
        Assert.True(gunner == null);
    }

    [Fact]
    public void MarkerWaitsForEveryLivingPlayer()
    {
        GameObject p1 = Join();
        Play.Press("p2:X"); Play.Frames(3); Play.Press("p2:X"); Play.Frames(3);
        GameObject p2 = GameObject.Find("/Players/Player2");
        p2.GetComponent<Rigidbody>().velocity = Vector3.zero;
        Assert.True(Vector3.Distance(p1.transform.position, p2.transform.position) < 3);   // a late join appears at camp
        Assert.Equal(2, MapChooser.neededPlayers);
        GameObject marker = GameObject.Find("Marker");
        p1.transform.position = marker.transform.position;
        p2.transform.position = marker.transform.position + new Vector3(0, 0, 5);
        Play.Frames(3);
        Assert.Equal(0, MapManager.targetMap);               // player 2 is not on it yet
        p2.transform.position = marker.transform.position;
        Play.Frames(3);
        Assert.Equal(1, MapManager.targetMap);
    }
}
