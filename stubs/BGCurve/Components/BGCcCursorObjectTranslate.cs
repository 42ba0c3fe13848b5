// Stand-in for the BGCurve spline library: moves an object to the cursor's place on the curve every frame.
using UnityEngine;

namespace BansheeGz.BGSpline.Components
{
    public class BGCcCursorObjectTranslate : BGCcWithCursorObject
    {
        void Update()
        {
            Transform target = ObjectToManipulate;
            if (target == null || Curve.PointsCount == 0) return;
            target.position = Cursor.CalculatePosition();
        }
    }
}
