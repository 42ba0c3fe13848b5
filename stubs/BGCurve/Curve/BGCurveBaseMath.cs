// Stand-in for the BGCurve spline library: the curve's math, cubic Bezier sections sampled by length (world space).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BansheeGz.BGSpline.Curve
{
    // Section i runs from point i to point i+1 (the last one back to point 0 when the curve is
    // closed) through the first point's second handle and the second point's first handle. Each
    // section is split into parts; positions by distance run along those parts.
    public class BGCurveBaseMath
    {
        public enum Field { Position = 1, Tangent = 2 }

        [Flags]
        public enum Fields { Position = 1, PositionAndTangent = 3 }

        public class Config
        {
            public Fields Fields = Fields.PositionAndTangent;
            public int Parts = 30;
            public bool OptimizeStraightLines;
            public bool UsePointPositionsToCalcTangents;
            // Above 0: each section is split until no part strays further than this from the spline.
            public float Tolerance;

            public Config()
            {
            }

            public Config(Fields fields)
            {
                Fields = fields;
            }
        }

        public class SectionInfo
        {
            public Vector3 OriginalFrom, OriginalFromControl, OriginalToControl, OriginalTo;
            public float DistanceFromStartToOrigin, Distance;
            // Split points of the section with their tangents and distances from the section's start.
            public readonly List<Vector3> Positions = new List<Vector3>();
            public readonly List<Vector3> Tangents = new List<Vector3>();
            public readonly List<float> Distances = new List<float>();
            internal Vector3 Min, Max;

            internal Vector3 Eval(float t)
            {
                float u = 1 - t;
                return OriginalFrom * (u * u * u) + OriginalFromControl * (3 * u * u * t) + OriginalToControl * (3 * u * t * t) + OriginalTo * (t * t * t);
            }

            internal Vector3 Tangent(float t)
            {
                float u = 1 - t;
                Vector3 d = (OriginalFromControl - OriginalFrom) * (3 * u * u) + (OriginalToControl - OriginalFromControl) * (6 * u * t) + (OriginalTo - OriginalToControl) * (3 * t * t);
                // A missing handle makes the derivative vanish at the end: look at the nearby course instead.
                if (d.sqrMagnitude < 1e-10f) d = Eval(Mathf.Min(t + 1e-3f, 1)) - Eval(Mathf.Max(t - 1e-3f, 0));
                if (d.sqrMagnitude < 1e-10f) d = OriginalTo - OriginalFrom;
                return d.normalized;
            }
        }

        readonly BGCurve curve;
        Config config;
        readonly List<SectionInfo> sections = new List<SectionInfo>();
        float totalDistance;
        int version = -1;
        // BGCcMath takes over: it decides on ChangeRequested whether to recalculate.
        internal bool AutoRecalculate = true;

        public event EventHandler ChangeRequested;
        public event EventHandler Changed;

        public BGCurveBaseMath(BGCurve curve) : this(curve, new Config())
        {
        }

        public BGCurveBaseMath(BGCurve curve, Config configuration)
        {
            if (ReferenceEquals(curve, null)) throw new ArgumentNullException("curve");
            this.curve = curve;
            curve.Changed += CurveChanged;
            Init(configuration);
        }

        public SectionInfo this[int index] { get { return sections[index]; } }

        public bool SuppressWarning { get; set; }
        public BGCurve Curve { get { return curve; } }
        public List<SectionInfo> SectionInfos { get { return sections; } }
        public int SectionsCount { get { return sections.Count; } }
        public Config Configuration { get { return config; } }
        public int PointsCount { get { return curve.PointsCount; } }

        public void Init(Config configuration)
        {
            config = configuration ?? new Config();
            Recalculate(true);
        }

        // The Bezier point between two points at t (0..1), in world space or the curve's local space.
        public Vector3 CalcPositionByT(BGCurvePoint from, BGCurvePoint to, float t, bool useLocal)
        {
            Vector3 p = MakeSection(from, to).Eval(Mathf.Clamp01(t));
            return useLocal ? curve.ToLocal(p) : p;
        }

        public Vector3 CalcTangentByT(BGCurvePoint from, BGCurvePoint to, float t, bool useLocal)
        {
            Vector3 d = MakeSection(from, to).Tangent(Mathf.Clamp01(t));
            return useLocal ? curve.ToLocalDirection(d) : d;
        }

        public Vector3 CalcByDistanceRatio(float distanceRatio, out Vector3 tangent, bool useLocal)
        {
            return CalcByDistance(distanceRatio * totalDistance, out tangent, useLocal);
        }

        public Vector3 CalcByDistanceRatio(Field field, float distanceRatio, bool useLocal)
        {
            return CalcByDistance(field, distanceRatio * totalDistance, useLocal);
        }

        public Vector3 CalcByDistance(Field field, float distance, bool useLocal)
        {
            Vector3 tangent;
            Vector3 position = CalcByDistance(distance, out tangent, useLocal);
            return field == Field.Tangent ? tangent : position;
        }

        public Vector3 CalcByDistance(float distance, out Vector3 tangent, bool useLocal)
        {
            tangent = Vector3.zero;
            Vector3 position;
            if (sections.Count == 0)
            {
                position = curve.PointsCount > 0 ? curve[0].PositionWorld : Vector3.zero;
            }
            else
            {
                distance = Mathf.Clamp(distance, 0, totalDistance);
                SectionInfo s = sections[CalcSectionIndexByDistance(distance)];
                float d = distance - s.DistanceFromStartToOrigin;
                int k = Search(s.Distances, d, s.Distances.Count - 1);
                float part = s.Distances[k + 1] - s.Distances[k];
                float r = part > 0 ? Mathf.Clamp01((d - s.Distances[k]) / part) : 0;
                position = Vector3.Lerp(s.Positions[k], s.Positions[k + 1], r);
                if (s.Tangents.Count > 0) tangent = Vector3.Lerp(s.Tangents[k], s.Tangents[k + 1], r).normalized;
                else if (!SuppressWarning) Debug.LogWarning("BGCurveBaseMath: tangents are not calculated (Config.Fields)");
            }
            if (!useLocal) return position;
            tangent = curve.ToLocalDirection(tangent);
            return curve.ToLocal(position);
        }

        public Vector3 CalcPositionAndTangentByDistanceRatio(float distanceRatio, out Vector3 tangent, bool useLocal)
        {
            return CalcByDistance(distanceRatio * totalDistance, out tangent, useLocal);
        }

        public Vector3 CalcPositionAndTangentByDistance(float distance, out Vector3 tangent, bool useLocal)
        {
            return CalcByDistance(distance, out tangent, useLocal);
        }

        public Vector3 CalcPositionByDistanceRatio(float distanceRatio, bool useLocal)
        {
            return CalcByDistance(Field.Position, distanceRatio * totalDistance, useLocal);
        }

        public Vector3 CalcPositionByDistance(float distance, bool useLocal)
        {
            return CalcByDistance(Field.Position, distance, useLocal);
        }

        public Vector3 CalcTangentByDistanceRatio(float distanceRatio, bool useLocal)
        {
            return CalcByDistance(Field.Tangent, distanceRatio * totalDistance, useLocal);
        }

        public Vector3 CalcTangentByDistance(float distance, bool useLocal)
        {
            return CalcByDistance(Field.Tangent, distance, useLocal);
        }

        public int CalcSectionIndexByDistance(float distance)
        {
            if (sections.Count == 0) return -1;
            int lo = 0, hi = sections.Count - 1;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                if (sections[mid].DistanceFromStartToOrigin <= distance) lo = mid;
                else hi = mid - 1;
            }
            return lo;
        }

        public int CalcSectionIndexByDistanceRatio(float distanceRatio)
        {
            return CalcSectionIndexByDistance(distanceRatio * totalDistance);
        }

        public Vector3 CalcPositionByClosestPoint(Vector3 point, bool skipSectionsOptimization, bool skipPointsOptimization)
        {
            float distance;
            Vector3 tangent;
            return CalcPositionByClosestPoint(point, out distance, out tangent, skipSectionsOptimization, skipPointsOptimization);
        }

        public Vector3 CalcPositionByClosestPoint(Vector3 point, out float distance, bool skipSectionsOptimization, bool skipPointsOptimization)
        {
            Vector3 tangent;
            return CalcPositionByClosestPoint(point, out distance, out tangent, skipSectionsOptimization, skipPointsOptimization);
        }

        // The point of the curve nearest to a world point, its distance from the start and the
        // tangent there. Unless skipSectionsOptimization, sections whose bounds lie further away
        // than the best point so far are not searched (the result is the same).
        public Vector3 CalcPositionByClosestPoint(Vector3 point, out float distance, out Vector3 tangent, bool skipSectionsOptimization, bool skipPointsOptimization)
        {
            distance = 0;
            tangent = Vector3.zero;
            if (sections.Count == 0) return curve.PointsCount > 0 ? curve[0].PositionWorld : Vector3.zero;
            float best = float.MaxValue;
            Vector3 result = Vector3.zero;
            foreach (SectionInfo s in sections)
            {
                if (!skipSectionsOptimization && SqrDistanceToBox(point, s.Min, s.Max) > best) continue;
                for (int k = 0; k + 1 < s.Positions.Count; k++)
                {
                    Vector3 a = s.Positions[k], ab = s.Positions[k + 1] - a;
                    float len2 = ab.sqrMagnitude;
                    float r = len2 > 0 ? Mathf.Clamp01(Vector3.Dot(point - a, ab) / len2) : 0;
                    Vector3 c = a + ab * r;
                    float d2 = (point - c).sqrMagnitude;
                    if (d2 < best)
                    {
                        best = d2;
                        result = c;
                        distance = s.DistanceFromStartToOrigin + s.Distances[k] + (s.Distances[k + 1] - s.Distances[k]) * r;
                    }
                }
            }
            CalcByDistance(distance, out tangent, false);
            return result;
        }

        // The distance from the curve's start to the point at pointIndex; -1 gives the total length.
        public float GetDistance(int pointIndex)
        {
            if (pointIndex < 0) return totalDistance;
            if (pointIndex >= curve.PointsCount) throw new ArgumentOutOfRangeException("pointIndex");
            return pointIndex < sections.Count ? sections[pointIndex].DistanceFromStartToOrigin : totalDistance;
        }

        public Vector3 GetPosition(int pointIndex)
        {
            return curve[pointIndex].PositionWorld;
        }

        public Vector3 GetControlFirst(int pointIndex)
        {
            return curve[pointIndex].ControlFirstWorld;
        }

        public Vector3 GetControlSecond(int pointIndex)
        {
            return curve[pointIndex].ControlSecondWorld;
        }

        public bool IsCalculated(Field field)
        {
            return ((int)config.Fields & (int)field) != 0;
        }

        public void Dispose()
        {
            curve.Changed -= CurveChanged;
            sections.Clear();
            totalDistance = 0;
        }

        public Bounds GetBoundingBox(int section, SectionInfo sectionInfo)
        {
            SectionInfo s = sectionInfo ?? sections[section];
            return new Bounds((s.Min + s.Max) * 0.5f, s.Max - s.Min);
        }

        // Rebuilds the sections; unless forced, only when the curve changed since the last build.
        public void Recalculate(bool force)
        {
            if (!force && version == curve.Version) return;
            version = curve.Version;
            sections.Clear();
            totalDistance = 0;
            int n = curve.PointsCount;
            int count = n < 2 ? 0 : curve.Closed ? n : n - 1;
            for (int i = 0; i < count; i++)
            {
                SectionInfo s = MakeSection(curve[i], curve[(i + 1) % n]);
                s.DistanceFromStartToOrigin = totalDistance;
                Sample(s);
                totalDistance += s.Distance;
                sections.Add(s);
            }
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public override string ToString()
        {
            return "BGCurveBaseMath [sections=" + sections.Count + ", distance=" + totalDistance + "]";
        }

        void CurveChanged(object sender, BGCurveChangedArgs e)
        {
            if (ChangeRequested != null) ChangeRequested(this, EventArgs.Empty);
            if (AutoRecalculate) Recalculate(true);
        }

        static SectionInfo MakeSection(BGCurvePointI from, BGCurvePointI to)
        {
            Vector3 a = from.PositionWorld, b = to.PositionWorld;
            return new SectionInfo
            {
                OriginalFrom = a,
                OriginalFromControl = from.ControlType == BGCurvePoint.ControlTypeEnum.Absent ? a : from.ControlSecondWorld,
                OriginalToControl = to.ControlType == BGCurvePoint.ControlTypeEnum.Absent ? b : to.ControlFirstWorld,
                OriginalTo = b
            };
        }

        void Sample(SectionInfo s)
        {
            List<float> ts = new List<float> { 0 };
            bool straight = s.OriginalFromControl == s.OriginalFrom && s.OriginalToControl == s.OriginalTo;
            if (config.OptimizeStraightLines && straight) ts.Add(1);
            else if (config.Tolerance > 0) Split(s, 0, 1, ts, 0);
            else
            {
                int parts = Mathf.Max(1, config.Parts);
                for (int k = 1; k <= parts; k++) ts.Add(k / (float)parts);
            }
            float distance = 0;
            foreach (float t in ts)
            {
                Vector3 p = s.Eval(t);
                if (curve.SnapType == BGCurve.SnapTypeEnum.Curve) curve.ApplySnapping(ref p);
                if (s.Positions.Count > 0) distance += Vector3.Distance(s.Positions[s.Positions.Count - 1], p);
                s.Positions.Add(p);
                s.Distances.Add(distance);
                s.Min = s.Positions.Count == 1 ? p : Vector3.Min(s.Min, p);
                s.Max = s.Positions.Count == 1 ? p : Vector3.Max(s.Max, p);
            }
            s.Distance = distance;
            if (!IsCalculated(Field.Tangent)) return;
            for (int k = 0; k < ts.Count; k++)
            {
                Vector3 chord = s.Positions[Mathf.Min(k + 1, ts.Count - 1)] - s.Positions[Mathf.Max(k - 1, 0)];
                s.Tangents.Add(config.UsePointPositionsToCalcTangents && chord.sqrMagnitude > 0 ? chord.normalized : s.Tangent(ts[k]));
            }
        }

        void Split(SectionInfo s, float t0, float t1, List<float> ts, int depth)
        {
            float tm = (t0 + t1) / 2;
            if (depth < 2 || depth < 12 && (s.Eval(tm) - (s.Eval(t0) + s.Eval(t1)) * 0.5f).magnitude > config.Tolerance)
            {
                Split(s, t0, tm, ts, depth + 1);
                Split(s, tm, t1, ts, depth + 1);
            }
            else
            {
                ts.Add(t1);
            }
        }

        // The last index k < limit with list[k] <= value (0 when none).
        static int Search(List<float> list, float value, int limit)
        {
            int lo = 0, hi = limit - 1;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                if (list[mid] <= value) lo = mid;
                else hi = mid - 1;
            }
            return Mathf.Max(lo, 0);
        }

        static float SqrDistanceToBox(Vector3 p, Vector3 min, Vector3 max)
        {
            Vector3 c = Vector3.Max(min, Vector3.Min(max, p));
            return (p - c).sqrMagnitude;
        }
    }
}
