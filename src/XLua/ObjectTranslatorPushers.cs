/*
 * Each method only forwards val to translator.Push, or to translator.Update along with the Lua
 * stack index. Each is named after the value's full type name with the dots removed.
 */
using System;
using UnityEngine;

namespace XLua
{
    // 生成的值类型/枚举的压栈与回写, wrap中以translator.PushXxx/UpdateXxx调用
    public static class ObjectTranslatorPushers
    {
        public static void PushUnityEngineVector3(this ObjectTranslator translator, IntPtr L, Vector3 val)
        {
            translator.Push(L, val);
        }

        /// <summary>
        /// Only Vector3 and Quaternion have an Update here; Color, Bounds and TypeEnum can be
        /// pushed but not written back.
        /// </summary>
        public static void UpdateUnityEngineVector3(this ObjectTranslator translator, IntPtr L, int index, Vector3 val)
        {
            translator.Update(L, index, val);
        }

        public static void PushUnityEngineQuaternion(this ObjectTranslator translator, IntPtr L, Quaternion val)
        {
            translator.Push(L, val);
        }

        public static void UpdateUnityEngineQuaternion(this ObjectTranslator translator, IntPtr L, int index, Quaternion val)
        {
            translator.Update(L, index, val);
        }

        public static void PushUnityEngineColor(this ObjectTranslator translator, IntPtr L, Color val)
        {
            translator.Push(L, val);
        }

        public static void PushUnityEngineBounds(this ObjectTranslator translator, IntPtr L, Bounds val)
        {
            translator.Push(L, val);
        }

        public static void PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(this ObjectTranslator translator, IntPtr L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum val)
        {
            translator.Push(L, val);
        }
    }
}
