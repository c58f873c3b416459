// The scene table, continued: the interiors' room pieces, which MapManager lays one per frame at
// each open "Entry" and names by number: the overlap check that drops a piece laid over another,
// the doorways that open onto a neighbour (with a seal while the room's zombies live) or wall up,
// the walls and layouts picked at random, each room's marker, the entrance's ammo, the exit room's boss and shard, the crypt's coffins.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// A 20-unit room (kind names the interior: its own prefabs). The root is a trigger box tagged
    /// "Blocks" ("Exit" on the exit) with a kinematic body, so overlapping pieces meet: on a room
    /// DestroyOverlayed removes a later piece laid over it, on an end cap DestroyBlock removes the
    /// cap itself. A doorway on the way in and on each exit (turned by its angle, an "Entry" marker
    /// 20 units out), a random wall on each closed side.
    /// </summary>
    static GameObject Piece(string kind, string name, params float[] exits)
    {
        return Prefab(kind + name, p =>
        {
            p.tag = name == "Exit" ? "Exit" : "Blocks";
            if (name == "End") p.AddComponent<DestroyBlock>();
            else if (name != "Exit") p.AddComponent<DestroyOverlayed>();
            BoxCollider box = p.AddComponent<BoxCollider>();
            box.isTrigger = true; box.size = new Vector3(14, 2, 14);
            p.AddComponent<Rigidbody>().isKinematic = true;
            float[] open = name == "Entrance" ? exits : exits.Concat(new[] { 180f }).ToArray();
            foreach (float a in new float[] { 0, 90, 180, -90 })
            {
                GameObject side = Obj(open.Contains(a) ? "Doorway" : "Wall", p);
                side.transform.localPosition = Quaternion.Euler(0, a, 0) * new Vector3(0, 0, 10);
                side.transform.localRotation = Quaternion.Euler(0, a, 0);
                if (open.Contains(a)) Doorway(side);
                else Script<RandomWall>(side, w => { w.wall = Objs(side, "Wall", 2); w.hide = true; });   // hidden while south of the camera
            }
            foreach (float a in exits)
            {
                GameObject entry = Obj("Entry", p);
                entry.transform.localPosition = Quaternion.Euler(0, a, 0) * new Vector3(0, 0, 20);
                entry.transform.localRotation = Quaternion.Euler(0, a, 0);
            }
            Script<MapChooser>(Obj("Marker", Obj("Floor", p)), m => { m.rogue = true; BoxCollider t = m.gameObject.AddComponent<BoxCollider>(); t.isTrigger = true; t.size = new Vector3(18, 2, 18); });   // stepping in moves the camera target here (level = the piece's number)
            Script<Variations>(p, v => v.variation = new[] { Layout(kind, "Bare"), Layout(kind, kind == "Crypt" ? "Coffin" : "Rubble") });
            if (name == "Entrance")
            {
                GameObject[] ammo = Enumerable.Range(1, 4).Select(i => Sense(Obj("Ammo" + i, p, false), 0.5f)).ToArray();
                for (int i = 0; i < 4; i++) { ammo[i].transform.localPosition = new Vector3(-3 + 2 * i, 1, -3); Script<Pickup>(ammo[i], k => k.timed = false); }
                Script<EntranceBullets>(p, b => { b.one = ammo[0]; b.two = ammo[1]; b.three = ammo[2]; b.four = ammo[3]; });
            }
            else if (name == "Exit")
            {
                GameObject boss = RoomZombies(p, "Boss");
                bool shard = kind == "Cave" || kind == "Crypt" || kind == "Hospital";   // the boss guards the shard; the others' way out is open
                Script<ShardUnlocked>(p, s => { s.cave = kind == "Cave"; s.crypt = kind == "Crypt"; s.hospital = kind == "Hospital"; s.boss = boss; s.exit = Obj("WayOut", p, !shard); });
                if (shard) Script<Shards>(Obj("Shard", p), sh => { sh.gameObject.AddComponent<SphereCollider>(); sh.transform.localPosition = new Vector3(0, 1, 3); sh.caveBall = kind == "Cave"; sh.cryptBall = kind == "Crypt"; sh.hospitalBall = kind == "Hospital"; });
            }
            else if (name != "End") RoomZombies(p, "Zombies");
        });
    }

    /// <summary>
    /// A doorway: its trigger reaches only the facing doorway of a neighbour, which opens it once the
    /// rooms are laid (wall hidden, door shown, a seal put up); with none the wall stays.
    /// </summary>
    static void Doorway(GameObject side)
    {
        side.AddComponent<Rigidbody>().isKinematic = true;
        BoxCollider gap = side.AddComponent<BoxCollider>();
        gap.isTrigger = true; gap.size = new Vector3(2, 2, 2);
        Script<CoverHole>(side, c => c.seal = SealPrefab());
    }

    /// <summary>A room's zombie group: SealRoom keeps the seals up while it has zombies.</summary>
    static GameObject RoomZombies(GameObject room, string name)
    {
        GameObject group = Obj(name, room);
        Script<SealRoom>(group);
        ((GameObject)UnityEngine.Object.Instantiate(ZombiePrefab(), group.transform)).transform.localPosition = new Vector3(3, 1, 5);   // the herd's zombie: it wanders, sees, chases and bites
        return group;
    }

    /// <summary>A room's layout, one picked by Variations: bare, rubble with a crate (a hit breaks it for ammo), or in the crypt a coffin (a hit breaks it for a bone).</summary>
    static GameObject Layout(string kind, string name)
    {
        return Prefab(kind + name, l =>
        {
            if (name == "Rubble") { Obj("Rubble", l); UnityEngine.Object.Instantiate(CratePrefab(), new Vector3(4, 1, -4), Quaternion.identity, l.transform); }
            if (name == "Coffin") Script<Coffin>(Obj("Coffin", l), c => { c.gameObject.AddComponent<BoxCollider>(); c.transform.localPosition = new Vector3(-4, 1, 4); c.obj = BonePrefab(); c.particle = true; });
        });
    }
}
