// The scene table, continued: the prefabs that sounds, effects, notices and throws need.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The shots' layer; it ignores itself (the project's layer collision settings).</summary>
    const int Shots = 9;

    /// <summary>
    /// Fx, debris or a notice: TimedDelete removes it after `wait` seconds, or once its last child is
    /// gone. `look` gives it its children (else a blank look).
    /// </summary>
    static GameObject Timed(string name, float wait, Action<GameObject> look = null)
    {
        return Prefab(name, p =>
        {
            if (look != null) look(p); else Obj("Look", p);
            Script<TimedDelete>(p, t => t.wait = wait);
        });
    }

    /// <summary>A notice shown for two seconds (the cheat notices, the dog's prompts).</summary>
    static GameObject Notice(string name, string text)
    {
        return Timed(name, 2, p => Label("Text", p, text));
    }

    /// <summary>
    /// A one-shot sound: PlaySound plays its AudioSource at the table's Sound_Volume. With `notes`,
    /// Arpegiate steps each new one through that many clips (successive pickups). The stand-in's
    /// clips never end, so the clip's length is a TimedDelete of a second.
    /// </summary>
    static GameObject OneShot(string name, int notes = 0)
    {
        return Timed(name, 1, p =>
        {
            Obj("Clip", p);
            p.AddComponent<AudioSource>();
            p.AddComponent<CSVTable>().file = new TextAsset("id,value\nSound_Volume,1") { name = "Sound" };
            if (notes > 0) Script<Arpegiate>(p, a => a.sound = Enumerable.Range(0, notes).Select(i => new AudioClip { name = "note" + i }).ToArray());
            Script<PlaySound>(p);
        });
    }

    /// <summary>Something that plays a sound as it spawns (spawn_sound), then goes like any effect.</summary>
    static GameObject Sounding(string name, string sound)
    {
        return Timed(name, 1, p => { Obj("Look", p); Script<spawn_sound>(p, s => s.sound = OneShot(sound)); });
    }

    /// <summary>A zombie's hit and death sounds, and the "!" over it when it spots someone.</summary>
    static void ZombieEffects(ZombieController z)
    {
        z.hitSound = OneShot("HitSound"); z.deadSound = OneShot("DeadSound"); z.spotted = Notice("Spotted", "!");
    }

    /// <summary>
    /// A shot (arrow, bullet): Arrow thrusts it along its up for its 2 s of life and ends it on the
    /// first thing it hits, whose scripts read its attack tag, with a hit sound and a spark. Its
    /// collider sits a unit ahead, clear of the shooter's body; on the shots' layer, shots loosed
    /// together do not hit each other.
    /// </summary>
    static GameObject Shot(string name, string attack)
    {
        Physics.IgnoreLayerCollision(Shots, Shots);
        return Prefab(name, p =>
        {
            p.tag = attack; p.layer = Shots;
            p.AddComponent<Rigidbody>();
            SphereCollider tip = p.AddComponent<SphereCollider>();
            tip.center = Vector3.up; tip.radius = 0.25f;
            Script<Arrow>(p, a => { a.sound = OneShot("ShotHit"); a.particle = Timed("Spark", 0.5f); });
        });
    }

    /// <summary>A gun's muzzle on a body whose model looks down -z: shots fly along its up, out the front.</summary>
    static GameObject Barrel(GameObject body)
    {
        GameObject gun = Obj("Gun", body);
        gun.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        return gun;
    }

    /// <summary>
    /// What a thrower's Melee throws (shoot = true), with the weapon's attack tag: Bottle lobs it and
    /// sets off its explosion on the first contact, hitSound plays the hit and a spark there.
    /// </summary>
    static GameObject Thrown(string name)
    {
        return Prefab(name, p =>
        {
            p.AddComponent<Rigidbody>().mass = 0.05f;   // a bottle: the throw carries
            SphereCollider tip = p.AddComponent<SphereCollider>();
            tip.center = Vector3.up; tip.radius = 0.25f;
            Script<Bottle>(p, b => b.explosion = Sounding("Explosion", "Smash"));
            Script<hitSound>(p, h => { h.sound = OneShot("ThrowHit"); h.particle = Timed("Spark", 0.5f); });
        });
    }
}
