// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): LoadScene / LoadSceneAsync by
// build index drop every object not kept by DontDestroyOnLoad and build the next scene through the
// scene table that the host registers (SceneManager.Register, the stand-in's own entry).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<int, KeyValuePair<string, Action>> table = new Dictionary<int, KeyValuePair<string, Action>>();
        static Scene active = new Scene { buildIndex = -1, name = "" };
        static int pending = -1;
        static AsyncOperation pendingOp;

        public static void Register(int buildIndex, string name, Action build) { table[buildIndex] = new KeyValuePair<string, Action>(name, build); }

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; pendingOp = null; }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
            pendingOp = new AsyncOperation { progress = 0.9f };
            return pendingOp;
        }

        internal static void ResetState() { active = new Scene { buildIndex = -1, name = "" }; pending = -1; pendingOp = null; }

        // Runs at the start of a frame: the load asked for in the previous frame takes place.
        internal static void LoadPending()
        {
            if (pending < 0) return;
            int index = pending; var op = pendingOp;
            pending = -1; pendingOp = null;
            if (!table.TryGetValue(index, out var entry)) throw new InvalidOperationException("Scene " + index + " is not in the host's scene table");
            foreach (var go in Engine.gameObjects.ToArray())
                if (!go.destroyed && go.transform.parent == null && !go.keep && !go.asset) Engine.DestroyNow(go);
            active = new Scene { buildIndex = index, name = entry.Key };
            Engine.log("[scene] " + index + " " + entry.Key);
            Engine.loading = true;
            try { entry.Value(); }
            finally { Engine.loading = false; }
            Engine.ActivateAll();
            if (op != null) { op.progress = 1f; op.isDone = true; }
        }
    }
}
