// Stand-in for Unity's Component, Behaviour and MonoBehaviour (UnityEngine): the scripts' base
// classes, with coroutines, Invoke and messages run by the stand-in's frame loop (Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;

        internal void Attach(GameObject go)
        {
            owner = go;
            go.components.Add(this);
            if (this is MonoBehaviour mb) Engine.behaviours.Add(mb);
        }

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public bool CompareTag(string t) { return owner.CompareTag(t); }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>()
        {
            foreach (var t in transform.Descendants())
                if (t == transform || t.gameObject.activeInHierarchy)
                {
                    var c = t.gameObject.GetComponent<T>();
                    if (c != null) return c;
                }
            return default(T);
        }
        public T[] GetComponentsInChildren<T>()
        {
            // Unity's overload without includeInactive skips components on inactive objects; this
            // stub returns those of every descendant, active or not, leaving out only destroyed
            // ones.
            return transform.Descendants().SelectMany(t => t.gameObject.components.OfType<T>()).Where(c => !((Object)(object)c).destroyed).ToArray();
        }
        /// <summary>
        /// Unity's version without includeInactive passes over inactive objects; this stub returns
        /// the first match on this object or any parent, whether active or not.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName) { owner.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { owner.SendMessageUpwards(methodName, value, options); }
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { owner.BroadcastMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;
        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                if (this is MonoBehaviour mb && owner != null && owner.activeInHierarchy)
                {
                    if (value) Engine.Activate(owner); else Engine.CallDisable(mb);
                }
            }
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal float resumeAt;
        internal bool done;
    }

    internal sealed class Invocation
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal float at, repeat;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, enableSent;

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var routine = Engine.Call(this, methodName, value, value != null) as IEnumerator;
            if (routine == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            return Engine.StartCoroutine(this, routine, methodName);
        }
        public void StopCoroutine(string methodName) { Engine.coroutines.ForEach(c => { if (c.owner == this && c.methodName == methodName) c.done = true; }); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopAllCoroutines() { Engine.coroutines.ForEach(c => { if (c.owner == this) c.done = true; }); }

        public void Invoke(string methodName, float time) { Engine.invocations.Add(new Invocation { owner = this, methodName = methodName, at = Time.time + time, repeat = -1f }); }
        /// <summary>
        /// A repeat rate of zero or less makes this a single call here, like a plain Invoke,
        /// because Engine only reschedules rates above zero; Unity instead throws when the rate is
        /// not above its small minimum.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.invocations.Add(new Invocation { owner = this, methodName = methodName, at = Time.time + time, repeat = repeatRate }); }
        public void CancelInvoke() { Engine.invocations.RemoveAll(i => i.owner == this); }
        public void CancelInvoke(string methodName) { Engine.invocations.RemoveAll(i => i.owner == this && i.methodName == methodName); }
        public bool IsInvoking(string methodName) { return Engine.invocations.Exists(i => i.owner == this && i.methodName == methodName); }
        public bool IsInvoking() { return Engine.invocations.Exists(i => i.owner == this); }
    }
}
