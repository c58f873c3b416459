// The scene table, continued: the overworld's map view, the camp's seals and walls, and its dressing.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void OverworldMap(GameObject map, GameObject hud, GameObject hide)
    {
    }
}
