// Stand-in for the BGCurve spline library: a curve point with its position, Bezier handles, optional transform and custom field values.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BansheeGz.BGSpline.Curve
{
    public interface BGCurvePointI
    {
        Vector3 PositionWorld { get; set; }
        Vector3 ControlFirstWorld { get; set; }
        Vector3 ControlSecondWorld { get; set; }
        BGCurvePoint.ControlTypeEnum ControlType { get; set; }
    }

    // Positions are kept in the curve's local space; handles are offsets from the point
    // (the first one leads into the point, the second one out of it).
    [Serializable]
    public class BGCurvePoint : BGCurvePointI
    {
        public enum ControlTypeEnum { Absent, BezierSymmetrical, BezierIndependant }

        public enum FieldEnum
        {
            PositionWorld, PositionLocal, PositionLocalTransformed,
            ControlFirstWorld, ControlFirstLocal, ControlFirstLocalTransformed,
            ControlSecondWorld, ControlSecondLocal, ControlSecondLocalTransformed
        }

        // The values of the curve's custom fields, one list per kind of value, each in the order
        // of the curve's fields of that kind.
        [Serializable]
        public class FieldsValues
        {
            public List<bool> Bools = new List<bool>();
            public List<int> Ints = new List<int>();
            public List<float> Floats = new List<float>();
            public List<string> Strings = new List<string>();
            public List<Vector3> Vector3s = new List<Vector3>();
            public List<Bounds> Bounds = new List<Bounds>();
            public List<Color> Colors = new List<Color>();
            public List<Quaternion> Quaternions = new List<Quaternion>();
            public List<AnimationCurve> AnimationCurves = new List<AnimationCurve>();
            public List<UnityEngine.Object> Objects = new List<UnityEngine.Object>();

            /// <summary>
            /// All object kinds (TypeEnum from GameObject onward) share the one Objects list in
            /// this stub, whereas BGCurve keeps a separate value array for each of those kinds.
            /// </summary>
            internal static int Kind(BGCurvePointField.TypeEnum type)
            {
                return type > BGCurvePointField.TypeEnum.AnimationCurve ? 9 : (int)type;
            }

            internal IList List(BGCurvePointField.TypeEnum type)
            {
                return new IList[] { Bools, Ints, Floats, Strings, Vector3s, Bounds, Colors, Quaternions, AnimationCurves, Objects }[Kind(type)];
            }
        }

        [SerializeField] BGCurve curve;
        [SerializeField] Vector3 position, controlFirst, controlSecond;
        [SerializeField] ControlTypeEnum controlType;
        [SerializeField] Transform pointTransform;
        [SerializeField] FieldsValues values = new FieldsValues();

        public BGCurvePoint(BGCurve curve, Vector3 position, bool useWorldCoordinates = false)
            : this(curve, null, position, ControlTypeEnum.Absent, useWorldCoordinates ? position : Vector3.zero, useWorldCoordinates ? position : Vector3.zero, useWorldCoordinates)
        {
        }

        public BGCurvePoint(BGCurve curve, Vector3 position, ControlTypeEnum controlType, bool useWorldCoordinates = false)
            : this(curve, null, position, controlType, useWorldCoordinates ? position : Vector3.zero, useWorldCoordinates ? position : Vector3.zero, useWorldCoordinates)
        {
        }

        public BGCurvePoint(BGCurve curve, Vector3 position, ControlTypeEnum controlType, Vector3 controlFirst, Vector3 controlSecond, bool useWorldCoordinates = false)
            : this(curve, null, position, controlType, controlFirst, controlSecond, useWorldCoordinates)
        {
        }

        // With useWorldCoordinates the position and the handles are world positions, else the
        // position is local and the handles are local offsets. A point transform, when given, is
        // where the point is.
        public BGCurvePoint(BGCurve curve, Transform pointTransform, Vector3 position, ControlTypeEnum controlType, Vector3 controlFirst, Vector3 controlSecond, bool useWorldCoordinates = false)
        {
            this.curve = curve;
            this.controlType = controlType;
            this.pointTransform = pointTransform;
            if (useWorldCoordinates)
            {
                this.position = ToLocal(position);
                this.controlFirst = ToLocalVector(controlFirst - position);
                this.controlSecond = ToLocalVector(controlSecond - position);
            }
            else
            {
                this.position = position;
                this.controlFirst = controlFirst;
                this.controlSecond = controlSecond;
            }
            if (controlType == ControlTypeEnum.BezierSymmetrical) this.controlSecond = -this.controlFirst;
            if (HasCurve)
            {
                foreach (BGCurvePointField field in curve.Fields) PrivateFieldAdded(field, values);
            }
        }

        public BGCurve Curve { get { return curve; } }

        // By reference: a curve made with new (attached to no GameObject) still counts.
        bool HasCurve { get { return !ReferenceEquals(curve, null); } }

        public FieldsValues PrivateValuesForFields
        {
            get { return values; }
            set { values = value; }
        }

        public Vector3 PositionLocal
        {
            get { return pointTransform != null ? ToLocal(pointTransform.position) : position; }
            set { Set("point position is changed", () => SetPositionRaw(Snap(Flat(value)))); }
        }

        public Vector3 PositionLocalTransformed
        {
            get { return ToWorldVector(PositionLocal); }
            set { PositionLocal = ToLocalVector(value); }
        }

        public Vector3 PositionWorld
        {
            get { return pointTransform != null ? pointTransform.position : ToWorld(position); }
            set { PositionLocal = ToLocal(value); }
        }

        public Vector3 ControlFirstLocal
        {
            get { return controlFirst; }
            set { Set("point control is changed", () => SetControls(Flat(value), true)); }
        }

        public Vector3 ControlFirstLocalTransformed
        {
            get { return ToWorldVector(controlFirst); }
            set { ControlFirstLocal = ToLocalVector(value); }
        }

        public Vector3 ControlFirstWorld
        {
            get { return PositionWorld + ControlFirstLocalTransformed; }
            set { ControlFirstLocalTransformed = value - PositionWorld; }
        }

        public Vector3 ControlSecondLocal
        {
            get { return controlSecond; }
            set { Set("point control is changed", () => SetControls(Flat(value), false)); }
        }

        public Vector3 ControlSecondLocalTransformed
        {
            get { return ToWorldVector(controlSecond); }
            set { ControlSecondLocal = ToLocalVector(value); }
        }

        public Vector3 ControlSecondWorld
        {
            get { return PositionWorld + ControlSecondLocalTransformed; }
            set { ControlSecondLocalTransformed = value - PositionWorld; }
        }

        public ControlTypeEnum ControlType
        {
            get { return controlType; }
            set
            {
                Set("point control type is changed", () =>
                {
                    controlType = value;
                    if (value == ControlTypeEnum.BezierSymmetrical) controlSecond = -controlFirst;
                });
            }
        }

        // When set, the point sits where this transform is.
        public Transform PointTransform
        {
            get { return pointTransform; }
            set
            {
                Set("point transform is changed", () =>
                {
                    bool inCurve = HasCurve && curve.Contains(this);
                    if (inCurve && pointTransform != null) curve.PrivateTransformForPointRemoved(curve.IndexOf(this));
                    if (value != null && pointTransform == null) value.position = ToWorld(position);
                    if (value == null && pointTransform != null) position = ToLocal(pointTransform.position);
                    pointTransform = value;
                    if (inCurve && value != null) curve.PrivateTransformForPointAdded(curve.IndexOf(this));
                });
            }
        }

        public float GetFloat(string name) { return (float)GetField(name, typeof(float)); }
        public bool GetBool(string name) { return (bool)GetField(name, typeof(bool)); }
        public int GetInt(string name) { return (int)GetField(name, typeof(int)); }
        public Vector3 GetVector3(string name) { return (Vector3)GetField(name, typeof(Vector3)); }
        public Quaternion GetQuaternion(string name) { return (Quaternion)GetField(name, typeof(Quaternion)); }
        public Bounds GetBounds(string name) { return (Bounds)GetField(name, typeof(Bounds)); }
        public Color GetColor(string name) { return (Color)GetField(name, typeof(Color)); }

        public void SetFloat(string name, float value) { SetField(name, value, typeof(float)); }
        public void SetBool(string name, bool value) { SetField(name, value, typeof(bool)); }
        public void SetInt(string name, int value) { SetField(name, value, typeof(int)); }
        public void SetVector3(string name, Vector3 value) { SetField(name, value, typeof(Vector3)); }
        public void SetQuaternion(string name, Quaternion value) { SetField(name, value, typeof(Quaternion)); }
        public void SetBounds(string name, Bounds value) { SetField(name, value, typeof(Bounds)); }
        public void SetColor(string name, Color value) { SetField(name, value, typeof(Color)); }

        // The value of the custom field by name; type, when given, must be the field's type.
        public object GetField(string name, Type type)
        {
            BGCurvePointField field = FieldOf(name, type);
            return values.List(field.Type)[curve.IndexOfFieldValue(name)];
        }

        // Numbers are converted to the field's numeric type (a Lua number arrives as a double).
        public void SetField(string name, object value, Type type)
        {
            BGCurvePointField field = FieldOf(name, type);
            Type fieldType = BGCurvePointField.SystemType(field.Type);
            if (value != null && !fieldType.IsInstanceOfType(value))
            {
                if (!fieldType.IsPrimitive || !(value is IConvertible)) throw new InvalidCastException("Field " + name + " holds " + fieldType.Name + ", not " + value.GetType().Name);
                value = Convert.ChangeType(value, fieldType);
            }
            if (value == null && fieldType.IsValueType) throw new ArgumentNullException("value", "Field " + name + " holds " + fieldType.Name);
            Set("point field value is changed", () => values.List(field.Type)[curve.IndexOfFieldValue(name)] = value);
        }

        public Vector3 Get(FieldEnum field)
        {
            switch (field)
            {
                case FieldEnum.PositionWorld: return PositionWorld;
                case FieldEnum.PositionLocal: return PositionLocal;
                case FieldEnum.PositionLocalTransformed: return PositionLocalTransformed;
                case FieldEnum.ControlFirstWorld: return ControlFirstWorld;
                case FieldEnum.ControlFirstLocal: return ControlFirstLocal;
                case FieldEnum.ControlFirstLocalTransformed: return ControlFirstLocalTransformed;
                case FieldEnum.ControlSecondWorld: return ControlSecondWorld;
                case FieldEnum.ControlSecondLocal: return ControlSecondLocal;
                default: return ControlSecondLocalTransformed;
            }
        }

        public override string ToString()
        {
            return "Point [localPosition=" + PositionLocal + ", controlType=" + controlType + "]";
        }

        public static void PrivateFieldDeleted(BGCurvePointField field, int position, FieldsValues values)
        {
            values.List(field.Type).RemoveAt(position);
        }

        public static void PrivateFieldAdded(BGCurvePointField field, FieldsValues values)
        {
            values.List(field.Type).Add(BGCurvePointField.DefaultValue(field.Type));
        }

        // Joins the point to a curve: its field values follow that curve's fields.
        internal void Attach(BGCurve owner)
        {
            if (ReferenceEquals(curve, owner) && values != null) return;
            curve = owner;
            values = new FieldsValues();
            foreach (BGCurvePointField field in owner.Fields) PrivateFieldAdded(field, values);
            Flatten(owner.Mode2D);
        }

        internal void SetPositionRaw(Vector3 local)
        {
            if (pointTransform != null) pointTransform.position = ToWorld(local);
            else position = local;
        }

        internal void Flatten(BGCurve.Mode2DEnum mode)
        {
            SetPositionRaw(BGCurve.Flat(PositionLocal, mode));
            controlFirst = BGCurve.Flat(controlFirst, mode);
            controlSecond = BGCurve.Flat(controlSecond, mode);
        }

        internal void SwapControls()
        {
            Vector3 c = controlFirst;
            controlFirst = controlSecond;
            controlSecond = c;
        }

        void SetControls(Vector3 value, bool first)
        {
            if (first) controlFirst = value;
            else controlSecond = value;
            if (controlType == ControlTypeEnum.BezierSymmetrical)
            {
                if (first) controlSecond = -value;
                else controlFirst = -value;
            }
        }

        BGCurvePointField FieldOf(string name, Type type)
        {
            BGCurvePointField field = !HasCurve ? null : curve.FieldByName(name);
            if (field == null) throw new ArgumentException("The curve has no field named " + name);
            if (type != null && type != BGCurvePointField.SystemType(field.Type)) throw new InvalidCastException("Field " + name + " is " + field.Type + ", not " + type.Name);
            return field;
        }

        // Changes of a point that belongs to its curve go through the curve's events.
        void Set(string kind, Action action)
        {
            if (HasCurve && curve.Contains(this)) curve.Change(kind, action);
            else action();
        }

        Vector3 Flat(Vector3 local)
        {
            return HasCurve ? curve.Apply2D(local) : local;
        }

        Vector3 Snap(Vector3 local)
        {
            if (!HasCurve) return local;
            Vector3 world = curve.ToWorld(local);
            return curve.ApplySnapping(ref world) ? curve.ToLocal(world) : local;
        }

        Vector3 ToLocal(Vector3 world) { return HasCurve ? curve.ToLocal(world) : world; }
        Vector3 ToWorld(Vector3 local) { return HasCurve ? curve.ToWorld(local) : local; }
        Vector3 ToLocalVector(Vector3 world) { return HasCurve ? curve.ToLocalVector(world) : world; }
        Vector3 ToWorldVector(Vector3 local) { return HasCurve ? curve.ToWorldVector(local) : local; }
    }
}
