// The scene table, continued: the HUD that every gameplay scene's rig and each character carry
// (gauges, herd marker, prompts), and the title's dressing.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void TitleDressing(TitleMenu tm)
    {
    }

    static void Hud(GameObject hud, bool rogue)
    {
    }

    static void CharacterHud(GameObject character, GameObject hudObj, PlayerHUD hud, int slot)
    {
    }
}
