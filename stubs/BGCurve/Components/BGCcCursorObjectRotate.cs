// Stand-in for the BGCurve spline library: turns an object to face along the curve at the cursor every frame.
using System;
using BansheeGz.BGSpline.Curve;
using UnityEngine;

namespace BansheeGz.BGSpline.Components
{
    public class BGCcCursorObjectRotate : BGCcWithCursorObject
    {
        public enum RotationInterpolationEnum { None, Lerp, Slerp }
        // The up direction the object keeps while facing along the tangent: world up, UpCustom in
        // world space, or UpCustom in the curve's space.
        public enum RotationUpEnum { WorldUp, WorldCustom, LocalUpCustom }

        public event EventHandler ChangedObjectRotation;

        [field: SerializeField] public RotationInterpolationEnum RotationInterpolation { get; set; }
        [field: SerializeField] public float LerpSpeed { get; set; } = 5;
        [field: SerializeField] public float SlerpSpeed { get; set; } = 5;
        [field: SerializeField] public Vector3 UpCustom { get; set; } = Vector3.up;
        [field: SerializeField] public RotationUpEnum UpMode { get; set; }
        // A Quaternion field of the points: the rotation is blended between the points' values instead.
        [field: SerializeField] public BGCurvePointField RotationField { get; set; }
        // Turns around the tangent over each section (an Int field per point, or the value), and their direction (a Bool field, or the value).
        [field: SerializeField] public BGCurvePointField RevolutionsAroundTangentField { get; set; }
        [field: SerializeField] public int RevolutionsAroundTangent { get; set; }
        [field: SerializeField] public BGCurvePointField RevolutionsClockwiseField { get; set; }
        [field: SerializeField] public bool RevolutionsClockwise { get; set; }
        // Euler angles applied after facing along the tangent.
        [field: SerializeField] public Vector3 OffsetAngle { get; set; }
        // How the editor draws the handles; kept for the callers.
        [field: SerializeField] public float HandlesScale { get; set; } = 1;
        [field: SerializeField] public Color HandlesColor { get; set; } = Color.white;
        public bool SupportHandles { get { return true; } }
        public bool SupportHandlesSettings { get { return true; } }
        // The rotation last calculated.
        public Quaternion Rotation { get; private set; } = Quaternion.identity;

        public override string Warning
        {
            get
            {
                if (ObjectToManipulate == null) return "ObjectToManipulate is not set";
                BGCcMath math = Cursor != null ? Cursor.Math : null;
                return math != null && RotationField == null && !math.IsCalculated(BGCurveBaseMath.Field.Tangent) ? "The math does not calculate tangents" : null;
            }
        }

        // The rotation at the cursor; false (rotation untouched) when there is no curve to follow.
        public bool TryToCalculateRotation(ref Quaternion rotation)
        {
            BGCcCursor cursor = Cursor;
            if (cursor == null || Curve.PointsCount < 2) return false;
            BGCcMath math = cursor.Math;
            float distance = cursor.Distance;
            int section = math.CalcSectionIndexByDistance(distance);
            BGCurveBaseMath.SectionInfo info = math[section];
            float ratio = info.Distance > 0 ? (distance - info.DistanceFromStartToOrigin) / info.Distance : 0;
            BGCurvePointI from = Curve[section];
            Quaternion result;
            if (RotationField != null)
            {
                BGCurvePointI to = Curve[(section + 1) % Curve.PointsCount];
                result = Quaternion.Slerp(((BGCurvePoint)from).GetQuaternion(RotationField.FieldName), ((BGCurvePoint)to).GetQuaternion(RotationField.FieldName), ratio);
            }
            else
            {
                Vector3 tangent = math.CalcTangentByDistance(distance);
                if (tangent == Vector3.zero) return false;
                Vector3 up = UpMode == RotationUpEnum.WorldUp ? Vector3.up : UpMode == RotationUpEnum.WorldCustom ? UpCustom : Curve.ToWorldDirection(UpCustom);
                result = Quaternion.LookRotation(tangent, up);
                int revolutions = RevolutionsAroundTangentField != null ? ((BGCurvePoint)from).GetInt(RevolutionsAroundTangentField.FieldName) : RevolutionsAroundTangent;
                if (revolutions != 0)
                {
                    bool clockwise = RevolutionsClockwiseField != null ? ((BGCurvePoint)from).GetBool(RevolutionsClockwiseField.FieldName) : RevolutionsClockwise;
                    result = result * Quaternion.AngleAxis(360f * revolutions * ratio * (clockwise ? -1 : 1), Vector3.forward);
                }
            }
            rotation = result * Quaternion.Euler(OffsetAngle);
            Rotation = rotation;
            return true;
        }

        void Update()
        {
            Transform target = ObjectToManipulate;
            if (target == null) return;
            Quaternion rotation = target.rotation;
            if (!TryToCalculateRotation(ref rotation)) return;
            switch (RotationInterpolation)
            {
                case RotationInterpolationEnum.Lerp: rotation = Quaternion.Lerp(target.rotation, rotation, LerpSpeed * Time.deltaTime); break;
                case RotationInterpolationEnum.Slerp: rotation = Quaternion.Slerp(target.rotation, rotation, SlerpSpeed * Time.deltaTime); break;
            }
            target.rotation = rotation;
            if (ChangedObjectRotation != null) ChangedObjectRotation(this, EventArgs.Empty);
        }
    }
}
