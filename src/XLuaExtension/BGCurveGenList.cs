/*
 * Registers BGSpline types for xLua code generation so Lua scripts can reach curves, their points
 * and fields, and the curve math helpers. It also covers the cursor components that move,
 * translate and rotate objects along a curve.
 */
using System;
using System.Collections.Generic;
using XLua;
namespace XLuaExtension
{

    public static class BGCurveGenList
    {

        [XLua.LuaCallCSharp(GenFlag.No)]
        public static List<Type> LuaCallCSharp = new List<Type>()
        {
            
typeof(BansheeGz.BGSpline.Curve.BGCurve),
	typeof(BansheeGz.BGSpline.Curve.BGCurvePoint),
	typeof(BansheeGz.BGSpline.Curve.BGCurveBaseMath),
	typeof(BansheeGz.BGSpline.Curve.BGCurvePointField),
	typeof(BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum),
	typeof(BansheeGz.BGSpline.Components.BGCcMath),
	typeof(BansheeGz.BGSpline.Components.BGCcCursor),
	typeof(BansheeGz.BGSpline.Components.BGCcWithCursor),
	typeof(BansheeGz.BGSpline.Components.BGCcCursorChangeLinear),
	typeof(BansheeGz.BGSpline.Components.BGCcCursorObjectTranslate),
	typeof(BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)
        };
    }
}
