// The scene table, continued: the prefabs that sounds, effects, notices and throws need.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
}
