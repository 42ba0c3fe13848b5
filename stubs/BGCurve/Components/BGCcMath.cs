// Stand-in for the BGCurve spline library: the component that keeps a BGCurveBaseMath of its curve up to date.
using System;
using BansheeGz.BGSpline.Curve;
using UnityEngine;

namespace BansheeGz.BGSpline.Components
{
    public class BGCcMath : BGCc
    {
        public enum MathTypeEnum { Base, Adaptive }
        public enum UpdateModeEnum { Always, RendererVisible }

        [SerializeField] MathTypeEnum mathType;
        [SerializeField] int sectionParts = 30;
        [SerializeField] bool optimizeStraightLines;
        [SerializeField] float tolerance = 0.2f;
        [SerializeField] BGCurveBaseMath.Fields fields = BGCurveBaseMath.Fields.PositionAndTangent;
        [SerializeField] bool usePositionToCalculateTangents;
        [NonSerialized] BGCurveBaseMath math;

        public event EventHandler ChangedMath;

        public MathTypeEnum MathType { get { return mathType; } set { mathType = value; Reconfigure(); } }
        public int SectionParts { get { return sectionParts; } set { sectionParts = Mathf.Max(1, value); Reconfigure(); } }
        public bool OptimizeStraightLines { get { return optimizeStraightLines; } set { optimizeStraightLines = value; Reconfigure(); } }
        // Used by the Adaptive math type.
        public float Tolerance { get { return tolerance; } set { tolerance = Mathf.Max(0.0001f, value); Reconfigure(); } }
        public BGCurveBaseMath.Fields Fields { get { return fields; } set { fields = value; Reconfigure(); } }
        public bool UsePositionToCalculateTangents { get { return usePositionToCalculateTangents; } set { usePositionToCalculateTangents = value; Reconfigure(); } }
        // RendererVisible: a changed curve is recalculated only while this renderer is seen (nothing
        // is drawn here: a renderer counts as seen while its GameObject is active).
        [field: SerializeField] public UpdateModeEnum UpdateMode { get; set; }
        [field: SerializeField] public Renderer RendererForUpdateCheck { get; set; }
        // How the editor draws the math's points; kept for the callers.
        [field: SerializeField] public float SpheresScale { get; set; } = 1;
        [field: SerializeField] public Color SpheresColor { get; set; } = Color.red;
        [field: SerializeField] public int SpheresCount { get; set; } = 100;
        public bool SupportHandles { get { return true; } }
        public bool SupportHandlesSettings { get { return true; } }

        public override string Warning
        {
            get { return UpdateMode == UpdateModeEnum.RendererVisible && RendererForUpdateCheck == null ? "RendererForUpdateCheck is not set: the math is updated always" : null; }
        }

        public string Info
        {
            get { return math == null ? null : "Math: " + math.SectionsCount + " sections, distance " + math.GetDistance(-1); }
        }

        public BGCurveBaseMath Math
        {
            get
            {
                EnsureMathIsCreated();
                return math;
            }
        }

        public BGCurveBaseMath.SectionInfo this[int index] { get { return Math[index]; } }

        public void Start()
        {
            EnsureMathIsCreated();
        }

        public void OnDestroy()
        {
            if (math == null) return;
            math.Dispose();
            math = null;
        }

        public void EnsureMathIsCreated()
        {
            if (math != null || Curve == null) return;
            math = new BGCurveBaseMath(Curve, MakeConfig());
            math.AutoRecalculate = false;
            math.ChangeRequested += (sender, e) =>
            {
                if (UpdateMode == UpdateModeEnum.Always || RendererForUpdateCheck == null || RendererForUpdateCheck.gameObject.activeInHierarchy) math.Recalculate(true);
            };
            math.Changed += (sender, e) =>
            {
                if (ChangedMath != null) ChangedMath(this, e);
            };
        }

        public void Recalculate(bool force = false)
        {
            Math.Recalculate(force);
        }

        public bool IsCalculated(BGCurveBaseMath.Field field)
        {
            return Math.IsCalculated(field);
        }

        public float ClampDistance(float distance)
        {
            return Mathf.Clamp(distance, 0, GetDistance());
        }

        public float GetDistance(int pointIndex = -1)
        {
            return Math.GetDistance(pointIndex);
        }

        public Vector3 CalcByDistanceRatio(float distanceRatio, out Vector3 tangent, bool useLocal = false)
        {
            return Math.CalcByDistanceRatio(distanceRatio, out tangent, useLocal);
        }

        public Vector3 CalcByDistanceRatio(BGCurveBaseMath.Field field, float distanceRatio, bool useLocal = false)
        {
            return Math.CalcByDistanceRatio(field, distanceRatio, useLocal);
        }

        public Vector3 CalcPositionByDistanceRatio(float distanceRatio, bool useLocal = false)
        {
            return Math.CalcPositionByDistanceRatio(distanceRatio, useLocal);
        }

        public Vector3 CalcTangentByDistanceRatio(float distanceRatio, bool useLocal = false)
        {
            return Math.CalcTangentByDistanceRatio(distanceRatio, useLocal);
        }

        public Vector3 CalcPositionAndTangentByDistanceRatio(float distanceRatio, out Vector3 tangent, bool useLocal = false)
        {
            return Math.CalcPositionAndTangentByDistanceRatio(distanceRatio, out tangent, useLocal);
        }

        public Vector3 CalcByDistance(float distance, out Vector3 tangent, bool useLocal = false)
        {
            return Math.CalcByDistance(distance, out tangent, useLocal);
        }

        public Vector3 CalcByDistance(BGCurveBaseMath.Field field, float distance, bool useLocal = false)
        {
            return Math.CalcByDistance(field, distance, useLocal);
        }

        public Vector3 CalcPositionByDistance(float distance, bool useLocal = false)
        {
            return Math.CalcPositionByDistance(distance, useLocal);
        }

        public Vector3 CalcTangentByDistance(float distance, bool useLocal = false)
        {
            return Math.CalcTangentByDistance(distance, useLocal);
        }

        public Vector3 CalcPositionAndTangentByDistance(float distance, out Vector3 tangent, bool useLocal = false)
        {
            return Math.CalcPositionAndTangentByDistance(distance, out tangent, useLocal);
        }

        public Vector3 CalcPositionByClosestPoint(Vector3 point, bool skipSectionsOptimization = false, bool skipPointsOptimization = false)
        {
            return Math.CalcPositionByClosestPoint(point, skipSectionsOptimization, skipPointsOptimization);
        }

        public Vector3 CalcPositionByClosestPoint(Vector3 point, out float distance, bool skipSectionsOptimization = false, bool skipPointsOptimization = false)
        {
            return Math.CalcPositionByClosestPoint(point, out distance, skipSectionsOptimization, skipPointsOptimization);
        }

        public Vector3 CalcPositionByClosestPoint(Vector3 point, out float distance, out Vector3 tangent, bool skipSectionsOptimization = false, bool skipPointsOptimization = false)
        {
            return Math.CalcPositionByClosestPoint(point, out distance, out tangent, skipSectionsOptimization, skipPointsOptimization);
        }

        public int CalcSectionIndexByDistance(float distance)
        {
            return Math.CalcSectionIndexByDistance(distance);
        }

        public int CalcSectionIndexByDistanceRatio(float distanceRatio)
        {
            return Math.CalcSectionIndexByDistanceRatio(distanceRatio);
        }

        BGCurveBaseMath.Config MakeConfig()
        {
            return new BGCurveBaseMath.Config(fields)
            {
                Parts = sectionParts,
                OptimizeStraightLines = optimizeStraightLines,
                UsePointPositionsToCalcTangents = usePositionToCalculateTangents,
                Tolerance = mathType == MathTypeEnum.Adaptive ? tolerance : 0
            };
        }

        void Reconfigure()
        {
            if (math != null) math.Init(MakeConfig());
        }
    }
}
