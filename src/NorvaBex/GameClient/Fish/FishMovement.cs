using UnityEngine;
using BansheeGz.BGSpline.Curve;
using BansheeGz.BGSpline.Components;

namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// Carries its fish along curve, from the first point to the last. The cursor, its linear
    /// mover and the rotation live on the curve's GameObject (one path object per fish). A new
    /// curve, or a respawn, starts the fish over from the first point.
    /// </summary>
    public class FishMovement : MonoBehaviour
    {
        // The share of the speed a summoned fish keeps while it grows in.
        const float SummonSpeedScale = 0.1f;

        public BGCurve curve;
        public BGCcCursorObjectRotate rotate;
        [HideInInspector]
        public bool isMoveEnd;
        [SerializeField]
        float speed = 1;

        float prefabSpeed;
        bool slow;
        BGCurve following;
        BGCcCursorChangeLinear linear;

        public bool isFromLeft
        {
            get { return curve != null && curve.PointsCount > 0 && curve[0].PositionWorld.x < 0; }
        }

        // SetSpeed() stops the fish.
        public void SetSpeed(float speed = 0)
        {
            this.speed = speed;
        }

        public void SetSpeed(bool slow)
        {
            this.slow = slow;
        }

        void Awake()
        {
            prefabSpeed = speed;
        }

        void Update()
        {
            if (curve != following)
            {
                Follow();
            }
            if (linear != null)
            {
                linear.Speed = slow ? speed * SummonSpeedScale : speed;
            }
        }

        void LateUpdate()
        {
            if (linear == null)
            {
                return;
            }
            transform.position = linear.Cursor.CalculatePosition();
            isMoveEnd = linear.Cursor.Distance >= linear.Cursor.Math.GetDistance();
        }

        // A despawned fish lets go of its path and forgets the speed its last life set.
        void OnDisable()
        {
            Release();
            following = null;
            isMoveEnd = false;
            speed = prefabSpeed;
            slow = false;
        }

        void Release()
        {
            if (rotate != null && rotate.ObjectToManipulate == transform)
            {
                rotate.ObjectToManipulate = null;
            }
        }

        void Follow()
        {
            Release();
            following = curve;
            linear = null;
            isMoveEnd = false;
            if (curve == null)
            {
                return;
            }
            // The mover is added before the rotation, so the rotation sees this frame's cursor.
            linear = Need<BGCcCursorChangeLinear>();
            rotate = Need<BGCcCursorObjectRotate>();
            linear.Cursor.Math.Recalculate();
            linear.OverflowControl = BGCcCursorChangeLinear.OverflowControlEnum.Stop;
            linear.Stopped = false;
            linear.Cursor.Distance = 0;
            // The fish lies in the XY plane and its x axis points along the path, as OnSummon turns it.
            rotate.UpMode = BGCcCursorObjectRotate.RotationUpEnum.WorldCustom;
            rotate.UpCustom = Vector3.forward;
            rotate.OffsetAngle = new Vector3(-90, 0, -90);
            rotate.ObjectToManipulate = transform;
            transform.position = linear.Cursor.CalculatePosition();
        }

        T Need<T>() where T : Component
        {
            T c = curve.GetComponent<T>();
            return c != null ? c : curve.gameObject.AddComponent<T>();
        }
    }
}
