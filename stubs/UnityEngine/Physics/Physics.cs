// Stands in for UnityEngine.Physics, RaycastHit, Collision and QueryTriggerInteraction: sphere casts against the 3D colliders, and per-frame trigger/collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider;

        /// <summary>
        /// This stub always gives the hit collider's own transform, unlike Unity, which gives the
        /// transform of the collider's attached Rigidbody when there is one and falls back to the
        /// collider's transform only otherwise.
        /// </summary>
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public static bool queriesHitTriggers = true;

        static readonly Dictionary<long, Contact<Collider>> s_Contacts = new Dictionary<long, Contact<Collider>>();

        static List<Collider> Live()
        {
            List<Collider> list = new List<Collider>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
                if (c.Usable) list.Add(c);
            return list;
        }

        // Sweeps the sphere along direction (conservative advancement) and reports the nearest hit; colliders the sphere
        // already overlaps at origin are not reported, as in the engine.
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            hitInfo = default(RaycastHit);
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero) return false;
            bool triggers = queryTriggerInteraction == QueryTriggerInteraction.UseGlobal ? queriesHitTriggers : queryTriggerInteraction == QueryTriggerInteraction.Collide;
            bool found = false;
            foreach (Collider c in Live())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || (c.isTrigger && !triggers)) continue;
                Shape3D s = c.GetShape();
                if (s.Distance(origin) - radius <= 0f) continue;
                float t = 0f;
                for (int i = 0; i < 1000 && t <= maxDistance && (!found || t < hitInfo.distance); i++)
                {
                    float d = s.Distance(origin + dir * t) - radius;
                    if (d <= 1E-04f)
                    {
                        Vector3 p = origin + dir * t, cp = s.Closest(p), n = (p - cp).normalized;
                        if (n == Vector3.zero) n = -dir;
                        hitInfo = new RaycastHit { collider = c, point = cp + n * s.R, normal = n, distance = t };
                        found = true;
                        break;
                    }
                    t += d;
                }
            }
            return found;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return SphereCast(origin, 0f, direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        }

        // Called once per frame by the engine host: begin/stay/end of overlaps between colliders where at least one has a body.
        internal static void Simulate()
        {
            List<Collider> cols = Live();
            Shape3D[] shapes = new Shape3D[cols.Count];
            Rigidbody[] bodies = new Rigidbody[cols.Count];
            for (int i = 0; i < cols.Count; i++) { shapes[i] = cols[i].GetShape(); bodies[i] = cols[i].attachedRigidbody; }
            List<Contact<Collider>> now = new List<Contact<Collider>>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Rigidbody a = bodies[i], b = bodies[j];
                    if ((a is null && b is null) || ReferenceEquals(a, b)) continue;
                    bool trigger = cols[i].isTrigger || cols[j].isTrigger;
                    if (!trigger && (a is null || a.isKinematic) && (b is null || b.isKinematic)) continue;
                    if (shapes[i].Overlaps(shapes[j])) now.Add(new Contact<Collider>(cols[i], cols[j], trigger));
                }
            Contact<Collider>.Update(s_Contacts, now, "", (self, other, trigger) =>
                trigger ? (object)other : new Collision { collider = other }, c => c.attachedRigidbody);
        }
    }
}
