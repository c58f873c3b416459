// Stand-in for Unity's Object (UnityEngine): names, destroy at the end of the frame, the
// "destroyed compares == null" rule, Instantiate copying a whole hierarchy, DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null)) return;
            Engine.pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keep = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var go in Engine.gameObjects.ToArray())
                if (!go.destroyed && !go.asset && go.activeInHierarchy && go.GetComponent<T>() is T found) return found;
            return null;
        }

        public static Object Instantiate(Object original) { return Engine.Clone(original, null, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Engine.Clone(original, position, rotation, parent); }
        public static Object Instantiate(Object original, Transform parent) { return Engine.Clone(original, null, null, parent); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Clone(original, position, rotation, null); }
    }

    public static partial class Engine
    {
        internal static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (!(original is GameObject) && !(original is Component))
            {
                Object copy = (Object)RuntimeHelpers.GetUninitializedObject(original.GetType());
                CopyFields(original, copy, original.GetType(), null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneTree(source, map);
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform)) CopyFields(pair.Key, c, c.GetType(), map);
            clone.name = source.name + "(Clone)";
            Transform t = clone.transform;
            if (parent != null) t.SetParent(parent, false);
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;
            if (!position.HasValue && parent == null) { t.localPosition = source.transform.position; t.localRotation = source.transform.rotation; }
            Activate(clone);
            return original is GameObject ? (Object)clone : (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, false);
            go.tag = src.tag; go.layer = src.layer; go.activeSelfField = src.activeSelfField;
            map[src] = go; map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                // The copy is made without running its constructor or field initializers, unlike
                // Unity, which constructs the new component before filling in its fields.
                var copy = (Component)RuntimeHelpers.GetUninitializedObject(c.GetType());
                copy.Attach(go);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children.ToArray())
                CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // The fields a copy carries: every instance field below the engine's own base classes, plus Behaviour.enabled.
        internal static FieldInfo[] CopiedFields(Type type)
        {
            if (fieldCache.TryGetValue(type, out var fields)) return fields;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                if (t != typeof(Component) && t != typeof(MonoBehaviour))
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (t != typeof(Behaviour) || f.Name == nameof(Behaviour.enabledField)) list.Add(f);
            return fieldCache[type] = list.ToArray();
        }

        /// <summary>
        /// Unity's Instantiate copies only serialized fields (public or marked SerializeField, of
        /// serializable types) and leaves the others at the values a new instance starts with; this
        /// stub copies private and non-serialized instance fields too, and the copy shares
        /// references to non-serializable class instances.
        /// </summary>
        static void CopyFields(object from, object to, Type type, Dictionary<object, object> map)
        {
            foreach (var f in CopiedFields(type)) f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static object CopyValue(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || value is Delegate) return value;
            if (value is Object o) return map != null && map.TryGetValue(o, out var mapped) ? mapped : o;
            if (value is Array a)
            {
                var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            if (value.GetType().IsValueType || !value.GetType().IsSerializable) return value;
            var clone = RuntimeHelpers.GetUninitializedObject(value.GetType());
            for (Type t = value.GetType(); t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(clone, CopyValue(f.GetValue(value), map));
            return clone;
        }
    }
}
