using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

public class ExtrasTests
{
    static void Join()
    {
        Play.Frames(4); Play.Press("X"); Play.Frames(3); Play.Press("X"); Play.Frames(3); Play.Press("X"); Play.Frames(5);
    }

    static void Type(string word)
    {
        foreach (char c in word) Play.Press("key:" + char.ToUpperInvariant(c));
    }

    // The HUD's frame counter averages the frame time and shows the rate
    [Fact]
    public void FpsCounterShowsTheSmoothedFrameRate()
    {
        Play.Start(2);
        Play.Frames(80);
        GameObject fps = GameObject.Find("/Cameras/HUD CAM/HUD/FPS");
        Assert.Equal("[50 fps]", fps.GetComponent<TextMesh>().text);
        Assert.Equal("white", fps.GetComponent<Renderer>().material.name);
    }

    // The title's version line fetches the newest version and shows the notice only when it differs
    [Fact]
    public void UpdateNoticeShowsOnlyWhenTheServedVersionDiffers()
    {
        Assert.Equal("UPDATE\nv.1.0.5 Now Available\ngame.example", UpdateNotice("v.1.0.5", out bool shown));
        Assert.True(shown);
        UpdateNotice("v.1.0.4", out shown);
        Assert.False(shown);
    }

    static string UpdateNotice(string served, out bool shown)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var server = new Thread(() =>
        {
            try
            {
                using TcpClient client = listener.AcceptTcpClient();
                NetworkStream stream = client.GetStream();
                byte[] buffer = new byte[4096];
                stream.Read(buffer, 0, buffer.Length);
                byte[] body = Encoding.ASCII.GetBytes(served);
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
            catch (SocketException) { }
        });
        server.Start();
        try
        {
            Play.Start(1);
            TitleMenu menu = GameObject.Find("TitleMenu").GetComponent<TitleMenu>();
            UpdateCheck check = menu.version.transform.Find("Update").GetComponent<UpdateCheck>();
            check.url = "http://127.0.0.1:" + port + "/updatecheck.html";
            Renderer rend = check.GetComponent<Renderer>();
            if (Game.language == 0) Play.Press("X");   // English (asked once a session): the title with its version line
            TextMesh text = check.GetComponent<TextMesh>();
            for (int i = 0; i < 500 && rend.enabled && text.text == ""; i++) { Play.Frame(); Thread.Sleep(2); }
            shown = rend.enabled;
            return text.text;
        }
        finally { listener.Stop(); server.Join(1000); }
    }

    // A pad code and a keyboard code, each typed by a player, switch their cheat on
    [Fact]
    public void CheatCodesFromPadAndKeyboard()
    {
        Play.Start(2);
        Join();
        foreach (string b in new[] { "L2", "R2", "L1", "R1", "Triangle", "Circle", "Triangle", "Circle" }) Play.Press("p2:" + b);
        Assert.True(Cheats.invulnerable);
        Assert.True(Cheats.cheated);
        Assert.NotNull(GameObject.Find("Cameras/HUD CAM/Cheat INVULNERABLE(Clone)"));
        Play.Frames(105);
        Assert.Null(GameObject.Find("Cameras/HUD CAM/Cheat INVULNERABLE(Clone)"));   // the notice goes after two seconds

        Type("hugedome");
        Play.Frame();
        Assert.True(Cheats.bighead);
        Assert.Equal(new Vector3(2, 2, 2), GameObject.Find("/Players/Player1/Model/Head").transform.localScale);

        Type("getgas");                               // all gas: the gauge shows the four reserve cans and full bars
        Play.Frame();
        Assert.True(Enumerable.Range(0, 4).All(i => GameObject.Find("Cameras/HUD CAM/HUD/Gas/Reserve" + i) != null));
        Assert.Equal(1.15f, GameObject.Find("Cameras/HUD CAM/HUD/Gas/Fill3").transform.localScale.y, 3);
    }

    // With the three shards found, standing at the monolith raises the ball and runs the ending:
    // the stats screen, the credits, and X at their end goes back to the logo
    [Fact]
    public void MonolithEndingShowsStatsThenCreditsThenReturns()
    {
        Play.Start(2);
        Join();
        foreach (string b in new[] { "R2", "L2", "R1", "L1", "Circle", "Square", "Triangle", "Circle" }) Play.Press("p2:" + b);
        Assert.True(Shards.cave && Shards.crypt && Shards.hospital);
        Assert.True(SceneTransition.cave);                   // the shard reward's autosave ran
        GameObject.Find("/Players/Player1").transform.position = GameObject.Find("/Monolith").transform.position;   // the walk there
        Play.Frames(2);
        Assert.True(Monolith.endgame);
        Assert.True(GameObject.Find("/Monolith/CaveShard1").activeSelf);
        Play.Frames(200);
        Assert.True(TheEnd.fin);
        TextMesh stats = GameObject.Find("/TheEnd/TheEndScreen/Values").GetComponent<TextMesh>();
        Assert.EndsWith("\nNormal\nCheated", stats.text);
        Assert.Equal("16", GameObject.Find("/TheEnd/TheEndScreen/Percent").GetComponent<TextMesh>().text);
        Play.Frames(200);
        Assert.NotNull(GameObject.Find("/TheEnd/Credits"));
        for (int i = 0; i < 400 && GameObject.Find("/TheEnd/Hud") == null; i++) Play.Frame("Vertical=-1");
        Play.Press("X");
        Play.Frame();
        Assert.Equal(0, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    // The monolith keeps its shards out while any player still stands at it
    [Fact]
    public void MonolithStaysLitUntilTheLastPlayerLeaves()
    {
        Play.Start(2);
        Join();
        Play.Press("p2:X"); Play.Frames(3); Play.Press("p2:X"); Play.Frames(3);
        GameObject p1 = GameObject.Find("/Players/Player1"), p2 = GameObject.Find("/Players/Player2");
        Vector3 monolith = GameObject.Find("/Monolith").transform.position;
        p1.transform.position = monolith;
        p2.transform.position = monolith;
        Play.Frames(2);
        GameObject slot = GameObject.Find("/Monolith/CaveShard0");
        Assert.True(slot.activeSelf);
        p2.transform.position = monolith + new Vector3(30, 0, 0);
        Play.Frames(2);
        Assert.True(slot.activeSelf);
        p1.transform.position = monolith + new Vector3(-30, 0, 0);
        Play.Frames(2);
        Assert.False(slot.activeSelf);
    }

    // A swing at the cave's shard collects that shard, and only that kind
    [Fact]
    public void SwingAtTheCaveShardCollectsIt()
    {
        Play.Start(3);
        Join();
        GameObject p1 = GameObject.Find("/Players/Player1");
        Melee melee = p1.GetComponentInChildren<Melee>();
        for (int i = 0; i < 200 && !melee.canSwing; i++) Play.Frame();
        GameObject shard = GameObject.Find("Shard");
        Assert.Equal("Exit", shard.transform.parent.tag);                          // in the exit room, with the boss
        Assert.Equal(-2.5f, p1.transform.position.x, 2);                            // set at the cave entrance (IndoorNoCutscene) ...
        p1.GetComponent<Rigidbody>().velocity = Vector3.zero;                       // ... where the join's dash runs away from the shard
        p1.transform.position = shard.transform.position + new Vector3(0, 0, 1);   // the walk there
        Play.Press("R2");
        Play.Frames(5);
        Assert.True(Shards.cave);
        Assert.False(Shards.crypt || Shards.hospital);
        Assert.Null(GameObject.Find("Shard"));
        Assert.NotNull(GameObject.Find("WayOut"));                                  // the way out opens
    }

    // The title's options set the music volume live and switch the camera shake off for the game
    [Fact]
    public void TitleOptionsSetMusicVolumeAndCameraShake()
    {
        Play.Start(1);
        Play.Frame();
        AudioSource music = GameObject.Find("/Music").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        float before = SaveOptions.music;
        Assert.Equal(before / 10f, music.volume, 3);
        if (Game.language == 0) Play.Press("X");   // English (asked once a session)
        Play.Press("Vertical=-1");            // Options
        Play.Press("X");
        Play.Press("Horizontal=-1");          // music one step down
        Play.Press("Vertical=-1"); Play.Press("Vertical=-1");
        Play.Press("Horizontal=-1");          // camera shake off
        Assert.Equal((before - 1) / 10f, music.volume, 3);
        Assert.False(SaveOptions.shake);

        UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        Play.Frames(3);
        Assert.Same(music, GameObject.Find("/Music").GetComponent<AudioSource>());   // kept, fading out
        Assert.True(music.volume < (before - 1) / 10f);
        Transform cam = GameObject.Find("/Cameras/Camera").transform;
        Vector3 still = cam.localPosition;
        CameraShake.shakeDuration = CameraShake.shakeAmount = 0.5f;   // a hit
        Play.Frames(3);
        Assert.Equal(still, cam.localPosition);
        SaveOptions.shake = true;
        Play.Frame();
        Assert.NotEqual(still, cam.localPosition);
        Play.Frames(60);
        Assert.True(Vector3.Distance(still, cam.localPosition) < 0.01f);   // CarCam eases it back to its pose
    }

    // A new game opens on the tutorial: the guide walks the survivor to camp talking, waits for a
    // player to join, welcomes them, asks for help, and X on "yes" sends the wall zombies
    [Fact]
    public void TutorialGuideWalksTalksAndAdvancesByPlay()
    {
        Play.Start(0);
        Game.newGame = true;   // a new game picked on the title
        UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        Play.Frames(2);
        GameObject guide = GameObject.Find("/Guide");
        TextMesh text = guide.GetComponent<TutorialQuest>().text;
        Play.Frames(10);
        Assert.Equal("Quick, Follow Me!", text.text);
        Assert.Null(GameObject.Find("Cameras/HUD CAM/HUD/HerdMarker"));   // the herd's countdown waits for the tutorial
        Assert.Null(GameObject.Find("/Players"));                          // so do the join slots: the cutscene survivor is player 1
        Assert.True(guide.transform.position.z > 0.5f);   // walking to camp
        for (int i = 0; i < 400 && TutorialQuest.objective == 0; i++) Play.Frame();
        Play.Frame();
        Assert.Equal("Glad To see\nSomebody Made it", text.text);
        var said = new System.Collections.Generic.HashSet<string>();
        for (int i = 0; i < 1600 && TutorialQuest.objective < 5; i++) { Play.Frame(); said.Add(text.text); }
        Assert.Superset(new System.Collections.Generic.HashSet<string> { "Ive been living off\nthe land before all\nthis happened", "My Camp is\n up ahead", "Dammit, they got\nthrough again" }, said);   // its talk on the 16-node walk
        Play.Frame();
        Assert.Equal("Join Me when\nyou're ready", text.text);
        Assert.True(Vector3.Distance(GameObject.Find("/Cutscene/Node7").transform.position, guide.transform.position) <= 2.1f);   // at the broken wall

        Play.Press("X"); Play.Frames(3); Play.Press("X"); Play.Frames(5);
        GameObject.Find("/Players/Player1").GetComponent<Rigidbody>().velocity = Vector3.zero;   // the confirming X dashes, and the body has no drag here
        Assert.Equal(9, TutorialQuest.objective);
        Assert.Equal("Welcome to\nmy camp", text.text);
        Transform bars = GameObject.Find("/Cameras/HUD CAM/Letterboxes").transform;
        for (int i = 0; i < 300 && TutorialQuest.objective == 9; i++) Play.Frame();
        Play.Frames(20);
        Assert.Equal("I could sure\nuse some help", text.text);
        Assert.True(bars.localScale.y < 1.5f);   // the bars narrow while the guide asks
        Play.Press("X");                         // yes
        Assert.Equal(11, TutorialQuest.objective);
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("Zombie").Length);
        for (int i = 0; i < 600 && TutorialQuest.objective == 11; i++) Play.Frame();
        Play.Frames(2);
        Assert.Equal("ATTACK", GameObject.Find("/Guide/Dialog/PC/Buttons/Attack/Caption").GetComponent<TextMesh>().text);   // the prompt for the fight
    }

    // A hit's blood turns to confetti under the "partypeople" code, and spills nothing with the blood option off
    [Fact]
    public void HitSpillsConfettiUnderTheCheatAndNothingWithBloodOff()
    {
        Play.Start(3);
        Join();
        GameObject p1 = GameObject.Find("/Players/Player1");
        Melee melee = p1.GetComponentInChildren<Melee>();
        GameObject zombie = GameObject.FindGameObjectsWithTag("Zombie")[0];
        Type("partypeople");
        Assert.True(Cheats.confetti);
        for (int hit = 0; hit < 2; hit++)
        {
            for (int i = 0; i < 200 && !melee.canSwing; i++) Play.Frame();
            p1.GetComponent<Rigidbody>().velocity = Vector3.zero;                        // the join's dash (no drag here)
            p1.transform.position = zombie.transform.position + new Vector3(0, 0, 1);   // the walk there
            Play.Press("R2");
            Play.Frames(5);
            if (hit == 0)
            {
                Assert.Equal(1, Engine.Roots().Count(r => r.name == "Confetti(Clone)"));
                Assert.DoesNotContain(Engine.Roots(), r => r.name == "Blood(Clone)");
                SaveOptions.blood = false;   // the blood option, off: no confetti either, with the cheat still on
            }
        }
        Assert.Equal(1, Engine.Roots().Count(r => r.name == "Confetti(Clone)"));
        Assert.DoesNotContain(Engine.Roots(), r => r.name == "Blood(Clone)");
    }
}
