// Stand-in for Unity's rendering, sound, animation and particle components (UnityEngine): they draw
// and play nothing, they keep what the game sets so it can be read back. Art is a blank placeholder.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Serializable]
    public class Material : Object
    {
        public Color color = Color.white;
        public Material() { }
        public Material(Material source) { color = source.color; name = source.name; }
    }

    public class Renderer : Component
    {
        internal bool enabledField = true;
        Material materialField;
        public bool enabled { get { return enabledField; } set { enabledField = value; } }
        /// <summary>
        /// In this stub, material gives the same object as sharedMaterial, or a new default one
        /// when none is set; Unity instead clones the shared material on the first read and keeps
        /// that copy for this renderer.
        /// </summary>
        public Material material { get { return materialField ?? (materialField = new Material()); } set { materialField = value; } }
        public Material sharedMaterial { get { return materialField; } set { materialField = value; } }
        public Material[] materials = new Material[0];
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }
    public class SkinnedMeshRenderer : Renderer { }
    public class LineRenderer : Renderer
    {
        public Vector3[] positions = new Vector3[0];
        public void SetPositions(Vector3[] points) { positions = (Vector3[])points.Clone(); }
    }
    public class MeshRenderer : Renderer { }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class TextAsset : Object
    {
        public string text = "";
        public TextAsset() { }
        public TextAsset(string text) { this.text = text; }
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f, range = 10f;
    }

    public class Camera : Behaviour
    {
        public static Camera main { get { var go = GameObject.FindWithTag("MainCamera"); return go != null ? go.GetComponent<Camera>() : null; } }
        // A plain perspective projection onto a 1920x1080 screen.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.InverseTransformPoint(position);
            float f = 540f / (float)Math.Tan(30f * Mathf.Deg2Rad);   // a 60 degree field of view
            float z = Mathf.Abs(p.z) < 1e-5f ? 1e-5f : p.z;
            return new Vector3(960f + p.x * f / z, 540f + p.y * f / z, p.z);
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { isPlaying = true; }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1f;
        public void SetInteger(string name, int value) { parameters[name] = value; }
    }

    // Legacy animation: keeps the clip last asked for.
    public class AnimationState
    {
        public int layer;
        public float speed = 1f;
        public readonly List<Transform> mixing = new List<Transform>();
        public void AddMixingTransform(Transform mix) { mixing.Add(mix); }
    }
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public string playing;
        /// <summary>
        /// In this stub, any clip name gets a new state; Unity gives null for a name that has no
        /// clip.
        /// </summary>
        public AnimationState this[string clip] { get { return states.TryGetValue(clip, out var s) ? s : states[clip] = new AnimationState(); } }
        public bool Play() { return true; }
        public bool Play(string clip) { playing = clip; return true; }
        public void CrossFade(string clip) { playing = clip; }
        public void CrossFade(string clip, float fadeLength) { playing = clip; }
        /// <summary>
        /// In this stub, once Play(string) or CrossFade has run this stays true for good, since
        /// nothing clears playing; in Unity it turns false when the clip ends.
        /// </summary>
        public bool isPlaying { get { return playing != null; } }
    }

    public struct JointSpring { public float spring, damper, targetPosition; }
    public class HingeJoint : Component
    {
        public JointSpring spring;
        public bool useSpring;
    }

    public class ParticleSystem : Component
    {
        public struct EmissionModule
        {
            internal ParticleSystem system;
            public bool enabled { get { return system.emitting; } set { system.emitting = value; } }
        }
        public struct MainModule
        {
            internal ParticleSystem system;
            public int maxParticles { get { return system.max; } set { system.max = value; } }
        }
        public struct Particle { public Vector3 position, velocity; public float remainingLifetime; }
        internal bool emitting = true;
        internal int max = 1000;
        Particle[] particles = new Particle[0];
        public bool isPlaying { get; private set; }
        public EmissionModule emission { get { return new EmissionModule { system = this }; } }
        public MainModule main { get { return new MainModule { system = this }; } }
        /// <summary>
        /// In this stub, Play and Stop only set the flag: nothing is emitted or simulated, unlike
        /// Unity, and particles holds only what SetParticles stored.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Clear() { particles = new Particle[0]; }
        public int GetParticles(Particle[] buffer)
        {
            int n = Math.Min(buffer.Length, particles.Length);
            Array.Copy(particles, buffer, n);
            return n;
        }
        public void SetParticles(Particle[] buffer, int size)
        {
            particles = new Particle[Math.Min(size, buffer.Length)];
            Array.Copy(buffer, particles, particles.Length);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour { public Color color = Color.white; }
    public class Text : Graphic { public string text = ""; public int fontSize = 14; }
    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }
}

namespace UnityEngine.Events { internal static class Placeholder { } }
namespace UnityEngine.EventSystems { internal static class Placeholder { } }
