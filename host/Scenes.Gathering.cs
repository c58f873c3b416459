// The scene table, continued: what there is to gather in the overworld (trees, trash, crates,
// corn) and the kept world under WorldConstant/Hide.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void Gathering(GameObject hide, GameObject hud)
    {
    }
}
