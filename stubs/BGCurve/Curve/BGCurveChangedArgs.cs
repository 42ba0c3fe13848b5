// Stand-in for the BGCurve spline library: what a curve's Changed and BeforeChange events tell.
using System;

namespace BansheeGz.BGSpline.Curve
{
    public class BGCurveChangedArgs : EventArgs
    {
        public class BeforeChange : EventArgs
        {
            public BeforeChange(string operation)
            {
                Operation = operation;
            }

            public string Operation { get; private set; }
        }

        public BGCurveChangedArgs(BGCurve curve, string message)
        {
            Curve = curve;
            Message = message;
        }

        public BGCurve Curve { get; private set; }
        public string Message { get; private set; }
    }
}
