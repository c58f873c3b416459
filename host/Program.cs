// The start: does the Unity player's part. Registers the scene table (Scenes.cs), loads build index
// 0 and runs one frame per line of standard input, feeding the line's input to Rewired and Unity's
// Input. Debug.Log lines, exceptions and scene loads are printed by the stand-in as they happen.
//
// A line holds space-separated tokens, all held during that frame:
//   X  Start  Vertical=1  Horizontal=-1   Rewired actions / axes of player 1
//   p2:X  p3:Vertical=1                    the same for players 2 to 4
//   key:space  key:Escape                  keyboard keys (KeyCode names, Unity's Input)
//   btn:Start  btn:P1_Vertical=1           Unity's legacy buttons / axes
// Whole-line commands:
//   wait N               N frames with nothing held
//   repeat N <tokens>    N frames holding the tokens (a long press)
//   show                 print every active object (its path) with its TextMesh / Text contents, where
//                        players, zombies, survivors and cameras are, a scale other than 1, "(hidden)" renderers
//   show all             the same with inactive objects and blank placeholders
//   # ...                a comment, no frame
// An argument starts at another build index (dotnet run --project host -- 5).
// The run ends at the end of input or when the game calls Application.Quit.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    static void Main(string[] args)
    {
        Scenes.Register();
        SceneManager.LoadScene(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string[] tokens = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length > 0 && tokens[0].StartsWith("#")) continue;
            if (tokens.Length >= 1 && tokens[0] == "show") { all = tokens.Length > 1 && tokens[1] == "all"; Show(); continue; }
            int frames = 1;
            if (tokens.Length >= 2 && (tokens[0] == "wait" || tokens[0] == "repeat"))
            {
                frames = int.Parse(tokens[1]);
                tokens = tokens[0] == "wait" ? new string[0] : tokens.Skip(2).ToArray();
            }
            for (int i = 0; i < frames && !Engine.quit; i++) Frame(tokens);
        }
    }

    public static void Frame(string[] tokens)
    {
        var held = new List<string>[4];
        var axes = new Dictionary<string, float>[4];
        for (int p = 0; p < 4; p++) { held[p] = new List<string>(); axes[p] = new Dictionary<string, float>(); }
        var keys = new List<string>();
        var buttons = new List<string>();
        var legacyAxes = new Dictionary<string, float>();
        foreach (string token in tokens)
        {
            string t = token;
            if (t.StartsWith("key:")) { keys.Add(t.Substring(4)); continue; }
            if (t.StartsWith("btn:"))
            {
                t = t.Substring(4);
                if (Axis(t, out string name, out float value)) legacyAxes[name] = value; else buttons.Add(t);
                continue;
            }
            int player = 0;
            if (t.Length > 3 && t[0] == 'p' && t[2] == ':' && t[1] >= '1' && t[1] <= '4') { player = t[1] - '1'; t = t.Substring(3); }
            if (Axis(t, out string action, out float v)) axes[player][action] = v; else held[player].Add(t);
        }
        for (int p = 0; p < 4; p++) Rewired.ReInput.Feed(p, held[p], axes[p]);
        Input.Feed(keys, buttons, legacyAxes);
        Engine.Frame();
    }

    static bool Axis(string token, out string name, out float value)
    {
        name = token; value = 0f;
        int eq = token.IndexOf('=');
        if (eq < 0) return false;
        name = token.Substring(0, eq);
        value = float.Parse(token.Substring(eq + 1), System.Globalization.CultureInfo.InvariantCulture);
        return true;
    }

    // The stand-in for the screen: each active object by path, with the text it shows.
    static void Show()
    {
        Console.WriteLine("[show] scene " + SceneManager.GetActiveScene().buildIndex + " " + SceneManager.GetActiveScene().name + ", time " + Time.time.ToString("0.00"));
        foreach (GameObject root in Engine.Roots())
            Show(root.transform, "");
        Console.WriteLine("[/show]");
    }

    static bool all;

    static void Show(Transform t, string parent)
    {
        if (!t.gameObject.activeSelf && !all) return;
        string path = parent + "/" + t.name;
        string text = "";
        TextMesh mesh = t.GetComponent<TextMesh>();
        if (mesh != null && mesh.text != "") text += " \"" + mesh.text.Replace("\n", "\\n") + "\"";
        UnityEngine.UI.Text ui = t.GetComponent<UnityEngine.UI.Text>();
        if (ui != null && ui.text != "") text += " \"" + ui.text.Replace("\n", "\\n") + "\"";
        if (t.CompareTag("Player") || t.CompareTag("Zombie") || t.GetComponent<NPCController2>() != null || t.GetComponent<Camera>() != null) text += " at " + t.position;
        if (t.localScale != Vector3.one) text += " scale " + t.localScale;
        Renderer r = t.GetComponent<Renderer>();
        if (r != null && !r.enabled) text += " (hidden)";
        if (!t.gameObject.activeSelf) text += " (inactive)";
        if (text != "" || all || !Scenes.IsPlaceholder(t.gameObject)) Console.WriteLine("  " + path + text);
        foreach (Transform child in t) Show(child, path);
    }
}
