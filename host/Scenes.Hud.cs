// The scene table, continued: the HUD that every gameplay scene's rig and each character carry
// (gauges, herd marker, prompts), and the title's dressing.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void TitleDressing(TitleMenu tm)
    {
        // the hints under the title's Hud (TitleMenu names them PC/PS4/XBOX): select and back
        Caption(tm.hudbuttons[0], "SELECT", l => l.select = true);
        Caption(tm.hudbuttons[1], "CANCEL", l => l.cancel = true);
        foreach (GameObject hint in tm.hudbuttons) Icons(hint);
        // the logo, in each language: the herd title, or the horde title under the horde option; it sways
        foreach (GameObject title in new[] { tm.title, tm.titlespanish })
        {
            Script<HerdHorde>(title, h => { h.herd = Obj("Herd", title); h.hordetitle = Obj("Horde", title, false); });
            Script<InterfaceRotate>(title, r => { r.local = true; r.rotateSpeed = 4; r.minX = r.maxX = r.currentX = 0; r.minY = r.maxY = r.currentY = 0; r.minZ = -5; r.maxZ = 5; r.currentZ = 0; });
        }
    }

    /// <summary>The title's question boxes (TitleMenu names a copy PC/PS4/XBOX): their question and the yes/no buttons.</summary>
    static void Sure(GameObject text, Action<Labels> flag)
    {
        Script<Labels>(text, flag);
        Icons(text.transform.parent.gameObject);
    }

    static void Hud(GameObject hud, bool rogue)
    {
        // the gas gauge: the four reserve cans, the four bars filling from 100 to 200, the blinking empty
        // warning; in the interiors NeedlePos turns the needle (in 2 the truck does)
        GameObject gas = hud.transform.Find("Gas").gameObject;
        GameObject[] cans = Objs(gas, "Reserve", 4), bars = Objs(gas, "Fill", 4, true);
        Script<Gas>(gas, g => { g.res1obj = cans[0]; g.res2obj = cans[1]; g.res3obj = cans[2]; g.res4obj = cans[3]; g.fill1 = bars[0]; g.fill2 = bars[1]; g.fill3 = bars[2]; g.fill4 = bars[3]; });
        GameObject empty = Obj("NoGas", gas, false);
        empty.AddComponent<SpriteRenderer>();
        Script<Blink>(empty);
        Script<NoGas>(gas, n => n.danger = empty);
        Caption(gas, "GAS", l => l.gas = true);
        if (rogue) Script<NeedlePos>(gas.transform.Find("GasHud/Needle").gameObject);

        // the herd marker: HerdSystem moves it in 2, MarkerPos mirrors it in the interiors; the level in
        // digits, the speed arrows by home level (2 only), the icon lit until the last 9 seconds
        GameObject marker = Obj("HerdMarker", hud);
        Caption(marker, "HERD", l => l.herd = true);
        GameObject digits = Obj("Level", marker), one = Obj("One", digits), two = Obj("Two", digits, false);
        Script<HerdNumber>(digits, n => { n.one = one; n.two = two; n.number = Digits(one); n.numberTwo = Digits(two); });
        GameObject arrows = Obj("Arrows", marker);
        Script<SpeedMarkers>(arrows, s => { s.arrow = Obj("Arrow1", arrows, false); s.arrow2 = Obj("Arrow2", arrows, false); s.arrow3 = Obj("Arrow3", arrows, false); });
        Script<MarkerPos>(marker, m => { m.Arrows = arrows; m.level = Label("Wave", marker, "").GetComponent<TextMesh>(); m.zom = Label("Zombies", marker, "").GetComponent<TextMesh>(); });
        GameObject cant = Obj("CantMove", marker);
        cant.AddComponent<MeshRenderer>();
        Script<CantMove>(cant);

        // each seat's select box: the join, select and cancel prompts, named after its controller
        for (int i = 1; i <= 4; i++)
        {
            int seat = i;
            GameObject box = hud.transform.Find("Player" + seat + "Settings").gameObject;
            Script<JoinButton>(Prompt(box, "Join", "JOIN", l => l.join = true), j => j.player = seat);
            Script<ControllerRename>(Prompt(box, "Select", "SELECT", l => l.select = true), c => c.player = seat);
            Script<ControllerRename>(Prompt(box, "Cancel", "CANCEL", l => l.cancel = true), c => c.player = seat);
        }
        Script<Labels>(hud.transform.parent.Find("SceneTransition/SaveIcon").gameObject, l => l.saving = true);
        if (rogue) return;

        // 2: the chase cam, toggled by the truck's driver (L3/R3); at rest both cameras hold the pose it eases
        // them to, 52 behind the rig, so the rig follows 30 ahead and 10 below (CameraPan's wide framing,
        // CameraPan.cs:561) to keep the camera within the 50 the players' HUDs need (PlayerHUD.cs:174)
        GameObject cameras = hud.transform.parent.parent.gameObject;
        SmoothFollow2D follow = cameras.GetComponent<SmoothFollow2D>();
        follow.distance = -30; follow.height = -10;
        Transform cam = cameras.transform.Find("Camera"), hudCam = hud.transform.parent;
        cam.localPosition = hudCam.localPosition = new Vector3(0, 19, -52);
        cam.localEulerAngles = hudCam.localEulerAngles = new Vector3(45, 0, 0);
        cameras.AddComponent<UnityStandardAssets.Cameras.AutoCam>().enabled = false;
        Script<CarCam>(cameras, c => { c.cam = cam; c.hudcam = hudCam; });

        // 2: the controls, shown at camp (room 0) on the ground there, facing the camera
        GameObject instructions = Obj("Instructions", hud);
        GameObject panel = Obj("Panel", instructions, false);
        Script<FixedPosition>(panel, f => f.startPos = new Vector3(0, 0.1f, -10));
        Script<Lookatcam>(panel);
        Caption(panel, "MOVE", l => l.move = true, "Move");
        Caption(panel, "", l => l.dash = true, "Dash");
        Caption(panel, "", l => l.look = true, "Look");
        Caption(panel, "", l => l.map = true, "Map");
        Script<Instructions>(instructions, n => n.instruct = panel);
    }

    static void CharacterHud(GameObject hudObj, PlayerHUD hud, int slot)
    {
        // the compass (PlayerHUD renames it PlayerN): toward home, or the herd in its last 15 seconds
        Script<HomePointer>(hudObj.transform.Find("Pointer").gameObject, h => h.player = slot);
        // the herd's attack warning, with the box shown on L2 meanwhile
        GameObject warn = Obj("UnderAttack", hudObj);
        Script<UnderAttack>(warn, u => { u.player = hud; u.attack = Obj("Attack", warn, false); u.ataque = Obj("Ataque", warn, false); u.box = Obj("Box", warn, false); });
        // the button hints, named after the seat's controller: build/attack at camp, drive/reverse at the wheel...
        GameObject hints = Obj("Buttons", hudObj);
        Script<HudButtons>(hints, h =>
        {
            h.player = slot;
            h.build = Prompt(hints, "Build", "BUILD", l => l.build = true);
            h.attack = Prompt(hints, "Attack", "ATTACK", l => l.attack = true);
            h.opt = Prompt(hints, "Opt", "OPTIONS", l => l.opt = true);
            h.compass = Prompt(hints, "Compass", "COMPASS", l => l.compass = true);
            h.drive = Prompt(hints, "Drive", "DRIVE", l => l.drive = true);
            h.reverse = Prompt(hints, "Reverse", "REVERSE", l => l.reverse = true);
            h.aim = Prompt(hints, "Aim", "AIM", l => l.aim = true);
            h.shoot = Prompt(hints, "Shoot", "SHOOT", l => l.shoot = true);
        });
    }

    /// <summary>HerdSystem's marker in 2 is the HUD's: it moves it and writes its countdown, level and horde size there.</summary>
    static void HerdMarker(HerdSystem h, GameObject hud)
    {
        Transform marker = hud.transform.Find("HerdMarker");
        h.waveMarker = marker.gameObject;
        h.text = Label("Timer", marker.gameObject, "").GetComponent<TextMesh>();
        h.wave = marker.Find("Wave").GetComponent<TextMesh>();
        h.zombiewave = marker.Find("Zombies").GetComponent<TextMesh>();
    }

    /// <summary>Cutscene.arrow: bouncing over the truck once it has gas, gone once someone drives.</summary>
    static GameObject TruckArrow(GameObject truck)
    {
        GameObject arrow = Obj("Arrow", truck, false);
        Script<ArrowBounce>(arrow, a => { a.up = true; a.offset = 3; });
        Script<Lookatcam>(arrow);
        return arrow;
    }

    /// <summary>The tutorial's prompts (ButtonOverlay): a caption and a pulsing icon each; the attack icon dips while R is held.</summary>
    static void TutorialButtons(ButtonOverlay b)
    {
        GameObject go = b.gameObject;
        b.attack = Obj("Attack", go, false); b.build = Obj("Build", go, false); b.shoot = Obj("Shoot", go, false); b.map = Obj("Map", go, false);
        Caption(b.attack, "ATTACK", l => l.attack = true);
        Caption(b.build, "BUILD", l => l.build = true);
        Caption(b.shoot, "SHOOT", l => l.shoot = true);
        Caption(b.map, "", l => l.map = true);
        foreach (GameObject prompt in new[] { b.attack, b.build, b.shoot, b.map }) Script<ButtonBounce>(Obj("Icon", prompt));
        Script<ButtonPress>(b.attack.transform.Find("Icon").gameObject, p => { p.player = 1; p.r = true; });
    }

    /// <summary>A prompt its script names PC/PS4/XBOX: a caption (Labels) and the button icon ChosenController picks by that name.</summary>
    static GameObject Prompt(GameObject parent, string name, string caption, Action<Labels> flag)
    {
        GameObject prompt = Obj(name, parent);
        Caption(prompt, caption, flag);
        Icons(prompt);
        return prompt;
    }

    /// <summary>A caption Labels sets from its flag, in the language picked: from the label table or its own words.</summary>
    static void Caption(GameObject parent, string text, Action<Labels> flag, string name = "Caption")
    {
        GameObject label = Label(name, parent, text);
        label.AddComponent<CSVTable>().file = Table("Labels.csv");
        Script<Labels>(label, flag);
    }

    /// <summary>The button icon for each controller, shown by the name of the parent.</summary>
    static void Icons(GameObject parent)
    {
        GameObject icon = Obj("Button", parent);
        Script<ChosenController>(icon, c => { c.pc = Obj("pc", icon, false); c.ps4 = Obj("ps4", icon, false); c.xbox = Obj("xbox", icon, false); });
    }

    static GameObject[] Digits(GameObject parent)
    {
        return Enumerable.Range(0, 10).Select(i => Label(i.ToString(), parent, i.ToString(), false)).ToArray();
    }
}
