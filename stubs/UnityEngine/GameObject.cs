// Stand-in for Unity's GameObject (UnityEngine): active flags, tag, layer, components,
// Find by name or path (active objects only), FindWithTag, FindGameObjectsWithTag, messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool keep;      // DontDestroyOnLoad
        internal bool asset;     // a prefab: outside every scene
        internal int order;
        string tagField = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool activate)
        {
            this.name = name;
            order = Engine.nextOrder++;
            var t = new Transform();
            t.Attach(this);
            Engine.gameObjects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        /// <summary>
        /// Any string is taken as a tag in this stub, unlike Unity, which throws when the tag is
        /// not defined in the project's tag list.
        /// </summary>
        public string tag { get { return tagField; } set { tagField = value; } }
        public bool activeSelf { get { return activeSelfField; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent) if (!t.gameObject.activeSelfField) return false;
                return !destroyed;
            }
        }
        public bool CompareTag(string t) { return tagField == t; }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            bool was = activeInHierarchy;
            activeSelfField = value;
            if (!was && activeInHierarchy) Engine.Activate(this);
            else if (was && !activeInHierarchy) Engine.Deactivate(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.Attach(this);
            if (activeInHierarchy) Engine.Activate(this);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(c => c != null && !((Object)(object)c).destroyed); }
        public T GetComponentInChildren<T>() { return transform.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return transform.GetComponentsInChildren<T>(); }

        public void SendMessage(string methodName) { Engine.Send(new[] { this }, methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { Engine.Send(new[] { this }, methodName, value, true, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.Send(new[] { this }, methodName, value, true, options); }
        public void SendMessage(string methodName, SendMessageOptions options) { Engine.Send(new[] { this }, methodName, null, false, options); }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            var list = new List<GameObject>();
            for (Transform t = transform; t != null; t = t.parent) list.Add(t.gameObject);
            Engine.Send(list, methodName, value, value != null, options);
        }
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            Engine.Send(transform.Descendants().Select(t => t.gameObject).Where(g => g.activeInHierarchy), methodName, value, value != null, options);
        }

        static IEnumerable<GameObject> Live()
        {
            return Engine.gameObjects.ToArray().Where(g => !g.destroyed && !g.asset && g.activeInHierarchy);
        }

        public static GameObject Find(string name)
        {
            if (!name.Contains("/")) return Live().FirstOrDefault(g => g.name == name);
            string[] parts = name.Split('/');
            bool fromRoot = parts[0] == "";
            var path = parts.Where(p => p != "").ToArray();
            foreach (var g in Live())
            {
                if (g.name != path[0] || (fromRoot && g.transform.parent != null)) continue;
                Transform t = g.transform;
                for (int i = 1; i < path.Length && t != null; i++) t = t.children.FirstOrDefault(c => c.name == path[i] && c.gameObject.activeInHierarchy);
                if (t != null) return t.gameObject;
            }
            return null;
        }
        /// <summary>
        /// An undefined tag gives null here, and an empty array from FindGameObjectsWithTag, unlike
        /// Unity, which throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return Live().FirstOrDefault(g => g.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Live().Where(g => g.tag == tag).ToArray(); }
    }
}
