// Stand-in for the BGCurve spline library: the curve component holding points, custom fields, 2D mode, snapping and change events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BansheeGz.BGSpline.Curve
{
    public class BGCurve : MonoBehaviour
    {
        public enum Mode2DEnum { Off, XY, XZ, YZ }
        public enum PointsModeEnum { Inlined, Components, GameObjectsNoTransform, GameObjectsTransform }
        public enum SnapTypeEnum { Off, Points, Curve }
        public enum SnapAxisEnum { X, Y, Z }
        public enum ForceChangedEventModeEnum { Off, EditorAndRuntime, Runtime }
        public enum EventModeEnum { Update, LateUpdate, NoEvents }

        // Return true to stop the iteration.
        public delegate bool IterationCallback(BGCurvePointI point, int index, int count);

        [SerializeField] List<BGCurvePoint> points = new List<BGCurvePoint>();
        [SerializeField] List<BGCurvePointField> fields = new List<BGCurvePointField>();
        [SerializeField] bool closed;
        [SerializeField] PointsModeEnum pointsMode;
        [SerializeField] Mode2DEnum mode2D;
        [SerializeField] SnapTypeEnum snapType;
        [SerializeField] SnapAxisEnum snapAxis = SnapAxisEnum.Y;
        [SerializeField] float snapDistance = 10;
        [SerializeField] QueryTriggerInteraction snapTriggerInteraction = QueryTriggerInteraction.UseGlobal;
        [SerializeField] bool snapToBackFaces;
        [SerializeField] LayerMask snapLayerMask = -1;
        [NonSerialized] Dictionary<string, int> fieldIndexes = new Dictionary<string, int>();
        [NonSerialized] Dictionary<BGCurvePoint, Vector3> pointTransforms = new Dictionary<BGCurvePoint, Vector3>();
        [NonSerialized] bool changePending, transactionChanged, transformKnown;
        [NonSerialized] BGCurveChangedArgs pendingArgs;
        [NonSerialized] object pendingSender;
        [NonSerialized] Vector3 lastPosition, lastScale;
        [NonSerialized] Quaternion lastRotation;
        // Bumped on every change, so a math can tell whether it is stale.
        [NonSerialized] internal int Version;

        public event EventHandler<BGCurveChangedArgs> Changed;
        public event EventHandler<BGCurveChangedArgs.BeforeChange> BeforeChange;

        [field: SerializeField] public ForceChangedEventModeEnum ForceChangedEventMode { get; set; }
        [field: SerializeField] public bool SupressEvents { get; set; }
        [field: SerializeField] public bool UseEventsArgs { get; set; }
        [field: SerializeField] public EventModeEnum EventMode { get; set; }
        [field: SerializeField] public bool ImmediateChangeEvents { get; set; }
        public int TransactionLevel { get; private set; }

        public BGCurvePointI this[int index]
        {
            get { return points[index]; }
            set { Change("add a point", () => { Untrack(points[index]); points[index] = Adopt((BGCurvePoint)value); Track(points[index]); }); }
        }

        public BGCurvePointI[] Points { get { return new List<BGCurvePointI>(points).ToArray(); } }
        public int PointsCount { get { return points.Count; } }
        public BGCurvePointField[] Fields { get { return fields.ToArray(); } }
        public int FieldsCount { get { return fields.Count; } }

        public bool Closed
        {
            get { return closed; }
            set { if (closed != value) Change("closed is changed", () => closed = value); }
        }

        // Points stay plain objects in every mode; the mode is kept for the callers that read it.
        public PointsModeEnum PointsMode
        {
            get { return pointsMode; }
            set { if (pointsMode != value) Change("points mode is changed", () => pointsMode = value); }
        }

        public Mode2DEnum Mode2D
        {
            get { return mode2D; }
            set { if (mode2D != value) Change("2d mode is changed", () => { mode2D = value; Flatten(value); }); }
        }

        public bool Mode2DOn { get { return mode2D != Mode2DEnum.Off; } }

        public SnapTypeEnum SnapType
        {
            get { return snapType; }
            set { if (snapType != value) SnapChange("snapType is changed", () => snapType = value); }
        }

        public SnapAxisEnum SnapAxis
        {
            get { return snapAxis; }
            set { if (snapAxis != value) SnapChange("snapAxis is changed", () => snapAxis = value); }
        }

        public float SnapDistance
        {
            get { return snapDistance; }
            set { SnapChange("snapDistance is changed", () => snapDistance = Mathf.Clamp(value, 0.1f, 100f)); }
        }

        public QueryTriggerInteraction SnapTriggerInteraction
        {
            get { return snapTriggerInteraction; }
            set { SnapChange("snapTriggerInteraction is changed", () => snapTriggerInteraction = value); }
        }

        // Kept for the callers; the stand-in's raycasts have no back faces to tell apart.
        public bool SnapToBackFaces
        {
            get { return snapToBackFaces; }
            set { SnapChange("snapToBackFaces is changed", () => snapToBackFaces = value); }
        }

        public LayerMask SnapLayerMask
        {
            get { return snapLayerMask; }
            set { SnapChange("snapLayerMask is changed", () => snapLayerMask = value); }
        }

        Transform Tr { get { return gameObject != null ? transform : null; } }

        public BGCurvePoint CreatePointFromWorldPosition(Vector3 position, BGCurvePoint.ControlTypeEnum controlType)
        {
            return new BGCurvePoint(this, position, controlType, true);
        }

        public BGCurvePoint CreatePointFromWorldPosition(Vector3 position, BGCurvePoint.ControlTypeEnum controlType, Vector3 control1, Vector3 control2)
        {
            return new BGCurvePoint(this, position, controlType, control1, control2, true);
        }

        public BGCurvePoint CreatePointFromLocalPosition(Vector3 position, BGCurvePoint.ControlTypeEnum controlType)
        {
            return new BGCurvePoint(this, position, controlType);
        }

        public BGCurvePoint CreatePointFromLocalPosition(Vector3 position, BGCurvePoint.ControlTypeEnum controlType, Vector3 control1, Vector3 control2)
        {
            return new BGCurvePoint(this, position, controlType, control1, control2);
        }

        public void Clear()
        {
            Change("clear all points", () => { points.Clear(); pointTransforms.Clear(); });
        }

        public int IndexOf(BGCurvePointI p)
        {
            return points.IndexOf(p as BGCurvePoint);
        }

        public int IndexOf(BGCurvePointField field)
        {
            return fields.IndexOf(field);
        }

        public BGCurvePointI AddPoint(BGCurvePoint p)
        {
            return AddPoint(p, points.Count);
        }

        public BGCurvePointI AddPoint(BGCurvePoint p, int index)
        {
            if (p == null) throw new ArgumentNullException("p");
            if (index < 0 || index > points.Count) throw new ArgumentOutOfRangeException("index");
            Change("add a point", () => { points.Insert(index, Adopt(p)); Track(p); });
            return p;
        }

        public void AddPoints(BGCurvePoint[] points)
        {
            AddPoints(points, this.points.Count);
        }

        public void AddPoints(BGCurvePoint[] points, int index)
        {
            if (points == null || points.Length == 0) return;
            if (index < 0 || index > this.points.Count) throw new ArgumentOutOfRangeException("index");
            Change("add points", () =>
            {
                for (int i = 0; i < points.Length; i++)
                {
                    this.points.Insert(index + i, Adopt(points[i]));
                    Track(points[i]);
                }
            });
        }

        public void Delete(int index)
        {
            if (index < 0 || index >= points.Count) throw new ArgumentOutOfRangeException("index");
            Delete(new BGCurvePointI[] { points[index] });
        }

        public void Delete(BGCurvePointI point)
        {
            Delete(new[] { point });
        }

        public void Delete(BGCurvePointI[] points)
        {
            foreach (BGCurvePointI p in points)
            {
                if (IndexOf(p) < 0) throw new ArgumentException("The point does not belong to this curve");
            }
            Change("delete points", () =>
            {
                foreach (BGCurvePointI p in points)
                {
                    Untrack(p);
                    this.points.Remove((BGCurvePoint)p);
                }
            });
        }

        public void Swap(int index1, int index2)
        {
            if (index1 < 0 || index1 >= points.Count || index2 < 0 || index2 >= points.Count) throw new ArgumentOutOfRangeException();
            Change("swap points", () =>
            {
                BGCurvePoint p = points[index1];
                points[index1] = points[index2];
                points[index2] = p;
            });
        }

        // Walks the same spline backwards: the order flips and every point's handles trade places.
        public void Reverse()
        {
            Change("reverse points", () =>
            {
                points.Reverse();
                foreach (BGCurvePoint p in points) p.SwapControls();
            });
        }

        public BGCurvePointField AddField(string name, BGCurvePointField.TypeEnum type)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("A field needs a name");
            if (HasField(name)) throw new ArgumentException("The curve already has a field named " + name);
            BGCurvePointField field = new BGCurvePointField(this, name, type);
            Change("add a field", () =>
            {
                fields.Add(field);
                PrivateUpdateFieldsValuesIndexes();
                foreach (BGCurvePoint p in points) BGCurvePoint.PrivateFieldAdded(field, p.PrivateValuesForFields);
            });
            return field;
        }

        public void DeleteField(BGCurvePointField field)
        {
            if (IndexOf(field) < 0) throw new ArgumentException("The field does not belong to this curve");
            int position = IndexOfFieldValue(field.FieldName);
            Change("delete a field", () =>
            {
                foreach (BGCurvePoint p in points) BGCurvePoint.PrivateFieldDeleted(field, position, p.PrivateValuesForFields);
                fields.Remove(field);
                PrivateUpdateFieldsValuesIndexes();
            });
        }

        public bool HasField(string name)
        {
            return name != null && fieldIndexes.ContainsKey(name);
        }

        // Where the field's value sits among the values of the fields of the same kind.
        public int IndexOfFieldValue(string name)
        {
            if (fieldIndexes.Count != fields.Count) PrivateUpdateFieldsValuesIndexes();
            int index;
            return name != null && fieldIndexes.TryGetValue(name, out index) ? index : -1;
        }

        public void PrivateUpdateFieldsValuesIndexes()
        {
            fieldIndexes.Clear();
            Dictionary<int, int> counts = new Dictionary<int, int>();
            foreach (BGCurvePointField f in fields)
            {
                int kind = BGCurvePoint.FieldsValues.Kind(f.Type), count;
                counts.TryGetValue(kind, out count);
                fieldIndexes[f.FieldName] = count;
                counts[kind] = count + 1;
            }
        }

        internal BGCurvePointField FieldByName(string name)
        {
            return name == null ? null : fields.Find(f => f.FieldName == name);
        }

        public void Apply2D(Mode2DEnum mode2D)
        {
            Change("2d mode is changed", () => Flatten(mode2D));
        }

        public void Apply2D(BGCurvePointI p)
        {
            Change("point position is changed", () => ((BGCurvePoint)p).Flatten(mode2D));
        }

        // The point in the curve's local space, with the axis the 2D mode drops set to 0.
        public Vector3 Apply2D(Vector3 p)
        {
            return Flat(p, mode2D);
        }

        public void ApplySnapping()
        {
            if (snapType == SnapTypeEnum.Off) return;
            Change("point position is changed", () => { foreach (BGCurvePoint p in points) SnapPoint(p); });
        }

        public void ApplySnapping(BGCurvePointI p)
        {
            if (snapType == SnapTypeEnum.Off) return;
            Change("point position is changed", () => SnapPoint(p));
        }

        // Moves a world position to the nearest collider along the snap axis within SnapDistance.
        public bool ApplySnapping(ref Vector3 position)
        {
            if (snapType == SnapTypeEnum.Off) return false;
            Vector3 axis = snapAxis == SnapAxisEnum.X ? Vector3.right : snapAxis == SnapAxisEnum.Y ? Vector3.up : Vector3.forward;
            RaycastHit hit;
            float best = float.MaxValue;
            Vector3 found = position;
            foreach (Vector3 dir in new[] { axis, -axis })
            {
                if (Physics.Raycast(position, dir, out hit, snapDistance, snapLayerMask.value, snapTriggerInteraction) && hit.distance < best)
                {
                    best = hit.distance;
                    found = hit.point;
                }
            }
            if (best == float.MaxValue) return false;
            position = found;
            return true;
        }

        // Runs the changes as one: a single BeforeChange before and a single Changed after.
        public void Transaction(Action action)
        {
            FireBeforeChange("changes in transaction");
            TransactionLevel++;
            try
            {
                if (action != null) action();
            }
            finally
            {
                TransactionLevel--;
            }
            if (TransactionLevel == 0 && transactionChanged)
            {
                transactionChanged = false;
                FireChange(UseEventsArgs ? new BGCurveChangedArgs(this, "changes in transaction") : null);
            }
        }

        public void FireBeforeChange(string changeKind)
        {
            if (SupressEvents || TransactionLevel > 0 || BeforeChange == null) return;
            BeforeChange(this, new BGCurveChangedArgs.BeforeChange(changeKind));
        }

        // Changed goes out at once when ImmediateChangeEvents is set (or grouping is ignored),
        // else once in the next Update/LateUpdate as EventMode says; inside a transaction it waits for its end.
        public void FireChange(BGCurveChangedArgs change, bool ignoreEventsGrouping = false, object sender = null)
        {
            if (SupressEvents) return;
            if (TransactionLevel > 0)
            {
                transactionChanged = true;
                return;
            }
            if (ImmediateChangeEvents || ignoreEventsGrouping)
            {
                if (Changed != null) Changed(sender ?? this, change);
                return;
            }
            if (EventMode == EventModeEnum.NoEvents) return;
            changePending = true;
            pendingArgs = change;
            pendingSender = sender;
        }

        public void Start()
        {
            RememberTransform();
            foreach (BGCurvePoint p in points) Track(p);
        }

        void Update()
        {
            CheckTransforms();
            if (EventMode == EventModeEnum.Update) FirePending();
        }

        void LateUpdate()
        {
            if (EventMode == EventModeEnum.LateUpdate) FirePending();
        }

        public Vector3 ToLocal(Vector3 worldPosition)
        {
            Transform t = Tr;
            return t == null ? worldPosition : t.InverseTransformPoint(worldPosition);
        }

        public Vector3 ToWorld(Vector3 localPosition)
        {
            Transform t = Tr;
            return t == null ? localPosition : t.TransformPoint(localPosition);
        }

        public Vector3 ToLocalDirection(Vector3 worldDirection)
        {
            Transform t = Tr;
            return t == null ? worldDirection : t.InverseTransformDirection(worldDirection);
        }

        public Vector3 ToWorldDirection(Vector3 localDirection)
        {
            Transform t = Tr;
            return t == null ? localDirection : t.TransformDirection(localDirection);
        }

        // Offsets (handles) go through rotation and scale but not translation.
        internal Vector3 ToWorldVector(Vector3 local)
        {
            return ToWorld(local) - ToWorld(Vector3.zero);
        }

        internal Vector3 ToLocalVector(Vector3 world)
        {
            return ToLocal(world + ToWorld(Vector3.zero));
        }

        public void ForEach(IterationCallback iterationCallback)
        {
            for (int i = 0; i < points.Count; i++)
            {
                if (iterationCallback(points[i], i, points.Count)) break;
            }
        }

        public override string ToString()
        {
            return "BGCurve [points=" + points.Count + ", closed=" + closed + "]";
        }

        public static bool IsGoMode(PointsModeEnum mode)
        {
            return mode == PointsModeEnum.GameObjectsNoTransform || mode == PointsModeEnum.GameObjectsTransform;
        }

        // Starts/stops watching the transform of the point at pIndex, so moving it changes the curve.
        public void PrivateTransformForPointAdded(int pIndex)
        {
            Track(points[pIndex]);
        }

        public void PrivateTransformForPointRemoved(int pIndex)
        {
            Untrack(points[pIndex]);
        }

        public static void DestroyIt(UnityEngine.Object o)
        {
            // Always calls Destroy, which Unity defers to the end of the current frame, so the
            // object still exists right after this returns; the library's DestroyIt uses
            // DestroyImmediate when running in the editor and Destroy otherwise.
            Destroy(o);
        }

        internal bool Contains(BGCurvePointI p)
        {
            return IndexOf(p) >= 0;
        }

        internal void Change(string kind, Action action)
        {
            FireBeforeChange(kind);
            action();
            Version++;
            FireChange(UseEventsArgs ? new BGCurveChangedArgs(this, kind) : null);
        }

        internal static Vector3 Flat(Vector3 v, Mode2DEnum mode)
        {
            switch (mode)
            {
                case Mode2DEnum.XY: v.z = 0; break;
                case Mode2DEnum.XZ: v.y = 0; break;
                case Mode2DEnum.YZ: v.x = 0; break;
            }
            return v;
        }

        void Flatten(Mode2DEnum mode)
        {
            foreach (BGCurvePoint p in points) p.Flatten(mode);
        }

        void SnapChange(string kind, Action action)
        {
            Change(kind, () => { action(); foreach (BGCurvePoint p in points) SnapPoint(p); });
        }

        void SnapPoint(BGCurvePointI p)
        {
            Vector3 world = p.PositionWorld;
            if (ApplySnapping(ref world)) ((BGCurvePoint)p).SetPositionRaw(ToLocal(world));
        }

        BGCurvePoint Adopt(BGCurvePoint p)
        {
            p.Attach(this);
            return p;
        }

        void Track(BGCurvePoint p)
        {
            if (p.PointTransform != null) pointTransforms[p] = p.PointTransform.position;
        }

        void Untrack(BGCurvePointI p)
        {
            pointTransforms.Remove((BGCurvePoint)p);
        }

        void RememberTransform()
        {
            Transform t = Tr;
            if (t == null) return;
            lastPosition = t.position;
            lastRotation = t.rotation;
            lastScale = t.lossyScale;
            transformKnown = true;
        }

        void CheckTransforms()
        {
            Transform t = Tr;
            if (t != null && transformKnown && (t.position != lastPosition || t.rotation != lastRotation || t.lossyScale != lastScale))
            {
                Change("transform is changed", RememberTransform);
            }
            else if (!transformKnown)
            {
                RememberTransform();
            }
            foreach (BGCurvePoint p in new List<BGCurvePoint>(pointTransforms.Keys))
            {
                if (p.PointTransform != null && p.PointTransform.position != pointTransforms[p])
                {
                    Change("point transform is changed", () => Track(p));
                }
            }
            if (ForceChangedEventMode != ForceChangedEventModeEnum.Off) Change("forced update", () => { });
        }

        void FirePending()
        {
            if (!changePending) return;
            changePending = false;
            if (Changed != null) Changed(pendingSender ?? this, pendingArgs);
        }
    }
}
