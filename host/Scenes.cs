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
        tm.quitsure = Prefab("QuitSure", p => Label("Text", p, "QUIT? triangle: yes  circle: no"));
        tm.areyousure = Prefab("AreYouSure", p => Label("Text", p, "DELETE SAVE? triangle: yes  circle: no"));
        tm.toneA = Prefab("ToneA", p => p.AddComponent<AudioSource>());
        tm.toneB = Prefab("ToneB", p => p.AddComponent<AudioSource>());
        Fill(tm);
    }

    static void Flag(Options o, string name)
    {
        typeof(Options).GetField(name).SetValue(o, true);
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
        c.earth = Obj("earth", intro);
        c.stationary = Obj("stationary", intro);
        c.ball = Obj("ball", intro);
        c.skip = Label("Skip", intro, "HOLD TO SKIP", false);
        c.progress = Obj("Progress", c.skip);
        Fill(c);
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

        // the saved world state lives under WorldConstant/Hide
        GameObject hide = Obj("Hide", Obj("WorldConstant"));
        foreach (string part in new[] { "Gas", "BUILD", "Farm", "Trash", "Trees" }) Obj(part, hide);

        // the herd: its timer and the horde it sends when the timer runs low
        Script<HerdSystem>(Obj("TheHerd"), h => h.zombies = HerdPrefab());

        GameObject home = Obj("Home");
        Script<Home>(home);
        Script<BuildHealth>(home);

        // the truck (CameraPan looks for "Truck"), the street cars and the survivors and dog
        Script<Car>(Solid("Truck"));
        GameObject streetCar = Solid("StreetCar");
        Script<StreetCar>(streetCar, c => { c.mat = new[] { new Material { name = "paint" } }; c.rend = new Renderer[] { streetCar.AddComponent<MeshRenderer>() }; });
        Script<Dog>(Solid("Dog"));
        Script<NPCController2>(Solid("Survivor"));

        // a map marker: players standing on it send the camera to its room
        Script<MapChooser>(Obj("Marker"), m => { m.level = 1; m.gameObject.AddComponent<BoxCollider>(); });

        // the tutorial: Cutscene decides whether it runs; the guide walks the players to camp
        GameObject cutscene = Obj("Cutscene");
        GameObject guide = Solid("Guide");
        GameObject[] nodes = Enumerable.Range(0, 3).Select(i => Obj("Node" + i, cutscene)).ToArray();
        for (int i = 0; i < nodes.Length; i++) nodes[i].transform.position = new Vector3(0, 1, 10 + 10 * i);
        guide.transform.position = new Vector3(0, 1, 5);
        Script<TutorialNPC>(guide, n => { n.col = guide.AddComponent<SphereCollider>(); n.Nodes = nodes; n.speed = 5; n.dialog = Label("Dialog", guide, "", false); });
        Script<TutorialQuest>(guide, q => q.text = guide.GetComponent<TutorialNPC>().dialog.GetComponent<TextMesh>());
        GameObject survivor = UnityEngine.Object.Instantiate(Character("Survivor"));
        survivor.name = "CutsceneSurvivor";
        survivor.GetComponent<Camp>().player = 1;
        survivor.transform.position = new Vector3(-2.5f, 1, -3.5f);
        Script<Cutscene>(cutscene, c =>
        {
            c.tutorial = true; c.cutscenesurvivor = survivor;
            c.herd = GameObject.Find("TheHerd");
        });

        GameObject pause = Obj("PauseScreen", hud);
        Script<PauseScreen>(pause, ps => ps.survivors = Objs(pause, "Survivor", 12, true).Select(g => g.AddComponent<SpriteRenderer>()).ToArray());
        Script<Cheats>(Obj("Cheats"));
        GameObject monolith = Obj("Monolith");
        Script<Monolith>(monolith, m => { m.caveShard = Objs(monolith, "CaveShard", 2); m.cryptShard = Objs(monolith, "CryptShard", 2); m.hospitalShard = Objs(monolith, "HospitalShard", 2); });
        Script<TheEnd>(Obj("TheEnd"));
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

    static readonly string[] characterNames = { "Survivor", "Sheriff", "Farmer", "Counselor", "Drunk", "Housewife", "Jock", "Nurse", "GirlScout", "Gravedigger", "MountainMan", "Grimkey" };

    /// <summary>Players.characters: index = PlayerManager.playerOne (chosen + 1), so 1 to 12.</summary>
    static GameObject[] Characters()
    {
        GameObject[] list = new GameObject[13];
        for (int i = 0; i < 12; i++) list[i + 1] = Character(characterNames[i]);
        list[0] = list[1];
        return list;
    }

    static GameObject Character(string name)
    {
        return Prefab(name, p =>
        {
            p.tag = "Player";
            Obj("Model", p);
            p.AddComponent<Rigidbody>();
            p.AddComponent<BoxCollider>();
            Players players = p.AddComponent<Players>();
            Death death = Script<Death>(p, d => { d.health = 12; d.character = p.transform.Find("Model").gameObject; });
            Script<Camp>(p, c => { c.PlayerFunctions = players; c.deathScript = death; c.speed = 400; c.rotateSpeed = 10; });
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

    static GameObject ZombiePrefab()
    {
        return Prefab("Zombie", p =>
        {
            p.tag = "Zombie";
            p.AddComponent<Rigidbody>();
            p.AddComponent<BoxCollider>();
            Script<ZombieController>(p);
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
        GameObject hudCam = Obj("HUD CAM", cameras);
        hudCam.AddComponent<Camera>();
        Transitions(hudCam).rogue = rogue;
        Obj("Save", hudCam).AddComponent<SaveLoadUtility>();
        GameObject hud = Obj("HUD", hudCam);
        Obj("Needle", Obj("GasHud", Obj("Gas", hud)));
        for (int i = 1; i <= 4; i++)
        {
            int player = i;
            Script<CharacterSelect>(Obj("Player" + i + "Settings", hud), cs =>
            {
                cs.player = player; cs.maxCharacters = 11;
                cs.sprite = Sprites(12); cs.sprite1 = Sprites(12); cs.sprite2 = Sprites(12); cs.sprite3 = Sprites(12); cs.stats = Sprites(12);
            });
        }

        Script<FPSCounter>(Label("FPS", hud, ""));   // SpawnHerd only spawns while FPSCounter.fps > 10

        GameObject map = Obj("Map");
        Transform target = Obj("CameraTarget", map).transform;
        Script<SmoothFollow2D>(cameras, f => { f.target = target; f.cam = true; });
        Script<CameraPan>(cameras, c => { c.rogue = rogue; c.follow = cameras.GetComponent<SmoothFollow2D>(); c.camtarget = target; c.topdown = new GameObject[rogue ? 0 : 34]; });

        GameObject players = Obj("Players");
        PlayerManager pm = players.AddComponent<PlayerManager>();
        GameObject[] characters = Characters();
        for (int i = 1; i <= 4; i++)
        {
            Players slot = Obj("Player" + i, players).AddComponent<Players>();
            slot.playerId = i - 1; slot.pm = pm; slot.characters = characters;
        }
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
    /// active "Entry" marker), the shard to find, and DeathReset sending a wiped party back to the
    /// entrance scene.
    /// </summary>
    static void Interior(int index)
    {
        Rig(true);
        GameObject map = GameObject.Find("Map");
        Script<MapManager>(map, m =>
        {
            m.generate = true; m.size = 6; m.map = new Transform[24];
            m.camTarget = map.transform.Find("CameraTarget");
            m.Entrance = new[] { Piece("Entrance", 1) };
            m.Straight = new[] { Piece("Straight", 1) };
            m.Turn = new[] { Piece("Turn", 1) };
            m.TwoEntry = new[] { Piece("TwoEntry", 2) };
            m.ThreeEntry = new[] { Piece("ThreeEntry", 3) };
            m.End = new[] { Piece("End", 0) };
            m.Exit = new[] { Piece("Exit", 0) };
        });
        string name = InteriorName(index);
        Script<Shards>(Obj("Shard"), sh => { sh.caveBall = name == "Cave"; sh.cryptBall = name == "Crypt"; sh.hospitalBall = name == "Hospital"; });
        Script<DeathReset>(Obj("DeathReset"), d => d.entrance = index);
    }

    /// <summary>A room piece: its open sides are "Entry" markers 10 units out.</summary>
    static GameObject Piece(string name, int entries)
    {
        return Prefab(name, p =>
        {
            for (int i = 0; i < entries; i++)
                Obj("Entry", p).transform.localPosition = Quaternion.Euler(0, 90 * (i - (entries - 1) / 2f), 0) * new Vector3(0, 0, 10);
            GameObject zombie = Obj("Zombie", p);
            zombie.transform.localPosition = new Vector3(3, 1, 5);
            zombie.tag = "Zombie";
            zombie.AddComponent<Rigidbody>();
            zombie.AddComponent<BoxCollider>();
            Script<ZombieController>(zombie);
        });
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
