// The scene table, continued: what there is to gather in the overworld (trees, trash, crates,
// corn) and the kept world under WorldConstant/Hide.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void Gathering(GameObject hide)
    {
        // gatherables sit at a height of 0.5, in reach of bodies standing at 0 and at 1
        // the grove west of camp: each spawner turns into a tree on a new game (RandomTree)
        GameObject trees = hide.transform.Find("Trees").gameObject;
        GameObject[] kinds = { Tree("Pine", 3), Tree("Oak", 4) };
        GameObject mushroom = Prefab("Mushroom", m => m.AddComponent<MeshRenderer>());
        for (int x = 0; x < 4; x++)
            for (int z = 0; z < 4; z++)
                Script<RandomTree>(Obj("TreeSpawner", trees), r => { r.tree = kinds; r.mushroom = mushroom; }).transform.position = new Vector3(-8 - 4 * x, 0.5f, -16 + 4 * z);

        // the litter a new game scatters: Game.freshStart switches it on once (Litter has no new-game check); SaveTrash keeps each bag
        Vector3[] bags = { new Vector3(6, 0.5f, -8), new Vector3(9, 0.5f, -3), new Vector3(-6, 0.5f, 6), new Vector3(4, 0.5f, 9), new Vector3(-14, 0.5f, -20), new Vector3(20, 0.5f, 5), new Vector3(25, 0.5f, -10), new Vector3(-25, 0.5f, 2), new Vector3(0, 0.5f, -20), new Vector3(30, 0.5f, 22), new Vector3(60, 0.5f, 0), new Vector3(-70, 0.5f, -30) };
        GameObject layout = Prefab("LitterLayout", p => { foreach (Vector3 at in bags) TrashBag(p, at); });
        GameObject litter = Obj("Litter", hide, false);
        Script<Litter>(litter, l => l.litter = new[] { layout });
        GameObject.Find("Game").GetComponent<Game>().freshStart = new[] { litter };

        // the kept world: the street car's fuel, the corn by the house, the tower (the camera looks straight down by it)
        Script<SaveGas>(hide.transform.Find("Gas/StreetCar").gameObject);
        GameObject corn = Obj("Corn", hide.transform.Find("Farm").gameObject);
        corn.transform.position = new Vector3(5, 0.5f, 4);
        GameObject[] plants = Enumerable.Range(0, 4).Select(i =>
        {
            GameObject plant = Obj("Corn" + (i + 1), corn);
            plant.transform.localPosition = new Vector3(i % 2, 0, i / 2);
            plant.tag = "Harvest";
            plant.AddComponent<BoxCollider>(); plant.AddComponent<MeshRenderer>();
            Script<Collect>(plant).obj = null;   // a hit harvests the plant (it drops nothing)
            return plant;
        }).ToArray();
        Script<Corn>(corn, c => { c.corn1 = plants[0]; c.corn2 = plants[1]; c.corn3 = plants[2]; c.corn4 = plants[3]; });
        Script<SaveFarm>(corn);
        GameObject tower = hide.transform.Find("BUILD/Tower").gameObject;
        Script<SaveBuild>(tower);
        GameObject top = Obj("TopDown", tower);
        BoxCollider zone = top.AddComponent<BoxCollider>();
        zone.isTrigger = true; zone.size = new Vector3(8, 4, 8);
        Script<TopDownTrigger>(top);

        // by the camp: crates, bottles and a door
        foreach (Vector3 at in new[] { new Vector3(1, 0.5f, -7.5f), new Vector3(2, 0.5f, -10) })
            UnityEngine.Object.Instantiate(CratePrefab(), at, Quaternion.identity).name = "Crate";
        foreach (Vector3 at in new[] { new Vector3(-5, 0.5f, -8), new Vector3(7, 0.5f, 2) })
        {
            GameObject bottle = Obj("Bottle");
            bottle.transform.position = at;
            bottle.AddComponent<SphereCollider>().isTrigger = true;
            Script<BottleShatter>(bottle, b => { b.bottle = bottle; b.bottlerend = bottle.AddComponent<MeshRenderer>(); b.glass = Obj("Glass", bottle, false); });
        }
        GameObject door = Solid("Door");
        door.transform.position = new Vector3(8, 1, -6);
        door.AddComponent<HingeJoint>();
        Script<CloseDoor>(door);
    }

    /// <summary>
    /// A trash bag: a hit breaks the bag into wood; DistanceHide shows the bag only within 50 of the
    /// camera target and clears the husk once the bag is broken and the camera has moved away.
    /// </summary>
    static GameObject TrashBag(GameObject parent, Vector3 at)
    {
        GameObject trash = Obj("TrashBag", parent);
        trash.transform.localPosition = at;
        Script<SaveTrash>(trash);
        GameObject bag = Obj("Bag", trash);
        bag.AddComponent<BoxCollider>(); bag.AddComponent<MeshRenderer>();
        Collect collect = Script<Collect>(bag, c => c.obj = Prefab("Wood", Wood));
        Script<DistanceHide>(Obj("Distance", trash), d => { d.hide = bag; d.trash = true; d.col = collect; });
        return trash;
    }

    /// <summary>A piece of wood: the player touching it carries it.</summary>
    static void Wood(GameObject w)
    {
        w.AddComponent<Rigidbody>(); w.AddComponent<BoxCollider>(); w.AddComponent<MeshRenderer>();
        Script<WorldResources>(w, r => { r.wood = true; r.woodParticle = OneShot("Pickup", 8); });
    }

    /// <summary>
    /// A tree (SaveTrees keeps it under Hide/Trees). Hits fell its trunk: the felled tree leaves a
    /// stump (LeaveStump) and a log that splits into three pieces of wood when it lands or is hit.
    /// </summary>
    static GameObject Tree(string name, float health)
    {
        return Prefab(name, p =>
        {
            p.AddComponent<MeshRenderer>();
            Script<SaveTrees>(p);
            GameObject trunk = Obj("Trunk", p);
            trunk.tag = "Tree";
            trunk.AddComponent<BoxCollider>().size = new Vector3(1, 3, 1);
            Script<DestroyTrunk>(trunk, d => { d.health = health; d.vfx = Prefab("FelledTree", Felled); });
        });
    }

    static void Felled(GameObject p)
    {
        Script<LeaveStump>(p, l => l.stump = Prefab("Stump", s => { s.AddComponent<BoxCollider>(); s.AddComponent<MeshRenderer>(); Script<DeleteStump>(s); }));
        GameObject log = Solid("Log", p);
        log.AddComponent<MeshRenderer>();
        Script<TreeLog>(log, t => t.tree = Prefab("Firewood", f => { for (int i = 0; i < 3; i++) Wood(Obj("Wood", f)); }));
    }

    /// <summary>A breakable crate (also in the interiors): a hit drops eight ammo pickups.</summary>
    static GameObject CratePrefab()
    {
        return Prefab("Crate", p =>
        {
            p.AddComponent<BoxCollider>(); p.AddComponent<MeshRenderer>();
            Script<PizzaBox>(p, b => b.bullet = Ammo());
        });
    }

    /// <summary>An ammo pickup (crates, a fallen zombie player's rounds): gone when a player touches it.</summary>
    static GameObject Ammo()
    {
        return Prefab("Ammo", p =>
        {
            p.AddComponent<MeshRenderer>();
            p.AddComponent<SphereCollider>().isTrigger = true;
            Script<Pickup>(p);
        });
    }
}
