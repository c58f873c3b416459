// Stand-in for Unity's physics (UnityEngine): plain and small. Colliders are boxes or spheres from
// their transform (axis-aligned), Rigidbody velocity is integrated with forces and drag (no gravity,
// no contact response: the ground is not modelled), wheels drive and steer their body, overlaps are
// tested each fixed step (but for layers set to ignore each other) and sent as OnTrigger*/OnCollision*
// messages, and Physics.Raycast tests rays against the colliders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
    public enum ForceMode { Impulse = 1 }

    public class Collider : Component
    {
        internal bool enabledField = true;
        public bool enabled { get { return enabledField; } set { enabledField = value; } }
        public bool isTrigger;
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }

        // The world-space box that the overlap tests and rays use.
        internal virtual void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 half = Abs(transform.lossyScale) * 0.5f;
            min = transform.position - half; max = transform.position + half;
        }
        internal static Vector3 Abs(Vector3 v) { return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z)); }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 c = transform.TransformPoint(center);
            Vector3 e = Vector3.Scale(Abs(transform.lossyScale), size) * 0.5f;
            Quaternion r = transform.rotation;
            // A rotated box is widened to the axis-aligned box that encloses it, so it overlaps
            // and is hit over a larger region than in Unity, which tests the oriented box.
            Vector3 half = Abs(r * Vector3.right) * e.x + Abs(r * Vector3.up) * e.y + Abs(r * Vector3.forward) * e.z;
            min = c - half; max = c + half;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal Vector3 worldCenter { get { return transform.TransformPoint(center); } }
        internal float worldRadius { get { Vector3 s = Abs(transform.lossyScale); return radius * Mathf.Max(s.x, s.y, s.z); } }
        /// <summary>
        /// Rays test this cube around the sphere, so a ray through its corner region hits here
        /// though Unity's sphere test would miss it.
        /// </summary>
        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 r = Vector3.one * worldRadius;
            min = worldCenter - r; max = worldCenter + r;
        }
    }

    // A wheel of its body: each step the motor torque drives the body along its forward and the brake
    // torque holds it back, within the grip of the wheel's share of the body's weight, and the steer
    // angle turns the body and its velocity as it rolls (a wheelbase of 3).
    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle, radius = 0.5f;

        internal void Roll(float dt)
        {
            Rigidbody rb = attachedRigidbody;
            if (rb == null || rb.isKinematic) return;
            Transform body = rb.transform;
            int wheels = rb.GetComponentsInChildren<WheelCollider>().Length;
            float grip = rb.mass * 9.81f / wheels, v = Vector3.Dot(rb.velocity, body.forward);
            float speed = v + Mathf.Clamp(motorTorque / radius, -grip, grip) / rb.mass * dt, hold = Mathf.Min(brakeTorque / radius, grip) / rb.mass * dt;
            speed -= Mathf.Clamp(speed, -hold, hold);
            Vector3 velocity = rb.velocity + body.forward * (speed - v);
            Quaternion turn = Quaternion.Euler(0f, steerAngle * speed * dt / (3f * wheels), 0f);
            body.rotation = turn * body.rotation;
            rb.velocity = turn * velocity;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, centerOfMass;
        public float mass = 1f, drag;
        public bool isKinematic;
        public RigidbodyConstraints constraints;

        public void AddForce(Vector3 force) { if (!isKinematic) velocity += force * (Time.fixedDeltaTime / mass); }
        public void AddForce(Vector3 force, ForceMode mode) { if (!isKinematic) velocity += force / mass; }   // Impulse: the whole push at once
        /// <summary>
        /// Unity scales torque by the inverse of the body's inertia tensor; this stub divides by
        /// mass alone.
        /// </summary>
        public void AddTorque(Vector3 torque) { if (!isKinematic) angularVelocity += torque * (Time.fixedDeltaTime / mass); }

        internal void Integrate(float dt)
        {
            if (isKinematic) return;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0f;
            transform.position += velocity * dt;
            // Rotation axes are not frozen one at a time as in Unity: the angular velocity turns
            // the body unless all three rotation flags are set.
            if ((constraints & RigidbodyConstraints.FreezeRotation) != RigidbodyConstraints.FreezeRotation && angularVelocity != Vector3.zero)
                transform.rotation = Quaternion.Euler(angularVelocity * (dt * Mathf.Rad2Deg)) * transform.rotation;
            velocity *= Mathf.Clamp01(1f - drag * dt);
        }
    }

    public struct ContactPoint { public Vector3 point; }

    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~4;
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Live()
        {
            return Engine.gameObjects.ToArray().Where(g => !g.destroyed && !g.asset && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabledField && !(c is WheelCollider) && !c.destroyed).ToList();
        }

        static bool Overlap(Collider a, Collider b)
        {
            if (a is SphereCollider sa && b is SphereCollider sb)
                return (sa.worldCenter - sb.worldCenter).sqrMagnitude <= (sa.worldRadius + sb.worldRadius) * (sa.worldRadius + sb.worldRadius);
            if (b is SphereCollider) { Collider swap = a; a = b; b = swap; }
            if (a is SphereCollider sphere)
            {
                // the point of the box's bounds nearest the sphere's centre, within its radius
                b.Bounds(out var min, out var max);
                Vector3 c = sphere.worldCenter;
                Vector3 near = new Vector3(Mathf.Clamp(c.x, min.x, max.x), Mathf.Clamp(c.y, min.y, max.y), Mathf.Clamp(c.z, min.z, max.z));
                return (near - c).sqrMagnitude <= sphere.worldRadius * sphere.worldRadius;
            }
            a.Bounds(out var amin, out var amax); b.Bounds(out var bmin, out var bmax);
            return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
        }

        // The layer collision settings (Unity's project settings): pairs of layers that never touch.
        static readonly bool[,] ignored = new bool[32, 32];
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) { ignored[layer1, layer2] = ignored[layer2, layer1] = ignore; }

        internal static void Step(float dt)
        {
            foreach (var go in Engine.gameObjects.ToArray())
                if (!go.destroyed && !go.asset && go.activeInHierarchy)
                {
                    foreach (var wheel in go.components.OfType<WheelCollider>().ToArray()) if (wheel.enabledField) wheel.Roll(dt);
                    foreach (var rb in go.components.OfType<Rigidbody>().ToArray()) rb.Integrate(dt);
                }

            var colliders = Live();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Rigidbody ra = a.attachedRigidbody, rbb = b.attachedRigidbody;
                    if ((ra == null && rbb == null) || (ra != null && ra == rbb) || ignored[a.gameObject.layer, b.gameObject.layer]) continue;
                    if (!a.isTrigger && !b.isTrigger && (ra == null || ra.isKinematic) && (rbb == null || rbb.isKinematic)) continue;
                    if (Overlap(a, b)) now.Add((a, b));
                }
            foreach (var pair in now) Notify(pair.Item1, pair.Item2, touching.Contains(pair) ? "Stay" : "Enter");
            foreach (var pair in touching.ToArray())
                if (!now.Contains(pair) && pair.Item1 != null && pair.Item2 != null) Notify(pair.Item1, pair.Item2, "Exit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Notify(Collider a, Collider b, string phase)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            Send(a, b, trigger, phase);
            if (!a.destroyed && !b.destroyed) Send(b, a, trigger, phase);
        }

        static void Send(Collider self, Collider other, bool trigger, string phase)
        {
            var targets = new List<GameObject> { self.gameObject };
            Rigidbody rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) targets.Add(rb.gameObject);
            object arg = other;
            if (!trigger)
            {
                // Unity reports the real contact points; here the single contact is the midpoint
                // of the two transforms' positions, whatever the colliders' shapes.
                Vector3 point = (self.transform.position + other.transform.position) * 0.5f;
                arg = new Collision { collider = other, contacts = new[] { new ContactPoint { point = point } } };
            }
            Engine.Send(targets, (trigger ? "OnTrigger" : "OnCollision") + phase, arg, true, SendMessageOptions.DontRequireReceiver);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction) { return Raycast(origin, direction, out _, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            Vector3 d = direction.normalized;
            float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
            float best = maxDistance;
            foreach (var c in Live())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                c.Bounds(out var bmin, out var bmax);
                float[] min = { bmin.x, bmin.y, bmin.z }, max = { bmax.x, bmax.y, bmax.z };
                bool inside = true;
                for (int k = 0; k < 3; k++) inside &= o[k] >= min[k] && o[k] <= max[k];
                if (inside) continue;   // as in Unity, a ray that starts inside a collider does not hit it
                float tmin = 0f, tmax = best;
                bool hit = true;
                for (int k = 0; k < 3 && hit; k++)
                {
                    if (Mathf.Abs(dir[k]) < 1e-8f) { if (o[k] < min[k] || o[k] > max[k]) hit = false; continue; }
                    float t1 = (min[k] - o[k]) / dir[k], t2 = (max[k] - o[k]) / dir[k];
                    if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                    tmin = Mathf.Max(tmin, t1); tmax = Mathf.Min(tmax, t2);
                    if (tmin > tmax) hit = false;
                }
                if (!hit || tmin > best) continue;
                best = tmin;
                hitInfo = new RaycastHit { point = origin + d * tmin, distance = tmin, collider = c };
            }
            return hitInfo.collider != null;
        }
    }
}
