// Stand-in for Unity's Time, Application, Debug and Input (UnityEngine). Input is fed per frame by
// the host through Input.Feed, the stand-in's own entry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 0.02f, time, fixedTime, timeScale = 1f, fixedDeltaTime = 0.02f, unscaledDeltaTime = 0.02f;
        public static int frameCount;
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "herd-game");
                Directory.CreateDirectory(path);
                return path;
            }
        }
        public static void Quit() { Engine.quit = true; Engine.log("[quit]"); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.log(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Log("Error: " + message); }
        public static void LogException(Exception exception) { Engine.LogException(exception); }
    }

    public enum KeyCode { None, Space, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public static class Input
    {
        static HashSet<string> keys = new HashSet<string>(), lastKeys = new HashSet<string>();
        static HashSet<string> buttons = new HashSet<string>(), lastButtons = new HashSet<string>();
        static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition;

        // What is held during the coming frame (keys by KeyCode name, any case; Unity's legacy button and axis names).
        public static void Feed(IEnumerable<string> keysHeld, IEnumerable<string> buttonsHeld, IDictionary<string, float> axesHeld)
        {
            // A press is found only by comparing with the previous Feed, so a key or button stays
            // down on every frame until Feed is called again, unlike Unity, where it lasts a
            // single frame.
            lastKeys = keys; lastButtons = buttons;
            keys = new HashSet<string>(keysHeld.Select(k => k.ToLowerInvariant()));
            buttons = new HashSet<string>(buttonsHeld);
            axes = new Dictionary<string, float>(axesHeld);
        }

        static string Name(KeyCode key) { return key.ToString().ToLowerInvariant(); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(Name(key)) && !lastKeys.Contains(Name(key)); }
        /// <summary>
        /// Key, button or axis names that are not known give false or 0 in this stub, where Unity
        /// throws an ArgumentException.
        /// </summary>
        public static bool GetKeyDown(string name) { return keys.Contains(name.ToLowerInvariant()) && !lastKeys.Contains(name.ToLowerInvariant()); }
        public static bool GetButtonDown(string name) { return buttons.Contains(name) && !lastButtons.Contains(name); }
        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
    }
}
