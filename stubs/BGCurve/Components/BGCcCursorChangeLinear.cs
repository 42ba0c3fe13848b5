// Stand-in for the BGCurve spline library: moves the cursor along the curve at a speed every frame and reports the points it reaches.
using System;
using System.Collections.Generic;
using BansheeGz.BGSpline.Curve;
using UnityEngine;

namespace BansheeGz.BGSpline.Components
{
    public class BGCcCursorChangeLinear : BGCcWithCursor
    {
        // At the end of an open curve (either end when moving back): start over, turn back, or stop.
        public enum OverflowControlEnum { Cycle, PingPong, Stop }

        public class PointReachedArgs : EventArgs
        {
            public PointReachedArgs(int pointIndex)
            {
                PointIndex = pointIndex;
            }

            public int PointIndex { get; private set; }
        }

        [NonSerialized] List<Action<int>> pointReachedActions = new List<Action<int>>();
        [NonSerialized] float delayLeft, startLength;
        [NonSerialized] int lastPoint = -1;

        public event EventHandler<PointReachedArgs> PointReached;

        [field: SerializeField] public OverflowControlEnum OverflowControl { get; set; }
        [field: SerializeField] public float Speed { get; set; } = 5;
        // The speed grows and shrinks with the curve's length from the time of Start.
        [field: SerializeField] public bool AdjustByTotalLength { get; set; }
        // Float fields of the points giving the speed after a point and the wait at it, in place of Speed and Delay.
        [field: SerializeField] public BGCurvePointField SpeedField { get; set; }
        [field: SerializeField] public float Delay { get; set; }
        [field: SerializeField] public BGCurvePointField DelayField { get; set; }
        [field: SerializeField] public bool Stopped { get; set; }
        public bool SpeedReversed { get; private set; }

        // Points are only looked at when someone listens or the speed or wait depends on them.
        public bool NeedFiringEvents
        {
            get { return PointReached != null || pointReachedActions.Count > 0 || Delay > 0 || DelayField != null || SpeedField != null; }
        }

        // The signed distance per second the cursor moves by now.
        public float CurrentSpeed
        {
            get
            {
                float speed = SpeedField != null && lastPoint >= 0 ? GetSpeedAtPoint(lastPoint) : Speed;
                if (AdjustByTotalLength && startLength > 0) speed *= Cursor.Math.GetDistance() / startLength;
                return SpeedReversed ? -speed : speed;
            }
        }

        public void AddPointReached(Action<int> action)
        {
            if (action != null) pointReachedActions.Add(action);
        }

        public void Start()
        {
            startLength = Cursor.Math.GetDistance();
        }

        public float GetDelayAtPoint(int point)
        {
            return DelayField == null ? Delay : ((BGCurvePoint)Curve[point]).GetFloat(DelayField.FieldName);
        }

        public float GetSpeedAtPoint(int point)
        {
            return SpeedField == null ? Speed : ((BGCurvePoint)Curve[point]).GetFloat(SpeedField.FieldName);
        }

        void Update()
        {
            if (Stopped) return;
            BGCcCursor cursor = Cursor;
            float total = cursor.Math.GetDistance();
            if (total <= 0) return;
            float time = Time.deltaTime;
            if (delayLeft > 0)
            {
                delayLeft -= time;
                if (delayLeft > 0) return;
                time = -delayLeft;
                delayLeft = 0;
            }
            bool points = NeedFiringEvents;
            for (int guard = 0; time > 0 && guard < 1000; guard++)
            {
                float speed = CurrentSpeed;
                if (speed == 0) return;
                int dir = speed > 0 ? 1 : -1;
                float d = cursor.Distance;
                if (dir > 0 ? d >= total : d <= 0)
                {
                    if (!Overflow(cursor, dir, total)) return;
                    continue;
                }
                int index = -1;
                float target = dir > 0 ? total : 0;
                if (points) target = NextPoint(cursor.Math, d, dir, total, out index);
                float gap = Mathf.Abs(target - d);
                float step = Mathf.Abs(speed) * time;
                if (step < gap)
                {
                    cursor.Distance = d + dir * step;
                    return;
                }
                time -= gap / Mathf.Abs(speed);
                cursor.Distance = target;
                if (index < 0) continue;
                Reached(index);
                float delay = GetDelayAtPoint(index);
                if (delay <= 0) continue;
                if (delay > time)
                {
                    delayLeft = delay - time;
                    return;
                }
                time -= delay;
            }
        }

        // The next point ahead (the start point again at the end of a closed curve).
        float NextPoint(BGCcMath math, float d, int dir, float total, out int index)
        {
            int n = Curve.PointsCount;
            if (dir > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    float pd = math.GetDistance(i);
                    if (pd > d)
                    {
                        index = i;
                        return pd;
                    }
                }
                index = Curve.Closed ? 0 : n - 1;
                return total;
            }
            for (int i = n - 1; i >= 0; i--)
            {
                float pd = math.GetDistance(i);
                if (pd < d)
                {
                    index = i;
                    return pd;
                }
            }
            index = 0;
            return 0;
        }

        bool Overflow(BGCcCursor cursor, int dir, float total)
        {
            switch (OverflowControl)
            {
                case OverflowControlEnum.Cycle:
                    cursor.Distance = dir > 0 ? 0 : total;
                    return true;
                case OverflowControlEnum.PingPong:
                    SpeedReversed = !SpeedReversed;
                    return true;
                default:
                    Stopped = true;
                    return false;
            }
        }

        void Reached(int index)
        {
            lastPoint = index;
            if (PointReached != null) PointReached(this, new PointReachedArgs(index));
            foreach (Action<int> action in pointReachedActions.ToArray()) action(index);
        }
    }
}
