// Stands in for UnityEngine's 2D physics components (Collider2D and its shapes, Rigidbody2D): shapes placed in world space through the transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CapsuleDirection2D { Vertical = 0, Horizontal = 1 }

    public class Rigidbody2D : Component
    {
        [SerializeField] bool m_IsKinematic;

        /// <summary>
        /// Here isKinematic is only a stored flag, unlike Unity, where setting it also switches
        /// bodyType between Kinematic and Dynamic.
        /// </summary>
        public bool isKinematic { get { return m_IsKinematic; } set { m_IsKinematic = value; } }
    }

    public abstract class Collider2D : Behaviour
    {
        [SerializeField] Vector2 m_Offset;
        [SerializeField] bool m_IsTrigger;

        public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }

        // The nearest Rigidbody2D on this object or a parent, as the engine attaches colliders to bodies.
        public Rigidbody2D attachedRigidbody
        {
            get { return Contact<Collider2D>.Attached<Rigidbody2D>(transform); }
        }

        internal bool Usable { get { return enabled && gameObject is not null && gameObject.activeInHierarchy; } }
        internal Vector2 World(Vector2 local) { return transform.TransformPoint(local + m_Offset); }
        internal abstract Shape2D GetShape();
    }

    public class BoxCollider2D : Collider2D
    {
        [SerializeField] Vector2 m_Size = Vector2.one;

        internal override Shape2D GetShape()
        {
            Vector2 h = m_Size * 0.5f;
            return new Shape2D(new[] { World(new Vector2(-h.x, -h.y)), World(new Vector2(h.x, -h.y)), World(new Vector2(h.x, h.y)), World(new Vector2(-h.x, h.y)) }, 0f);
        }
    }

    public class CircleCollider2D : Collider2D
    {
        [SerializeField] float m_Radius = 0.5f;

        internal override Shape2D GetShape()
        {
            Vector3 s = transform.lossyScale;
            return new Shape2D(new[] { World(Vector2.zero) }, m_Radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)));
        }
    }

    public class CapsuleCollider2D : Collider2D
    {
        [SerializeField] Vector2 m_Size = new Vector2(0.5f, 1f);
        [SerializeField] CapsuleDirection2D m_Direction;

        // Size scaled by the object, then a segment along the long axis with round caps.
        internal override Shape2D GetShape()
        {
            Vector3 ls = transform.lossyScale;
            Vector2 s = new Vector2(m_Size.x * Math.Abs(ls.x), m_Size.y * Math.Abs(ls.y));
            bool vertical = m_Direction == CapsuleDirection2D.Vertical;
            float r = (vertical ? s.x : s.y) * 0.5f, half = Math.Max(0f, (vertical ? s.y : s.x) * 0.5f - r);
            Vector2 c = World(Vector2.zero), axis = transform.rotation * (vertical ? Vector3.up : Vector3.right);
            return new Shape2D(new[] { c - axis * half, c + axis * half }, r);
        }
    }

    // A world-space 2D shape: a core (point, segment or polygon) grown by a radius.
    internal struct Shape2D
    {
        public readonly Vector2[] P;
        public readonly float R;
        public readonly Vector2 Min, Max;

        public Shape2D(Vector2[] p, float r)
        {
            P = p;
            R = r;
            Min = Max = p.Length > 0 ? p[0] : Vector2.zero;
            foreach (Vector2 v in p) { Min = Vector2.Min(Min, v); Max = Vector2.Max(Max, v); }
            Min -= new Vector2(r, r);
            Max += new Vector2(r, r);
        }

        int Edges { get { return P.Length < 3 ? Math.Max(P.Length - 1, 1) : P.Length; } }
        void Edge(int i, out Vector2 a, out Vector2 b) { a = P[i]; b = P[(i + 1) % P.Length]; }

        public bool Contains(Vector2 q)
        {
            if (P.Length < 3) return false;
            bool inside = false;
            for (int i = 0, j = P.Length - 1; i < P.Length; j = i++)
                if ((P[i].y > q.y) != (P[j].y > q.y) && q.x < (P[j].x - P[i].x) * (q.y - P[i].y) / (P[j].y - P[i].y) + P[i].x)
                    inside = !inside;
            return inside;
        }

        // Closest point of the core to q (q itself when inside a polygon core).
        public Vector2 Closest(Vector2 q)
        {
            if (P.Length == 0 || Contains(q)) return q;
            Vector2 best = P[0];
            for (int i = 0; i < Edges; i++)
            {
                Edge(i, out Vector2 a, out Vector2 b);
                Vector2 c = ClosestOnSegment(q, a, b);
                if ((c - q).sqrMagnitude < (best - q).sqrMagnitude) best = c;
            }
            return best;
        }

        // Distance from q to the shape's surface (0 or less inside).
        public float Distance(Vector2 q) { return (Closest(q) - q).magnitude - R; }

        public bool Overlaps(Shape2D o)
        {
            if (Min.x > o.Max.x || o.Min.x > Max.x || Min.y > o.Max.y || o.Min.y > Max.y) return false;
            if (P.Length == 0 || o.P.Length == 0) return false;
            if (Contains(o.P[0]) || o.Contains(P[0])) return true;
            float reach = R + o.R;
            for (int i = 0; i < Edges; i++)
            {
                Edge(i, out Vector2 a, out Vector2 b);
                for (int j = 0; j < o.Edges; j++)
                {
                    o.Edge(j, out Vector2 c, out Vector2 d);
                    if (SegmentDistance(a, b, c, d) <= reach) return true;
                }
            }
            return false;
        }

        static Vector2 ClosestOnSegment(Vector2 q, Vector2 a, Vector2 b)
        {
            Vector2 ab = b - a;
            float l = ab.sqrMagnitude;
            return l == 0f ? a : a + ab * Mathf.Clamp01(Vector2.Dot(q - a, ab) / l);
        }

        static float Cross(Vector2 a, Vector2 b, Vector2 c) { return (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x); }

        static float SegmentDistance(Vector2 a, Vector2 b, Vector2 c, Vector2 d)
        {
            float d1 = Cross(c, d, a), d2 = Cross(c, d, b), d3 = Cross(a, b, c), d4 = Cross(a, b, d);
            if (((d1 > 0f && d2 < 0f) || (d1 < 0f && d2 > 0f)) && ((d3 > 0f && d4 < 0f) || (d3 < 0f && d4 > 0f))) return 0f;
            return (float)Math.Sqrt(Math.Min(Math.Min((ClosestOnSegment(a, c, d) - a).sqrMagnitude, (ClosestOnSegment(b, c, d) - b).sqrMagnitude),
                Math.Min((ClosestOnSegment(c, a, b) - c).sqrMagnitude, (ClosestOnSegment(d, a, b) - d).sqrMagnitude)));
        }
    }
}
