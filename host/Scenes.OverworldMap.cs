// The scene table, continued: the overworld's map view, the camp's seals and walls, and its dressing.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void OverworldMap(GameObject map)
    {
        // the map view (player 1 holds Select): each room's cell records its visit and blinks while
        // the camera is on it; each room's contents show while it is the target (its neighbours are not known here)
        Transform[] rooms = map.GetComponent<MapManager>().map;
        GameObject target = map.transform.Find("CameraTarget").gameObject;
        for (int i = 0; i < rooms.Length; i++)
        {
            int n = i;
            rooms[i].gameObject.AddComponent<SpriteRenderer>();
            Script<MapBlink>(rooms[i].gameObject);
            Script<MapHide>(rooms[i].gameObject, h => h.map = h.N = h.NW = h.W = h.SW = h.S = h.SE = h.E = h.NE = n);
        }
        // its icons: the shards still out at their interiors' rooms, the monolith once all three are in, the truck's room,
        // and the gas cans still out, each named like its can under WorldConstant/Hide/Gas
        GameObject icons = Obj("MapIcons", map);
        Script<MapIcons>(icons, m => { m.caveshard = Icon("CaveShardIcon", rooms[1]); m.cryptshard = Icon("CryptShardIcon", rooms[9]); m.hospitalshard = Icon("HospitalShardIcon", rooms[88]); m.monolith = Icon("MonolithIcon", rooms[0]); m.car = Icon("CarIcon", icons.transform); m.map = rooms.Select(r => r.gameObject).ToArray(); });
        for (int i = 1; i <= 4; i++) Script<MapObjectives>(Icon("GasCan" + i, icons.transform)).target = null;   // found by its name

        // the interiors' doors in the rooms MapManager returns to (cave 1, crypt 9, hospital 88, shed 18, armory 16, bus 124, box 61): shut while the herd is out
        string[] doors = { "Cave", "Crypt", "Hospital", "Shed", "Armory", "Bus", "Box" };
        int[] at = { 1, 9, 88, 18, 16, 124, 61 };
        Script<ResetEntrances>(Obj("Entrances"), r => r.entrance = doors.Select((d, i) => Obj(d + "Entrance", rooms[at[i]].gameObject)).ToArray());

        // the seals across camp's gates: up while the herd comes or someone drives
        Vector3[] gates = { new Vector3(0, 0, 38), new Vector3(0, 0, -20), new Vector3(25, 0, 0), new Vector3(-25, 0, 0) };
        foreach (Vector3 gate in gates)
        {
            GameObject seal = UnityEngine.Object.Instantiate(SealPrefab(), gate, Quaternion.LookRotation(gate));
            seal.name = "CampSeal";
            seal.transform.localScale = new Vector3(10, 4, 1);
        }
        // walls out of camp that delete the zombies reaching them while the herd is out and the party away
        foreach (float x in new[] { -60f, 60f })
        {
            GameObject wall = Obj("PreventZombies");
            wall.transform.position = new Vector3(x, 1, 0);
            wall.transform.localScale = new Vector3(1, 4, 100);
            wall.AddComponent<BoxCollider>();
            Script<PreventZombies>(wall);
        }
        // room 1's zombie group, out only while the camera target is in reach
        GameObject pack = Obj("RoomZombies");
        pack.transform.position = rooms[1].position = new Vector3(0, 0, 70);   // room 1, beyond camp's north gate
        GameObject group = Obj("Zombies", pack, false);
        UnityEngine.Object.Instantiate(ZombiePrefab(), new Vector3(0, 1, 70), Quaternion.identity, group.transform);
        Script<HideZombies>(pack, h => { h.target = target; h.zombies = group; });

        // the dog's health bar (it unparents itself, and flashes at health 1 and below)
        Dog dog = GameObject.Find("Dog").GetComponent<Dog>();
        GameObject dogHud = Obj("CompanionHUD", dog.gameObject);
        dogHud.transform.localPosition = new Vector3(0, 2, 0);
        GameObject bar = Obj("Health", dogHud);
        Script<CompanionHUD>(dogHud, c => { c.DeathScript = dog; c.health = bar; c.healthbarcolor = bar.AddComponent<MeshRenderer>(); });

        // the highway east of camp: lit, or its ghost while the camera is low over it (CameraPan)
        GameObject highway = Obj("Highway");
        highway.transform.position = new Vector3(45, 0, 0);
        Script<HighwayGhost>(highway, h => { h.lit = Obj("Lit", highway); h.ghost = Obj("Ghost", highway, false); });

        // the dressing: the campfire, a barrel that settles when its room is left, a pinned sign, a crow and a frog
        // that take off from a player, clouds over the world, a snake, and the figure seen only from up close
        GameObject camp = Obj("Campfire");
        camp.transform.position = new Vector3(2, 0, -3);
        Script<SetCamp>(camp, s => s.fire = Prefab("Fire", f => f.AddComponent<Light>()));
        GameObject barrel = Solid("Barrel");
        barrel.transform.position = new Vector3(-12, 1, -12);
        Script<ResetRotation>(barrel);
        Script<ResetRotation>(Obj("Sign"), r => r.always = true).transform.position = new Vector3(-6, 1, -14);
        foreach (bool crow in new[] { true, false })
        {
            GameObject animal = Sense(Obj(crow ? "Crow" : "Frog"), 4);
            animal.transform.position = crow ? new Vector3(-8, 1, 6) : new Vector3(8, 1, -10);
            Animal a = Script<Animal>(animal, c => { c.crow = crow; c.frog = !crow; c.anim = Script<AnimalAnim>(animal); });
            a.targetPlayer = a.targetZombie = a.targetLook = null;   // what comes near in play
        }
        for (int i = 0; i < 3; i++)
            Script<Cloud>(Obj("Cloud" + i), c => { c.transform.position = new Vector3(0, 25, 0); c.minX = -103; c.maxX = 398; c.minZ = -296; c.maxZ = 88; });
        Script<Snake>(Obj("Snake")).transform.position = new Vector3(-20, 0, -25);
        GameObject slender = Sense(Obj("Slender"), 6);
        slender.transform.position = new Vector3(-40, 1, 60);
        GameObject[] limbs = new[] { "Body", "LeftArm", "RightArm", "LeftLeg", "RightLeg" }.Select(l => Obj(l, slender)).ToArray();
        foreach (GameObject limb in limbs) limb.AddComponent<SkinnedMeshRenderer>();
        Script<SlenderVisible>(slender, s => { s.bod = limbs[0]; s.larm = limbs[1]; s.rarm = limbs[2]; s.lleg = limbs[3]; s.rleg = limbs[4]; });
    }

    /// <summary>A map-view icon: a sprite under its room (or the icons).</summary>
    static GameObject Icon(string name, Transform parent)
    {
        GameObject icon = Obj(name, parent.gameObject);
        icon.AddComponent<SpriteRenderer>();
        return icon;
    }

    /// <summary>A seal: its shimmer and its wall, up while DoorSeal.open and the camera target is near (also CoverHole's seal in the interiors).</summary>
    static GameObject SealPrefab()
    {
        return Prefab("DoorSeal", p => { p.AddComponent<ParticleSystem>(); p.AddComponent<BoxCollider>(); Script<DoorSeal>(p); });
    }
}
