// Stand-in for the BGCurve spline library: a custom field every point of a curve carries a value for.
using System;
using UnityEngine;

namespace BansheeGz.BGSpline.Curve
{
    [Serializable]
    public class BGCurvePointField
    {
        public enum TypeEnum
        {
            Bool, Int, Float, String, Vector3, Bounds, Color, Quaternion, AnimationCurve,
            GameObject, Component, BGCurve, BGCurvePointComponent, BGCurvePointGO
        }

        [SerializeField] BGCurve curve;
        [SerializeField] string fieldName;
        [SerializeField] TypeEnum type;

        public BGCurvePointField(BGCurve curve, string fieldName, TypeEnum type)
        {
            this.curve = curve;
            this.fieldName = fieldName;
            this.type = type;
        }

        public string FieldName { get { return fieldName; } }
        public TypeEnum Type { get { return type; } }

        // The C# type a value of the field has (point components and point objects are held as
        // Component and GameObject).
        internal static System.Type SystemType(TypeEnum type)
        {
            switch (type)
            {
                case TypeEnum.Bool: return typeof(bool);
                case TypeEnum.Int: return typeof(int);
                case TypeEnum.Float: return typeof(float);
                case TypeEnum.String: return typeof(string);
                case TypeEnum.Vector3: return typeof(Vector3);
                case TypeEnum.Bounds: return typeof(Bounds);
                case TypeEnum.Color: return typeof(Color);
                case TypeEnum.Quaternion: return typeof(Quaternion);
                case TypeEnum.AnimationCurve: return typeof(AnimationCurve);
                case TypeEnum.GameObject:
                case TypeEnum.BGCurvePointGO: return typeof(GameObject);
                case TypeEnum.BGCurve: return typeof(BGCurve);
                default: return typeof(Component);
            }
        }

        internal static object DefaultValue(TypeEnum type)
        {
            if (type == TypeEnum.Quaternion) return Quaternion.identity;
            System.Type t = SystemType(type);
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }
    }
}
