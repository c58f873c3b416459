// Stand-in for the Unity player's frame loop: Awake/OnEnable/Start, FixedUpdate with the plain
// physics step, Update, coroutines, Invoke, LateUpdate, end-of-frame destroys, scene loads.
// The host (and tests) drive it with Engine.Frame(); this class is the stand-in's own entry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Engine
    {
        public static float frameTime = 0.02f;
        public static bool quit;
        public static Action<string> log = Console.WriteLine;

        internal static int nextOrder;
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invocations = new List<Invocation>();
        internal static bool loading;

        // A GameObject outside every scene: the source that scripts Instantiate.
        public static GameObject NewPrefab(string name)
        {
            var go = new GameObject(name, false);
            go.asset = true;
            return go;
        }

        // The live root objects of the running scene and the kept ones (the host's "show").
        public static GameObject[] Roots() { return gameObjects.Where(g => !g.destroyed && !g.asset && g.transform.parent == null).ToArray(); }

        public static void Run(int frames) { for (int i = 0; i < frames && !quit; i++) Frame(); }

        public static void Frame()
        {
            SceneManager.LoadPending();
            Time.frameCount++;
            Time.unscaledDeltaTime = frameTime;
            Time.deltaTime = frameTime * Time.timeScale;
            // This is rewritten from frameTime on every frame, so a fixedDeltaTime set by a script
            // does not hold, as it would in Unity.
            Time.fixedDeltaTime = frameTime;
            Time.time += Time.deltaTime;

            RunStarts();
            // This gives at most one FixedUpdate and physics step per frame, lasting the whole
            // scaled frame; Unity runs as many fixed steps of fixedDeltaTime as fit, which may be
            // none or several.
            if (Time.timeScale > 0f)
            {
                Time.fixedTime += Time.deltaTime;
                ForEachLive("FixedUpdate");
                Physics.Step(Time.deltaTime);
            }
            RunStarts();
            ForEachLive("Update");
            RunInvocations();
            RunCoroutines();
            ForEachLive("LateUpdate");
            ApplyDestroys();
        }

        // Tears every object down (kept and prefab ones too) and rewinds the clock; the scene table stays.
        public static void Reset()
        {
            foreach (var go in gameObjects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            gameObjects.Clear(); behaviours.Clear(); coroutines.Clear(); invocations.Clear(); pendingDestroys.Clear(); Physics.touching.Clear();
            Time.time = 0f; Time.fixedTime = 0f; Time.frameCount = 0; Time.timeScale = 1f;
            quit = false;
            SceneManager.ResetState();
        }

        static bool Live(MonoBehaviour mb) { return !mb.destroyed && !mb.owner.asset && mb.enabledField && mb.owner.activeInHierarchy; }

        static void RunStarts()
        {
            foreach (var mb in behaviours.ToArray())
                if (!mb.started && mb.awoken && Live(mb))
                {
                    mb.started = true;
                    if (Call(mb, "Start", null, false) is IEnumerator routine) StartCoroutine(mb, routine, "Start");
                }
        }

        static void ForEachLive(string message)
        {
            foreach (var mb in behaviours.ToArray())
                if (mb.started && Live(mb)) Call(mb, message, null, false);
        }

        static void RunInvocations()
        {
            foreach (var inv in invocations.ToArray())
            {
                if (inv.owner.destroyed) { invocations.Remove(inv); continue; }
                if (Time.time < inv.at || !invocations.Contains(inv)) continue;
                if (inv.repeat > 0f) inv.at += inv.repeat; else invocations.Remove(inv);
                if (inv.owner.owner.activeInHierarchy) Call(inv.owner, inv.methodName, null, false);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var co = new Coroutine { owner = owner, methodName = name };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done || co.owner.destroyed || !co.owner.owner.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
                if (Waiting(co)) continue;
                Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        static bool Waiting(Coroutine co)
        {
            switch (co.waitingOn)
            {
                case WaitForSeconds _: return Time.time < co.resumeAt;
                case AsyncOperation op: return !op.isDone;
                case WWW www: return !www.isDone;
                case Coroutine inner: return !inner.done;
                default: return false;
            }
        }

        // Runs a coroutine to its next yield; a yielded IEnumerator runs nested inside it.
        static void Step(Coroutine co)
        {
            while (co.stack.Count > 0 && !co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(e); co.done = true; break; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                co.waitingOn = y;
                if (y is IEnumerator nested) { co.stack.Push(nested); co.waitingOn = null; continue; }
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                return;
            }
            co.done = true;
            coroutines.Remove(co);
        }

        internal static void ApplyDestroys()
        {
            while (true)
            {
                var due = pendingDestroys.Where(p => p.Value <= Time.time).ToList();
                if (due.Count == 0) return;
                pendingDestroys.RemoveAll(p => p.Value <= Time.time);
                foreach (var p in due) DestroyNow(p.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                var all = go.transform.Descendants().Reverse().ToArray();
                foreach (var t in all)   // as in Unity, every script is disabled while the object is still whole
                    foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToArray()) CallDisable(mb);
                foreach (var t in all)
                {
                    foreach (var c in t.gameObject.components.ToArray()) if (!(c is Transform)) DestroyComponent(c);
                    t.gameObject.destroyed = true;
                    t.destroyed = true;
                    gameObjects.Remove(t.gameObject);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (obj is Component c && !(c is Transform)) DestroyComponent(c);
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                if (mb.enableSent) CallDisable(mb);
                if (mb.awoken) Call(mb, "OnDestroy", null, false);
                behaviours.Remove(mb);
            }
            c.destroyed = true;
            c.owner.components.Remove(c);
        }

        // Awake and OnEnable for every behaviour of an object that has just become active.
        internal static void Activate(GameObject root)
        {
            if (loading || root.asset) return;
            foreach (var t in root.transform.Descendants().ToArray())
            {
                if (!t.gameObject.activeInHierarchy) continue;
                foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (mb.destroyed || !t.gameObject.activeInHierarchy) continue;
                    if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null, false); }
                    if (mb.enabledField && !mb.enableSent && !mb.destroyed && t.gameObject.activeInHierarchy) { mb.enableSent = true; Call(mb, "OnEnable", null, false); }
                }
            }
        }

        internal static void Deactivate(GameObject root)
        {
            foreach (var t in root.transform.Descendants().ToArray())
                foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToArray())
                    if (mb.enableSent) CallDisable(mb);
        }

        internal static void CallDisable(MonoBehaviour mb)
        {
            if (!mb.enableSent) return;
            mb.enableSent = false;
            Call(mb, "OnDisable", null, false);
        }

        static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] Methods(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out var found)) return found;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name && m.GetParameters().Length <= 1));
            return methodCache[(type, name)] = list.ToArray();
        }

        // Calls a script's method by name, as Unity does for messages; exceptions are logged, not thrown.
        internal static object Call(MonoBehaviour mb, string name, object value, bool hasValue)
        {
            TryCall(mb, name, value, hasValue, out object result);
            return result;
        }

        static bool TryCall(MonoBehaviour mb, string name, object value, bool hasValue, out object result)
        {
            result = null;
            var methods = Methods(mb.GetType(), name);
            MethodInfo m = methods.FirstOrDefault(x => x.GetParameters().Length == (hasValue ? 1 : 0) && (!hasValue || Fits(x.GetParameters()[0].ParameterType, value)))
                ?? methods.FirstOrDefault(x => x.GetParameters().Length == 0);
            if (m == null) return false;
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) };
            try { result = m.Invoke(mb, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            return true;
        }

        static bool Fits(Type t, object value) { return value == null ? !t.IsValueType : t.IsInstanceOfType(value) || (value is IConvertible && t.IsPrimitive); }
        static object Convert(object value, Type t) { return value == null || t.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, t); }

        internal static void Send(IEnumerable<GameObject> targets, string name, object value, bool hasValue, SendMessageOptions options)
        {
            bool received = false;
            foreach (var go in targets.ToArray())
                foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray())
                    if (!mb.destroyed && TryCall(mb, name, value, hasValue, out _)) received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        internal static void LogException(Exception e)
        {
            // Only the exception's type, message and first stack line are written, where Unity's
            // console keeps the whole trace.
            log(e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim());
        }

        // Called by the scene loader once a scene's objects are all made: Awake/OnEnable in creation order.
        internal static void ActivateAll()
        {
            foreach (var go in gameObjects.ToArray()) if (go.transform.parent == null && !go.destroyed) Activate(go);
        }
    }
}
