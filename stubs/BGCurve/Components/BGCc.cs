// Stand-in for the BGCurve spline library: the base of the curve's components and the cursor (a distance along the curve).
using System;
using BansheeGz.BGSpline.Curve;
using UnityEngine;

namespace BansheeGz.BGSpline.Components
{
    // A component that works on the BGCurve of its GameObject; the components it needs are found
    // on the same GameObject, or added there.
    public abstract class BGCc : MonoBehaviour
    {
        [NonSerialized] BGCurve curve;

        public BGCurve Curve
        {
            get
            {
                if (curve == null) curve = Sibling<BGCurve>();
                return curve;
            }
        }

        public virtual string Error { get { return Curve == null ? GetType().Name + " is not on a GameObject with a BGCurve" : null; } }

        public virtual string Warning { get { return null; } }

        protected T Sibling<T>() where T : Component
        {
            if (gameObject == null) return null;
            T c = GetComponent<T>();
            return c != null ? c : gameObject.AddComponent<T>();
        }
    }

    public class BGCcCursor : BGCc
    {
        [SerializeField] float distance;
        [NonSerialized] BGCcMath math;

        public BGCcMath Math
        {
            get
            {
                if (math == null) math = Sibling<BGCcMath>();
                return math;
            }
        }

        // Kept within 0..the curve's length.
        public float Distance
        {
            get { return Math.ClampDistance(distance); }
            set { distance = Math.ClampDistance(value); }
        }

        public Vector3 CalculatePosition()
        {
            return Math.CalcPositionByDistance(Distance);
        }
    }

    public abstract class BGCcWithCursor : BGCc
    {
        [NonSerialized] BGCcCursor cursor;

        public BGCcCursor Cursor
        {
            get
            {
                if (cursor == null) cursor = Sibling<BGCcCursor>();
                return cursor;
            }
        }
    }

    public abstract class BGCcWithCursorObject : BGCcWithCursor
    {
        // The object moved or turned with the cursor; nothing happens while it is null.
        [field: SerializeField] public Transform ObjectToManipulate { get; set; }
    }
}
