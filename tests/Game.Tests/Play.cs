using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the game the way the host does (its scene table, its input lines) with fresh saves.
public static class Play
{
    public static string DataPath;
    static Dictionary<FieldInfo, object> firstStatics;

    // Each test plays as a freshly started game: the game's statics go back to the values they had
    // before the first test ran (options and language too, which the splash does not reset).
    static void FreshStatics()
    {
        var fields = typeof(Parsons).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            .Where(f => !f.IsLiteral && !f.IsInitOnly);
        if (firstStatics == null) { firstStatics = fields.ToDictionary(f => f, f => Copy(f.GetValue(null))); return; }
        foreach (var pair in firstStatics) pair.Key.SetValue(null, Copy(pair.Value));
    }
    static object Copy(object value) { return value is Array a ? a.Clone() : value; }

    // Runs the splash's first frame (Parsons resets the game's statics), then loads the scene asked for.
    public static void Start(int scene)
    {
        Engine.Reset();
        Rewired.ReInput.Reset();
        FreshStatics();
        UnityEngine.Random.InitState(1);
        DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataPath);
        Scenes.Register();
        SceneManager.LoadScene(0);
        Frames(1);
        if (scene != 0) { SceneManager.LoadScene(scene); Frames(1); }
    }

    // One frame per call holding the given host tokens ("X", "p2:Vertical=1", "key:c").
    public static void Frame(params string[] tokens) { Program.Frame(tokens); }
    public static void Frames(int n, params string[] tokens) { for (int i = 0; i < n; i++) Program.Frame(tokens); }
    public static void Press(string token) { Frame(token); Frame(); }
}
