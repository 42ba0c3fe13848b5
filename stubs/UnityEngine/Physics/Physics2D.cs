// Stands in for UnityEngine.Physics2D, RaycastHit2D and Collision2D: circle casts and overlaps against the 2D colliders, and per-frame trigger/collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit2D
    {
        public Vector2 centroid, point, normal;
        public float distance, fraction;
        public Collider2D collider;

        /// <summary>
        /// This stub always gives the hit collider's own transform, unlike Unity, which gives the
        /// transform of the collider's attached Rigidbody2D when there is one and falls back to the
        /// collider's transform only otherwise.
        /// </summary>
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public Collider2D otherCollider { get; internal set; }
    }

    public static class Physics2D
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public static bool queriesHitTriggers = true;

        static readonly Dictionary<long, Contact<Collider2D>> s_Contacts = new Dictionary<long, Contact<Collider2D>>();

        static List<Collider2D> Live()
        {
            List<Collider2D> list = new List<Collider2D>();
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
                if (c.Usable) list.Add(c);
            return list;
        }

        public static RaycastHit2D CircleCast(Vector2 origin, float radius, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, float minDepth = Mathf.NegativeInfinity, float maxDepth = Mathf.Infinity)
        {
            RaycastHit2D[] hits = CircleCastAll(origin, radius, direction, distance, layerMask, minDepth, maxDepth);
            return hits.Length > 0 ? hits[0] : default(RaycastHit2D);
        }

        // Sweeps the circle from origin along direction (conservative advancement); a zero direction or distance is an overlap test at origin.
        public static RaycastHit2D[] CircleCastAll(Vector2 origin, float radius, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, float minDepth = Mathf.NegativeInfinity, float maxDepth = Mathf.Infinity)
        {
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            Vector2 dir = direction.normalized;
            if (dir == Vector2.zero) distance = 0f;
            foreach (Collider2D c in Live())
            {
                float z = c.transform.position.z;
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || z < minDepth || z > maxDepth || (c.isTrigger && !queriesHitTriggers))
                    continue;
                Shape2D s = c.GetShape();
                float t = 0f;
                for (int i = 0; i < 200; i++)
                {
                    float d = s.Distance(origin + dir * t) - radius;
                    if (d <= 1E-04f)
                    {
                        Vector2 p = origin + dir * t, cp = s.Closest(p), n = (p - cp).normalized;
                        if (n == Vector2.zero) n = -dir;
                        hits.Add(new RaycastHit2D { collider = c, centroid = p, point = cp + n * s.R, normal = n, distance = t, fraction = distance > 0f && !float.IsInfinity(distance) ? t / distance : 0f });
                        break;
                    }
                    t += d;
                    if (t > distance) break;
                }
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        // Called once per frame by the engine host: begin/stay/end of overlaps between colliders where at least one has a body.
        internal static void Simulate()
        {
            List<Collider2D> cols = Live();
            Shape2D[] shapes = new Shape2D[cols.Count];
            Rigidbody2D[] bodies = new Rigidbody2D[cols.Count];
            for (int i = 0; i < cols.Count; i++) { shapes[i] = cols[i].GetShape(); bodies[i] = cols[i].attachedRigidbody; }
            List<Contact<Collider2D>> now = new List<Contact<Collider2D>>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Rigidbody2D a = bodies[i], b = bodies[j];
                    if ((a is null && b is null) || ReferenceEquals(a, b)) continue;
                    bool trigger = cols[i].isTrigger || cols[j].isTrigger;
                    if (!trigger && (a is null || a.isKinematic) && (b is null || b.isKinematic)) continue;
                    if (shapes[i].Overlaps(shapes[j])) now.Add(new Contact<Collider2D>(cols[i], cols[j], trigger));
                }
            Contact<Collider2D>.Update(s_Contacts, now, "2D", (self, other, trigger) =>
                trigger ? (object)other : new Collision2D { collider = other, otherCollider = self }, c => c.attachedRigidbody);
        }
    }
}
