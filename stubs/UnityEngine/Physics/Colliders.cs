// Stands in for UnityEngine's 3D physics components (Collider, BoxCollider, Rigidbody): shapes placed in world space through the transform.
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        /// <summary>
        /// This stub keeps only the kinematic flag; Unity's Rigidbody also holds mass, velocity and
        /// gravity settings.
        /// </summary>
        [SerializeField] bool m_IsKinematic;

        public bool isKinematic { get { return m_IsKinematic; } set { m_IsKinematic = value; } }
    }

    public abstract class Collider : Component
    {
        /// <summary>
        /// Collider here declares no enabled property, unlike Unity's Collider, so this flag comes
        /// only from serialized data.
        /// </summary>
        [SerializeField] bool m_Enabled = true;
        [SerializeField] bool m_IsTrigger;

        public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }

        public Rigidbody attachedRigidbody
        {
            get { return Contact<Collider>.Attached<Rigidbody>(transform); }
        }

        internal bool Usable { get { return m_Enabled && gameObject is not null && gameObject.activeInHierarchy; } }
        internal abstract Shape3D GetShape();
    }

    public class BoxCollider : Collider
    {
        /// <summary>
        /// Unlike Unity's BoxCollider, this stub has no center or size properties; only serialized
        /// data sets them.
        /// </summary>
        [SerializeField] Vector3 m_Center;
        [SerializeField] Vector3 m_Size = Vector3.one;

        // An oriented box: the transform's rotation, the size scaled by lossyScale.
        internal override Shape3D GetShape()
        {
            Quaternion q = transform.rotation;
            Vector3 s = transform.lossyScale;
            Vector3 h = new Vector3(Math.Abs(m_Size.x * s.x), Math.Abs(m_Size.y * s.y), Math.Abs(m_Size.z * s.z)) * 0.5f;
            return new Shape3D(transform.TransformPoint(m_Center), new[] { q * Vector3.right, q * Vector3.up, q * Vector3.forward }, h, 0f);
        }
    }

    // A world-space 3D shape: an oriented box (axes, half sizes) or, without axes, a sphere of radius R.
    internal struct Shape3D
    {
        public readonly Vector3 C, H;
        public readonly Vector3[] Axes;
        public readonly float R;

        public Shape3D(Vector3 c, Vector3[] axes, Vector3 h, float r) { C = c; Axes = axes; H = h; R = r; }

        public Vector3 Closest(Vector3 q)
        {
            if (Axes == null) return C;
            Vector3 d = q - C, p = C;
            for (int i = 0; i < 3; i++) p += Axes[i] * Mathf.Clamp(Vector3.Dot(d, Axes[i]), -H[i], H[i]);
            return p;
        }

        public float Distance(Vector3 q) { return (Closest(q) - q).magnitude - R; }

        public bool Overlaps(Shape3D o)
        {
            if (Axes == null) return o.Distance(C) <= R;
            if (o.Axes == null) return Distance(o.C) <= o.R;
            // Separating axis test: 3 + 3 face normals and 9 edge cross products.
            Vector3 t = o.C - C;
            for (int i = 0; i < 15; i++)
            {
                Vector3 l = i < 3 ? Axes[i] : i < 6 ? o.Axes[i - 3] : Vector3.Cross(Axes[(i - 6) / 3], o.Axes[(i - 6) % 3]);
                if (l.sqrMagnitude < 1E-10f) continue;
                if (Math.Abs(Vector3.Dot(t, l)) > Reach(l) + o.Reach(l)) return false;
            }
            return true;
        }

        float Reach(Vector3 l)
        {
            return Math.Abs(Vector3.Dot(Axes[0], l)) * H.x + Math.Abs(Vector3.Dot(Axes[1], l)) * H.y + Math.Abs(Vector3.Dot(Axes[2], l)) * H.z;
        }
    }
}
