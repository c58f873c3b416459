// The host's scene table: for each build index the code loads, the objects whose names and paths
// the scripts look up, with the game's scripts on them and the inspector references they need.
// Unity fills a script's serialized fields when it loads a scene: strings, arrays and lists are
// never null, and an object reference is whatever was dragged onto it. Fill does the same here:
// every reference left unset below gets a blank placeholder named after the field (a child object,
// a component on one, a Material, an AudioClip...), inactive when it is a plain GameObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Register()
    {
        SceneManager.Register(0, "Splash", Splash);
        SceneManager.Register(1, "Title", Title);
        SceneManager.Register(16, "Intro", Intro);
        SceneManager.Register(2, "Overworld", Overworld);
        for (int i = 3; i <= 15; i++)
        {
            int index = i;
            SceneManager.Register(index, InteriorName(index), () => Interior(index));
        }
    }

    // ---------------------------------------------------------------- 0: the logo splash
    static void Splash()
    {
        GameObject canvas = Obj("Canvas");
        GameObject logo = Obj("Parsons", canvas);
        logo.AddComponent<Image>();
        logo.AddComponent<AudioSource>();
        Script<Parsons>(logo);
    }

    // ---------------------------------------------------------------- 1: the title menu
    static void Title()
    {
        GameObject menu = Obj("TitleMenu");
        TitleMenu tm = menu.AddComponent<TitleMenu>();
        tm.white = new Material { name = "white" };
        tm.dark = new Material { name = "dark" };
        tm.selected = new Material { name = "selected" };
        tm.notselected = new Material { name = "notselected" };

        tm.english = Label("English", menu, "ENGLISH"); tm.englishrend = tm.english.GetComponent<Renderer>();
        tm.espanol = Label("Espanol", menu, "ESPANOL"); tm.espanolrend = tm.espanol.GetComponent<Renderer>();
        tm.title = Label("Title", menu, "TITLE", false);
        tm.titlespanish = Label("Titulo", menu, "TITULO", false);
        tm.start = Label("Start", menu, "START", false); tm.startrend = tm.start.GetComponent<Renderer>();
        tm.empezar = Label("Empezar", menu, "EMPEZAR", false); tm.empezarrend = tm.empezar.GetComponent<Renderer>();
        tm.options = Label("Options", menu, "", false); tm.optionsrend = tm.options.GetComponent<Renderer>();
        tm.opciones = Label("Opciones", menu, "", false); tm.opcionesrend = tm.opciones.GetComponent<Renderer>();
        Script<Options>(tm.options, o => o.option = true);
        Script<Options>(tm.opciones, o => o.option = true);
        tm.version = Label("Version", menu, "v.1.0.4", false);
        Script<UpdateCheck>(Label("Update", tm.version, ""), u => u.url = "http://127.0.0.1:9/updatecheck.html");
        tm.credits = Label("CreditsHint", menu, "Options: credits", false);

        // the save slots, each with its difficulty box
        GameObject slots = Obj("Slots", menu);
        tm.slot1 = Slot(slots, "A", out tm.empty1, out tm.save1, out tm.box1, out tm.diff1);
        tm.slot2 = Slot(slots, "B", out tm.empty2, out tm.save2, out tm.box2, out tm.diff2);
        tm.slot3 = Slot(slots, "C", out tm.empty3, out tm.save3, out tm.box3, out tm.diff3);

        // the options box: a label and a value row per option, then credits and quit
        tm.optionbox = Obj("OptionBox", menu, false);
        foreach (string row in new[] { "music", "sfx", "shake", "blur", "blood", "language", "horde" })
        {
            string name = row;
            Script<Options>(Label(name + "Title", tm.optionbox, ""), o => { Flag(o, name); o.title = true; });
            Script<Options>(Label(name + "Value", tm.optionbox, ""), o => Flag(o, name));
        }
        Script<Options>(Label("Credits", tm.optionbox, ""), o => o.credit = true);
        tm.quitoption = Label("Quit", tm.optionbox, "");
        Script<Options>(tm.quitoption, o => o.quit = true);

        tm.creditbox = Obj("CreditBox", menu, false);
        tm.scroll = Label("Scroll", tm.creditbox, "CREDITS");
        tm.maxY = 50; tm.minY = 0; tm.scrollSpeed = 1;

        // the loading screen
        tm.load = Obj("Load", menu, false);
        tm.bar = Obj("Bar", tm.load);
        tm.eng = Label("Loading", tm.load, "LOADING...", false);
        tm.spa = Label("Cargando", tm.load, "CARGANDO...", false);

        tm.hud = Obj("Hud", menu, false);
        tm.hudbuttons = new[] { Obj("PC", tm.hud), Obj("PC", tm.hud) };
        tm.quitsure = QuitSure();
        tm.areyousure = Prefab("AreYouSure", p => Sure(Label("Text", p, "DELETE SAVE? triangle: yes  circle: no"), l => l.deleteSure = true));
        tm.toneA = OneShot("ToneA");
        tm.toneB = OneShot("ToneB");

        // the music: kept across loads, the theme on the title, fading out in the game; its volume is the music option
        GameObject music = Obj("Music");
        music.AddComponent<AudioSource>();
        Script<Audio>(music);
        Script<SoundVolume>(music);
        TitleDressing(tm);
        Fill(tm);
    }

    static void Flag(Component o, string name)
    {
        o.GetType().GetField(name).SetValue(o, true);
    }

    static GameObject Slot(GameObject parent, string letter, out GameObject empty, out GameObject save, out Renderer box, out GameObject diff)
    {
        GameObject slot = Obj("Slot" + letter, parent, false);
        box = Obj("Box", slot).AddComponent<MeshRenderer>();
        empty = Label("Empty", slot, "SLOT " + letter + ": NEW GAME", false);
        save = Label("Saved", slot, "SLOT " + letter + ": CONTINUE", false);
        diff = Obj("Difficulty", slot, false);
        DifficultyBox db = diff.AddComponent<DifficultyBox>();
        db.easy = Label("Easy", diff, "EASY").GetComponent<TextMesh>();
        db.normal = Label("Normal", diff, "NORMAL").GetComponent<TextMesh>();
        db.hard = Label("Hard", diff, "HARD").GetComponent<TextMesh>();
        db.hardcore = Label("Hardcore", diff, "HARDCORE").GetComponent<TextMesh>();
        db.survival = Label("Survival", diff, "SURVIVAL").GetComponent<TextMesh>();
        db.onslaught = Label("Onslaught", diff, "ONSLAUGHT").GetComponent<TextMesh>();
        Fill(db);
        return slot;
    }

    // ---------------------------------------------------------------- 16: the intro cinematic
    static void Intro()
    {
        GameObject cameras = Obj("Cameras");
        GameObject cam = Obj("Camera", cameras);
        cam.AddComponent<Camera>(); cam.tag = "MainCamera";
        Transitions(cameras);
        GameObject intro = Obj("Cinematic");
        Cinematic c = intro.AddComponent<Cinematic>();
        c.cam = cam;
        c.target = Obj("Target", intro);
        c.town = Obj("town", intro);
        Markers(c.town);   // the town is the overworld's: its markers go when the intro does, clearing MapChooser.loading
        c.earth = Obj("earth", intro);
        c.stationary = Obj("stationary", intro);
        c.ball = Obj("ball", intro);
        c.skip = Label("Skip", intro, "HOLD TO SKIP", false);
        c.progress = Obj("Progress", c.skip);
        Fill(c);
    }

    /// <summary>The overworld's map markers: players standing on one send the camera to its room (0 is the camp).</summary>
    static void Markers(GameObject parent)
    {
        Script<MapChooser>(Obj("Marker", parent), m => { m.level = 1; m.gameObject.AddComponent<BoxCollider>().isTrigger = true; m.transform.position = new Vector3(10, 1, 10); });
        Script<MapChooser>(Obj("CampMarker", parent), m => { m.level = 0; m.gameObject.AddComponent<BoxCollider>().isTrigger = true; m.transform.position = new Vector3(-10, 1, -10); });
    }

    // The loading overlay every gameplay scene has: a SceneTransition under Cameras (Cinematic
    // looks for /Cameras/SceneTransition), with the sliding overlay that covers a scene change.
    static SceneTransition Transitions(GameObject parent)
    {
        GameObject go = Obj("SceneTransition", parent);
        SceneTransition st = go.AddComponent<SceneTransition>();
        st.load = Obj("Load", go).AddComponent<Transition>();
        st.overlay = Obj("Overlay", go).AddComponent<Transition>();
        st.load.transform.localPosition = Vector3.zero;       // a scene opens covered and slides the cover out
        st.overlay.transform.localPosition = Vector3.zero;
        st.bar = Obj("Bar", st.load.gameObject);
        st.eng = Label("Loading", st.load.gameObject, "LOADING...", false);
        st.spa = Label("Cargando", st.load.gameObject, "CARGANDO...", false);
        st.saveicon = Label("SaveIcon", go, "SAVING", false);
        Fill(st);
        return st;
    }

    // ---------------------------------------------------------------- 2: the overworld
    static void Overworld()
    {
        // Game keeps itself across loads (the first one wins); SYSTEM under it is the save plug-in.
        GameObject gameObj = Obj("Game");
        Obj("SYSTEM", gameObj).AddComponent<SaveLoadUtility>();
        Script<Game>(gameObj, g => g.save = Prefab("SaveVariables", p => p.AddComponent<SaveVariables>()));

        GameObject hud = Rig(false);
        GameObject map = GameObject.Find("Map");
        Transform target = map.transform.Find("CameraTarget");
        Transform[] rooms = new Transform[134];
        for (int i = 0; i < rooms.Length; i++) rooms[i] = Obj(i.ToString(), map).transform;
        Script<MapManager>(map, m => { m.map = rooms; m.camTarget = target; });

        // the saved world state lives under WorldConstant/Hide, kept across the interiors and shown on the overworld only
        GameObject world = Obj("WorldConstant");
        GameObject hide = Obj("Hide", world);
        Script<DontDestroyShed>(world, d => { d.hidden = hide; d.hide = true; d.activeScene = 2; });
        foreach (string part in new[] { "Gas", "BUILD", "Farm", "Trash", "Trees" }) Obj(part, hide);

        // the herd: its timer and the horde it sends when the timer runs low
        // (its game-over title is the end screen: the herd wins, restart or quit)
        GameObject herd = Obj("TheHerd");
        GameObject gameOver = Obj("GameOver", herd, false);
        gameOver.AddComponent<AudioSource>();
        Script<EndGame>(gameOver, e => e.single = true);
        Script<HerdSystem>(herd, h => { h.zombies = HerdPrefab(); h.gameovertitle = gameOver; HerdMarker(h, hud); });

        GameObject home = Obj("Home", null, false);
        home.AddComponent<CSVTable>().file = Table("Home.csv");   // the stock, food and level a new game starts with
        home.SetActive(true);
        Script<Home>(home);
        Script<BuildHealth>(home);
        GameObject house = Obj("HouseHealth", hud);
        Script<HouseHealth>(house, h => { h.health = Obj("Bar", house); h.healthbarcolor = h.health.AddComponent<MeshRenderer>(); });
        Script<HouseDanger>(house);

        // a trash bag by the camp: a hit breaks it into wood
        TrashBag(hide.transform.Find("Trash").gameObject, new Vector3(-2.5f, 0.5f, -2.8f));

        // the truck (CameraPan looks for "Truck"), the street cars and the survivors and dog
        GameObject truck = Solid("Truck");
        BoxCollider door = truck.AddComponent<BoxCollider>();   // the boarding zone around the truck
        door.isTrigger = true; door.size = new Vector3(4, 2, 6);
        Script<Car>(truck, c => { c.maxMotorTorque = 1500; c.maxSteeringAngle = 30; c.axleInfos = new List<AxleInfo> { new AxleInfo { leftWheel = truck.AddComponent<WheelCollider>(), rightWheel = truck.AddComponent<WheelCollider>(), motor = true, steering = true } }; c.sound = OneShot("Crash"); c.particle = Timed("Spark", 0.5f); c.options = Prompt(truck, "Options", "DRIVE", l => l.drive = true); c.nogas = Label("NoGas", truck, "NO GAS"); }).needle = null;   // found on the HUD by its path; its boarding prompt, or the empty tank
        GameObject streetCar = Sense(Solid("StreetCar", hide.transform.Find("Gas").gameObject), 2);
        streetCar.transform.position = new Vector3(-10, 1, 10);
        Script<StreetCar>(streetCar, c => { c.mat = new[] { new Material { name = "paint" } }; c.rend = new Renderer[] { streetCar.AddComponent<MeshRenderer>() }; });
        Dog dog = Script<Dog>(Sense(Solid("Dog"), 5), d => { d.minDist = 2; d.health = 1; d.bark = OneShot("Bark"); d.eat = OneShot("Eat"); d.error = OneShot("Error"); d.needb = Notice("NeedBones", "NEED BONES"); d.needbSP = Notice("NeedBonesSP", "NECESITA HUESOS"); d.options = Obj("Options", d.gameObject, false); d.label = Label("Label", d.options, "").GetComponent<TextMesh>(); d.feedlabel = Label("FeedLabel", d.options, "").GetComponent<TextMesh>(); });   // its menu, shown to the player touching it
        dog.targetPlayer = dog.targetZombie = dog.targetLook = null;   // what it meets in play
        GameObject rescue = Sense(Solid("Survivor"), 3);
        rescue.transform.position = new Vector3(0, 1, 5);
        NPCController2 npc = Script<NPCController2>(rescue, n => { n.character = 1; n.npcSpeed = 10; n.minDist = 2; n.cooldown = 1; n.bullet = Shot("Bullet", "Attack_High"); n.sound = OneShot("GunShot"); n.gun = Barrel(rescue); });
        npc.dialog = npc.targetPlayer = npc.targetZombie = npc.targetLook = null;   // a rescue (no quest talk); its targets come in play

        // a built tower with the sheriff on it as gunner (its range follows the tower's item)
        GameObject tower = Obj("Tower", hide.transform.Find("BUILD").gameObject);
        tower.transform.position = new Vector3(15, 1, -15);
        Script<BuildHealth>(tower, b => b.item = 13);
        GameObject gunner = Sense(Obj("TowerNPC", tower.transform.parent.gameObject), 1);
        gunner.transform.position = tower.transform.position;
        Script<TowerNPC>(gunner, t => { t.tower = tower; t.cooldown = 0.5f; t.character = 1; t.bullet = Shot("Bullet", "Attack_High"); t.sound = OneShot("GunShot"); t.gun = Barrel(gunner); }).target = null;

        Markers(null);

        // the tutorial: Cutscene decides whether it runs; the guide walks the players to camp
        GameObject cutscene = Obj("Cutscene");
        GameObject guide = Solid("Guide");
        // its path: 0-7 wind to the broken wall (about 29 s: its talk runs on the way), 8-9 back to the fire, 10-15 out north
        GameObject[] nodes = Enumerable.Range(0, 16).Select(i => Obj("Node" + i, cutscene)).ToArray();
        for (int i = 0; i < nodes.Length; i++) nodes[i].transform.position = i < 8 ? new Vector3(i == 0 ? 0 : i % 2 == 0 ? -12 : 12, 1, 4 + 4 * i) : i < 10 ? new Vector3(0, 1, 34 - 14 * (i - 7)) : new Vector3(0, 1, 40 + 10 * (i - 10));
        guide.transform.position = new Vector3(0, 1, 0);   // the survivor comes to in reach of the guide's trigger
        SphereCollider reach = guide.AddComponent<SphereCollider>();
        reach.isTrigger = true;
        Script<TutorialNPC>(guide, n => { n.col = reach; n.Nodes = nodes; n.speed = 5; n.dialog = Label("Dialog", guide, "", false); }).player = null;   // the trigger finds the player
        // the dialog holds the button prompt (ButtonOverlay closes the dialog on the press); six zombies wait at the broken wall
        GameObject overlay = Obj("ButtonOverlay", guide.GetComponent<TutorialNPC>().dialog, false);
        Script<ButtonOverlay>(Obj("Buttons", overlay), TutorialButtons);
        GameObject[] wallZombies = Enumerable.Range(0, 6).Select(i => UnityEngine.Object.Instantiate(ZombiePrefab(), new Vector3(-5 + 2 * i, 1, 36), Quaternion.identity)).ToArray();
        foreach (GameObject z in wallZombies) z.SetActive(false);
        Script<TutorialQuest>(guide, q => { q.text = guide.GetComponent<TutorialNPC>().dialog.GetComponent<TextMesh>(); q.buttonoverlay = overlay; q.zombie = wallZombies; q.toneA = OneShot("ToneA"); q.toneB = OneShot("ToneB"); });
        GameObject survivor = UnityEngine.Object.Instantiate(Character("Survivor"));
        survivor.name = "CutsceneSurvivor";
        survivor.GetComponent<Camp>().player = 1;
        survivor.transform.position = new Vector3(-2.5f, 1, -3.5f);
        survivor.SetActive(false);   // the tutorial's Cinematic shows it; a game without the tutorial never does
        Script<Cutscene>(cutscene, c =>
        {
            c.tutorial = true; c.cutscenesurvivor = survivor; c.arrow = TruckArrow(truck);
            c.herd = hud.transform.Find("HerdMarker").gameObject; c.gas = hud.transform.Find("Gas").gameObject;   // hidden while the tutorial runs
            c.hud = GameObject.Find("Players");   // the join slots: the cutscene survivor is player 1 until the guide reaches the wall
        });

        GameObject pause = Obj("PauseScreen", hud);
        GameObject pauseOptions = Obj("OptionsBox", pause, false);   // a label and a value row per option
        foreach (string row in new[] { "music", "sfx", "shake", "blur", "blood", "difficulty", "language", "horde" })
        {
            string name = row;
            Script<PauseOptions>(Label(name + "Title", pauseOptions, ""), o => { Flag(o, name); o.title = true; });
            Script<PauseOptions>(Label(name + "Value", pauseOptions, ""), o => Flag(o, name));
        }
        // what it shows and hides (named after the controller): the stats, the menu rows, the survivors, shards and gas
        GameObject shown = Obj("Pause", pause, false);
        Script<PauseScreen>(pause, ps =>
        {
            ps.pause = shown; ps.optionsbox = pauseOptions; ps.toneA = OneShot("ToneA"); ps.toneB = OneShot("ToneB");
            ps.survivors = Objs(shown, "Survivor", 12, true).Select(g => g.AddComponent<SpriteRenderer>()).ToArray();
            foreach (FieldInfo f in typeof(PauseScreen).GetFields().Where(x => x.FieldType == typeof(TextMesh))) f.SetValue(ps, Label(f.Name, shown, "").GetComponent<TextMesh>());
            foreach (string f in new[] { "cave", "crypt", "hospital", "gas1", "gas2", "gas3", "gas4", "shards", "ng" }) typeof(PauseScreen).GetField(f).SetValue(ps, Obj(f, shown, false));
            ps.quitbox = QuitSure();   // as the title's
        });
        // the monolith east of camp: a player standing at it shows the shards; all three raise the ball and the ending
        GameObject monolith = Obj("Monolith");
        monolith.transform.position = new Vector3(12, 1, 0);
        BoxCollider stand = monolith.AddComponent<BoxCollider>();
        stand.isTrigger = true; stand.size = new Vector3(6, 4, 6);
        GameObject top = Obj("Top", monolith);
        top.transform.localPosition = new Vector3(0, 1, 0);
        Script<Monolith>(monolith, m => { m.top = top; m.caveShard = Objs(monolith, "CaveShard", 2); m.cryptShard = Objs(monolith, "CryptShard", 2); m.hospitalShard = Objs(monolith, "HospitalShard", 2); });
        // the ending: the stats screen, then the credits; X at their end goes back to the logo
        GameObject end = Obj("TheEnd");
        GameObject screen = Obj("TheEndScreen", end, false);
        Script<TheEndStats>(screen, t => { t.values = Label("Values", screen, "").GetComponent<TextMesh>(); t.percent = Label("Percent", screen, "").GetComponent<TextMesh>(); });
        Script<TheEnd>(end, t => { t.theend = screen; t.survivors = Objs(end, "Survivor", 12); t.hud = Label("Hud", end, "X: back to the title", false); t.creds = Label("Credits", end, "CREDITS", false); });

        OverworldMap(map);
        Gathering(hide);
    }

    /// <summary>A tuning table from 001_part/data (copied beside the host), as the TextAsset the inspector holds.</summary>
    static TextAsset Table(string file)
    {
        return new TextAsset(System.IO.File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "data", file))) { name = System.IO.Path.GetFileNameWithoutExtension(file) };
    }

    /// <summary>The quit question (title and pause screen).</summary>
    static GameObject QuitSure()
    {
        return Prefab("QuitSure", p => Sure(Label("Text", p, "QUIT? triangle: yes  circle: no"), l => l.quitSure = true));
    }

    static GameObject[] Objs(GameObject parent, string name, int n, bool active = false)
    {
        return Enumerable.Range(0, n).Select(i => Obj(name + i, parent, active)).ToArray();
    }

    /// <summary>A body in the world: collider and rigidbody, as the scripts on it expect.</summary>
    static GameObject Solid(string name, GameObject parent = null)
    {
        GameObject go = Obj(name, parent);
        go.AddComponent<Rigidbody>();
        go.AddComponent<BoxCollider>();
        return go;
    }

    /// <summary>What a body notices around it: a trigger sphere of the given radius.</summary>
    static GameObject Sense(GameObject go, float radius)
    {
        SphereCollider sense = go.AddComponent<SphereCollider>();
        sense.isTrigger = true; sense.radius = radius;
        return go;
    }

    static readonly string[] characterNames = { "Survivor", "Sheriff", "Farmer", "Counselor", "Drunk", "Housewife", "Jock", "Nurse", "GirlScout", "Gravedigger", "MountainMan", "Grimkey" };

    /// <summary>Players.characters: index = PlayerManager.playerOne (chosen + 1), so 1 to 12.</summary>
    static GameObject[] Characters(int slot)
    {
        GameObject[] list = new GameObject[13];
        for (int i = 0; i < 12; i++) list[i + 1] = Character(characterNames[i], slot);
        list[0] = list[1];
        return list;
    }

    /// <summary>
    /// A survivor as seat `slot` gets it: each seat's Players.characters holds its own prefabs, since
    /// Death.player and Melee.player (which Gun copies) are inspector numbers that nothing sets at
    /// run time (Camp hands its number only to the bow, the animation and the HUD).
    /// </summary>
    static GameObject Character(string name, int slot = 1)
    {
        return Prefab(slot == 1 ? name : name + slot, p =>
        {
            p.tag = "Player";
            Script<BigHeads>(Obj("Head", Obj("Model", p)));
            Obj(name, p.transform.Find("Model").gameObject);   // the look: which character this is
            p.AddComponent<Rigidbody>().drag = 5;   // the ground's friction: a push or a dash dies down
            p.AddComponent<BoxCollider>();
            Players players = p.AddComponent<Players>();
            Death death = Script<Death>(p, d => { d.health = 12; d.player = slot; d.character = p.transform.Find("Model").gameObject; d.deadModel = Prefab("Corpse", b => b.tag = "PlayerBody"); d.zombieModel = PlayerZombie(slot); d.optsound = OneShot("OptOut"); d.heal = Timed("Healed", 1); });

            // the weapons: melee swing and dash with the gun beside it (Melee pushes the body), the bow
            // (the model faces -forward; weapons push and shoot along their up, so they are turned to face that way)
            GameObject arms = Obj("Arms", p);
            arms.transform.localRotation = Quaternion.Euler(-90, 0, 0);
            GameObject gun = Obj("Gun", arms, false);
            GameObject aim = Obj("Aim", gun);
            aim.transform.localRotation = Quaternion.Euler(90, 0, 0);
            aim.AddComponent<LineRenderer>();
            Script<Aim>(aim, a => a.lit = Obj("Lit", aim).AddComponent<Light>().transform);
            GameObject hudObj = Obj("HUD", p);
            Script<Melee>(arms, m => { m.player = slot; m.weapon = Obj("Weapon", arms, false); m.weapon.AddComponent<BoxCollider>(); m.hud = Script<MeleeHUD>(Obj("MeleeBar", hudObj), h => h.coolBar = Obj("Bar", h.gameObject)); m.hud.coolBar.AddComponent<MeshRenderer>(); m.sound = OneShot("Swing"); m.projectile = Thrown("Bottle"); });
            Script<Gun>(arms, g => { g.gun = gun; g.aim = aim; g.coolDown = 0.2f; g.reload = 0.1f; g.bullet = Shot("Bullet", "Attack_High"); g.gunShot = OneShot("GunShot"); g.click = OneShot("Click"); });
            GameObject bowObj = Obj("Bow", arms);
            bowObj.transform.localPosition = new Vector3(0, 1, 0);        // out in front of the body
            Bow bow = Script<Bow>(bowObj, b => { b.coolDown = 0.5f; b.hud = Script<BowHUD>(Obj("BowBar", hudObj)); b.bullet = Shot("Arrow", "Attack_Low"); });

            // the health bar over the head and the six bullet icons (resources and build box unset)
            GameObject bar = Obj("Health", hudObj);
            GameObject pointer = Obj("Pointer", hudObj);
            PlayerHUD hud = Script<PlayerHUD>(hudObj, h => { h.DeathScript = death; h.health = bar; h.healthbarcolor = bar.AddComponent<MeshRenderer>(); h.home = Obj("Home", pointer, false); h.compass = Obj("Compass", pointer, false); });
            hud.resources = null; hud.buildBox = null;
            for (int i = 1; i <= 6; i++) { int n = i; GameObject icon = Obj("Bullet" + n, hudObj); icon.AddComponent<MeshRenderer>(); Script<BulletHud>(icon, b => { b.hud = hud; b.bullet = n; }); }
            CharacterHud(hudObj, hud, slot);
            Camp camp = Script<Camp>(p, c => { c.PlayerFunctions = players; c.deathScript = death; c.speed = 400; c.rotateSpeed = 10; c.weaponScript = bow; c.hudScript = hud; });
            Script<BulletBar>(hudObj, b => b.player = camp);
        });
    }

    /// <summary>What a survivor rises as when killed away from camp: a playable zombie (Death.player 0).</summary>
    static GameObject PlayerZombie(int slot)
    {
        return Prefab("PlayerZombie" + slot, p =>
        {
            p.tag = "Zombie";
            p.AddComponent<Rigidbody>();
            p.AddComponent<BoxCollider>();
            Players players = p.AddComponent<Players>();
            Death death = Script<Death>(p, d => { d.zombie = true; d.health = 3; d.character = Obj("Model", p); d.deadModel = Prefab("Corpse", b => b.tag = "PlayerBody"); d.zombieNPC = ZombiePrefab(true); d.bullet = Ammo(); });
            Script<Camp>(p, c => { c.zombie = true; c.PlayerFunctions = players; c.deathScript = death; c.speed = 400; c.rotateSpeed = 10; });
            GameObject bite = Obj("Bite", p);
            bite.AddComponent<SphereCollider>().isTrigger = true;
            Script<ZombieBite>(bite, b => b.player = slot);
        });
    }

    static Sprite[] Sprites(int n)
    {
        return Enumerable.Range(0, n).Select(i => new Sprite { name = "sprite" + i }).ToArray();
    }

    static GameObject HerdPrefab()
    {
        return Prefab("HerdZombies", p =>
        {
            GameObject spawner = Obj("HerdSpawner", Obj("Spinner", p));
            Script<SpawnHerd>(spawner, s => { s.zombie = ZombiePrefab(); s.boss = ZombiePrefab(); });
        });
    }

    /// <summary>A herd zombie; as a fallen player's zombie left at camp (npc) Death takes its hits and drops its bullets.</summary>
    static GameObject ZombiePrefab(bool npc = false, string kind = "", Action<ZombieController> set = null)
    {
        return Prefab((npc ? "ZombieNPC" : "Zombie") + kind, p =>
        {
            p.tag = "Zombie";
            p.AddComponent<Rigidbody>().drag = 5;   // the ground's friction: a tree's nudge (ZombieController.cs:528) dies down
            p.AddComponent<BoxCollider>();
            ZombieController zc = Script<ZombieController>(p, z => { z.player = npc; z.speed = 2; z.wanderTime = 3; z.fovDist = 10; z.fovAngle = 60; z.proximityDist = 3; z.escapeDist = 20; z.bone = BonePrefab(); z.blood = BloodPrefab(); ZombieEffects(z); if (kind == "" && !npc) Variants(z); else set?.Invoke(z); });
            if (kind != "" || npc) zc.zombiePrego = zc.zombieAbomination = zc.zombieFeral = zc.zombieFeralabom = zc.zombieIncubator = zc.zombieExplosivo = zc.zombieSpitter = null;   // it wakes as itself
            Script<ZombieAnim>(p, a => a.zom = zc);
            Script<zomRise>(p, r => { r.yPos = 1; r.riseSpeed = 0.1f; r.coolDown = 0.5f; });   // herd zombies come up out of the ground
            GameObject bite = Obj("Bite", p);
            bite.AddComponent<SphereCollider>().isTrigger = true;
            Script<ZombieBite>(bite, b => b.zom = zc);
            if (npc) Script<Death>(p, d => { d.zombie = true; d.health = 3; d.character = Obj("Model", p); d.blood = BloodPrefab(); }).zombieNPC = null;   // it has no zombieNPC of its own: Death.cs:600 stops there
        });
    }

    /// <summary>The kinds a zombie may wake as once shards are out or in their interiors (ZombieController.Awake swaps it for one).</summary>
    static void Variants(ZombieController z)
    {
        z.zombiePrego = ZombiePrefab(false, "Prego");
        z.zombieAbomination = ZombiePrefab(false, "Abomination");
        z.zombieFeral = ZombiePrefab(false, "Feral", v => v.kidferal = true);
        z.zombieFeralabom = ZombiePrefab(false, "Feralabom");
        z.zombieIncubator = ZombiePrefab(false, "Incubator", v => { v.incubator = true; v.zombie = ZombiePrefab(); });
        z.zombieExplosivo = ZombiePrefab(false, "Explosivo", v => { v.explosive = true; v.explosion = Sounding("Explosion", "Smash"); });
        z.zombieSpitter = ZombiePrefab(false, "Spitter", v => { v.spitter = true; v.vomit = Timed("Vomit", 1); });
    }

    /// <summary>The blood a hit spills: BloodSwitch drops it with the blood option off, or swaps in confetti under that cheat.</summary>
    static GameObject BloodPrefab()
    {
        return Prefab("Blood", p => Script<BloodSwitch>(p, b => b.confetti = Prefab("Confetti", c => { })));
    }

    static GameObject BonePrefab()
    {
        return Prefab("Bone", p =>
        {
            p.AddComponent<Rigidbody>().drag = 5;   // the ground's friction: the pop dies down where the bone landed
            SphereCollider pick = p.AddComponent<SphereCollider>();   // reaches down to the ground it would fall to (no gravity here)
            pick.isTrigger = true; pick.radius = 3;
            p.AddComponent<MeshRenderer>();
            Script<Bone>(p, b => b.particle = OneShot("Pickup", 8));
        });
    }

    /// <summary>
    /// What every gameplay scene has: the camera rig (CameraPan on /Cameras with the follow it
    /// steers, the HUD camera with the scene transition, the save plug-in, the gas gauge and the
    /// four character-select boxes), the Map with its CameraTarget, and the players: the manager
    /// and four empty join slots (X in a slot picks a character). Returns the HUD.
    /// </summary>
    static GameObject Rig(bool rogue)
    {
        GameObject cameras = Obj("Cameras");
        GameObject camera = Obj("Camera", cameras);
        camera.AddComponent<Camera>(); camera.tag = "MainCamera";
        camera.AddComponent<CameraShake>();
        GameObject hudCam = Obj("HUD CAM", cameras);
        hudCam.AddComponent<Camera>();
        SceneTransition st = Transitions(hudCam);
        st.rogue = rogue;
        Script<Letterboxes>(Obj("Letterboxes", hudCam)).transform.localScale = new Vector3(1, 2, 1);   // the bars narrow while someone talks
        // the cheats, in every gameplay scene: each code shows its notice (in check order) on the HUD camera
        string[] notices = { "INVULNERABLE", "BIG BULLETS", "BIG HEADS", "MAX RESOURCES", "MAX HEARTS", "MAX AMMO", "HERD PLUS", "HERD MINUS", "ALL GAS", "ALL SURVIVORS", "ALL ORBS", "CONFETTI", "HEAL ALL", "RESET CAR" };
        Script<Cheats>(Obj("Cheats"), c => { c.cam = hudCam; c.sfx = OneShot("CheatSound"); c.cheat = notices.Select(n => Notice("Cheat " + n, n)).ToArray(); });
        st.slu = Obj("Save", hudCam).AddComponent<SaveLoadUtility>();   // the autosaves' (not Game/SYSTEM: on a revisit it goes with its Game, which gives way to the kept one)
        GameObject hud = Obj("HUD", hudCam);
        Obj("Needle", Obj("GasHud", Obj("Gas", hud)));
        for (int i = 1; i <= 4; i++)
        {
            int player = i;
            CharacterSelect select = Script<CharacterSelect>(Obj("Player" + i + "Settings", hud), cs =>
            {
                cs.player = player;
                cs.sprite = Sprites(12); cs.sprite1 = Sprites(12); cs.sprite2 = Sprites(12); cs.sprite3 = Sprites(12); cs.stats = Sprites(12);
            });
            // the wheel of the twelve faces around the box
            for (int c = 0; c < 12; c++) { int face = c; Script<CharacterSelectWheel>(Obj("Wheel" + face, select.gameObject), w => { w.chars = select; w.character = face; w.gameObject.AddComponent<SpriteRenderer>(); }); }
        }

        Script<FPSCounter>(Label("FPS", hud, ""));   // SpawnHerd only spawns while FPSCounter.fps > 10

        // the counts: each seat's carried stock (PlayerResources also caps it by home level), the four-seat panel, the home totals and the bones
        for (int i = 1; i <= 4; i++) { int seat = i; Script<PlayerResources>(Obj("Player" + seat + "Resources", hud), r => r.player = seat); }
        Script<ResourceHud>(Obj("Resources", hud));
        Script<ResourceCount>(Label("ResourceCount", hud, ""));
        Script<FoodCount>(Label("FoodCount", hud, ""));
        Script<BoneCount>(Label("BoneCount", hud, ""));

        GameObject map = Obj("Map");
        Transform target = Obj("CameraTarget", map).transform;
        Script<SmoothFollow2D>(cameras, f => { f.target = target; f.cam = true; });
        Script<CameraPan>(cameras, c => { c.rogue = rogue; c.follow = cameras.GetComponent<SmoothFollow2D>(); c.camtarget = target; c.topdown = new GameObject[rogue ? 0 : 34]; });

        GameObject players = Obj("Players");
        PlayerManager pm = players.AddComponent<PlayerManager>();
        for (int i = 1; i <= 4; i++)
        {
            Players slot = Obj("Player" + i, players).AddComponent<Players>();
            slot.playerId = i - 1; slot.pm = pm; slot.characters = Characters(i);
            slot.transform.position = new Vector3(-2.5f, 1, -3.5f);   // at camp, as Players.worldPos1-4: a late join appears there
        }
        Hud(hud, rogue);
        return hud;
    }

    // ---------------------------------------------------------------- 3 to 15: the interiors
    static string InteriorName(int index)
    {
        switch (index)
        {
            case 3: case 10: case 11: return "Cave";
            case 4: case 12: case 13: return "Crypt";
            case 5: case 14: case 15: return "Hospital";
            case 6: return "Shed";
            case 7: return "Armory";
            case 8: return "Bus";
            default: return "Box";
        }
    }

    /// <summary>
    /// An interior: the rig, MapManager laying rooms from its piece prefabs (each open side an
    /// active "Entry" marker), and DeathReset sending a wiped party back out to the
    /// overworld. IndoorNoCutscene marks the tutorial done before the rest starts, so
    /// MapManager and the players take their places at the entrance.
    /// </summary>
    static void Interior(int index)
    {
        string name = InteriorName(index);
        Script<IndoorNoCutscene>(Obj("Indoor"), i => i.inside = true);
        Rig(true);
        GameObject map = GameObject.Find("Map");
        Script<MapManager>(map, m =>
        {
            m.generate = true; m.size = 6; m.map = new Transform[24];
            m.camTarget = map.transform.Find("CameraTarget");
            m.Entrance = new[] { Piece(name, "Entrance", 0) };
            m.Straight = new[] { Piece(name, "Straight", 0) };
            m.Turn = new[] { Piece(name, "TurnLeft", -90), Piece(name, "TurnRight", 90) };
            m.TwoEntry = new[] { Piece(name, "TwoEntry", -90, 90) };
            m.ThreeEntry = new[] { Piece(name, "ThreeEntry", -90, 0, 90) };
            m.End = new[] { Piece(name, "End") };
            m.Exit = new[] { Piece(name, "Exit") };
        });
        Script<DeathReset>(Obj("DeathReset"), d => d.entrance = 2);   // a wiped party goes back out to the overworld
    }

    // ================================================================ helpers

    static readonly HashSet<GameObject> placeholders = new HashSet<GameObject>();

    /// <summary>A blank placeholder made by Fill (show skips it unless it holds text).</summary>
    public static bool IsPlaceholder(GameObject g) { return placeholders.Contains(g); }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        if (!active) go.SetActive(false);
        return go;
    }

    /// <summary>An object showing text: a TextMesh with the MeshRenderer Unity puts beside it.</summary>
    static GameObject Label(string name, GameObject parent, string text, bool active = true)
    {
        GameObject go = Obj(name, parent, active);
        go.AddComponent<TextMesh>().text = text;
        go.AddComponent<MeshRenderer>();
        return go;
    }

    /// <summary>Adds a game script, lets the caller set its inspector fields, then fills the rest.</summary>
    static T Script<T>(GameObject go, Action<T> set = null) where T : Component, new()
    {
        T c = go.AddComponent<T>();
        set?.Invoke(c);
        Fill(c);
        return c;
    }

    static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

    /// <summary>
    /// An asset that scripts Instantiate, built once (again after Engine.Reset destroyed it).
    /// </summary>
    static GameObject Prefab(string name, Action<GameObject> build)
    {
        if (prefabs.TryGetValue(name, out GameObject found) && found != null) return found;
        GameObject prefab = Engine.NewPrefab(name);
        prefabs[name] = prefab;
        build(prefab);
        return prefab;
    }

    /// <summary>
    /// What Unity's loader gives a script's serialized fields: "" for strings, empty arrays and
    /// lists, new plain serializable objects, and for each object reference left unset a blank
    /// placeholder named after the field, under the script's object. Fields typed as one of the
    /// game's own scripts stay null: those the table sets by hand.
    /// </summary>
    static void Fill(Component c)
    {
        foreach (FieldInfo f in SerializedFields(c.GetType()))
        {
            object value = f.GetValue(c);
            Type t = f.FieldType;
            if (value != null && !(value is UnityEngine.Object o && o == null)) continue;
            if (t == typeof(string)) f.SetValue(c, "");
            else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
            else if (typeof(UnityEngine.Object).IsAssignableFrom(t))
            {
                object blank = Placeholder(t, f.Name, c.gameObject);
                if (blank != null) f.SetValue(c, blank);
            }
            else if (t.IsClass && !t.IsAbstract && t.IsSerializable && t.GetConstructor(Type.EmptyTypes) != null && !typeof(Delegate).IsAssignableFrom(t))
                f.SetValue(c, Activator.CreateInstance(t));
        }
    }

    static IEnumerable<FieldInfo> SerializedFields(Type type)
    {
        for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if ((f.IsPublic || f.GetCustomAttributes(false).Any(a => a.GetType().Name == "SerializeField")) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly)
                    yield return f;
    }

    /// <summary>Game scripts that only hold values others set (animation states, sliders): Fill may make them.</summary>
    static readonly HashSet<Type> passive = new HashSet<Type> { typeof(Transition), typeof(SurvivorAnim), typeof(DogAnim), typeof(ObjectiveZoom), typeof(ZombieAnim) };

    static object Placeholder(Type t, string name, GameObject owner)
    {
        if (t == typeof(GameObject)) { GameObject g = Obj(name, owner, false); placeholders.Add(g); return g; }
        if (typeof(Component).IsAssignableFrom(t))
        {
            if ((t.Assembly == typeof(Scenes).Assembly || t.Assembly == typeof(TitleMenu).Assembly) && !passive.Contains(t)) return null;
            if (t == typeof(Renderer)) t = typeof(MeshRenderer);
            if (t == typeof(Collider)) t = typeof(BoxCollider);
            if (t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) return null;
            GameObject g = Obj(name, owner);
            placeholders.Add(g);
            if (t == typeof(Transform)) return g.transform;
            if (t == typeof(TextMesh)) g.AddComponent<MeshRenderer>();
            Component made = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(g, null);
            if (passive.Contains(t)) Fill(made);
            return made;
        }
        if (t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) return null;
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(t);
        asset.name = name;
        return asset;
    }
}
