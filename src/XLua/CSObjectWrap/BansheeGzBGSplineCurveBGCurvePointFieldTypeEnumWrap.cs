/*
 * Exposes the BGCurvePointField.TypeEnum enumeration to Lua through xLua. __Register runs against
 * a Lua state and looks up that state's ObjectTranslator. It gives the type an empty instance side
 * and fills its class table with one entry per enum member, plus a __CastFrom function. __CastFrom
 * turns a Lua number or member name into a pushed enum value and raises a Lua error for anything
 * else. Both methods find the same translator in ObjectTranslatorPool by the state pointer, so
 * that state must already have one.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;using System;using System.Collections.Generic;
using UnityEngine;
namespace XLua.CSObjectWrap
{
    public class BansheeGzBGSplineCurveBGCurvePointFieldTypeEnumWrap
    {
		/// <summary>
		/// Each Begin call is closed by its matching End call before the next pair starts, with the
		/// object side done first and the class side second.
		/// </summary>
		public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum);
			// All four counts are zero and EndObjectRegister gets only null callbacks, so enum
			// values carry no methods, getters or setters of their own on the Lua side.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            // The 15 equals the fourteen member names registered below plus __CastFrom. A new enum
            // member needs a RegisterObject line here, a string branch in __CastFrom and a
            // matching change to this count.
            Utils.BeginClassRegister(type, L, null, 15, 0, 0);
			// Each member is stored in the class table under its C# name as a pushed enum value,
			// so Lua code can read it as a field of the type.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Bool", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Bool);
            
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Int", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Int);
            
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Float", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Float);
            
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "String", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.String);
            
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Vector3", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Vector3);
            
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Bounds", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Bounds);
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Color", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Color);
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Quaternion", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Quaternion);
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AnimationCurve", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.AnimationCurve);
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GameObject", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.GameObject);
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Component", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Component);
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BGCurve", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.BGCurve);
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BGCurvePointComponent", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.BGCurvePointComponent);
            
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BGCurvePointGO", BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.BGCurvePointGO);
            
			// Put in the same class table as the members, so Lua reaches it as a field of the type
			// alongside them.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			// Closes the class registration opened by BeginClassRegister above; nothing is added
			// to the class table after this call.
			Utils.EndClassRegister(type, L, translator);
        }

        
		/// <summary>
		/// The attribute marks the method as a native callback, which ahead-of-time compiled builds
		/// need in order to hand it to the Lua runtime.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    // Only stack index 1 is inspected, and its Lua type alone decides which branch runs;
		    // any further arguments are ignored.
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            
            
                
                if (lua_type == LuaTypes.LUA_TNUMBER) {
                    // The C# cast accepts any integer, so a number outside the declared members is
                    // pushed as that raw value rather than rejected; for example, 100 becomes
                    // (TypeEnum)100.
                    translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, (BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum)LuaAPI.xlua_tointeger(L, 1));
                    return 1;
                } else if (lua_type == LuaTypes.LUA_TSTRING) {
                    // The string is compared with the same fourteen names registered above, one
                    // after another, and the first match pushes that member and returns one
                    // result.
                    if (LuaAPI.xlua_is_eq_str(L, 1, "Bool")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Bool);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "Int")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Int);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "Float")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Float);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "String")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.String);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "Vector3")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Vector3);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "Bounds")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Bounds);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "Color")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Color);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "Quaternion")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Quaternion);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "AnimationCurve")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.AnimationCurve);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "GameObject")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.GameObject);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "Component")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.Component);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "BGCurve")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.BGCurve);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "BGCurvePointComponent")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.BGCurvePointComponent);
                        return 1;
                    } else if (LuaAPI.xlua_is_eq_str(L, 1, "BGCurvePointGO")) {
                        translator.PushBansheeGzBGSplineCurveBGCurvePointFieldTypeEnum(L, BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum.BGCurvePointGO);
                        return 1;
                    }
                    
                    // Reached when the string matches none of the names, for example "Vector2".
                    return LuaAPI.luaL_error(L, "invalid string for BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum!");
                
                }

			    // Reached for nil, booleans, tables and every other non-number, non-string value;
			    // the message appends the LuaTypes value that was found.
			    return LuaAPI.luaL_error(L, "invalid lua type for BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum! Expect number or string, got + " + lua_type);
        }
    }
}
