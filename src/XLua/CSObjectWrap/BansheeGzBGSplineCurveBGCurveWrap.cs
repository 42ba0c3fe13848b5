#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public class BansheeGzBGSplineCurveBGCurveWrap 
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L); 
			System.Type type = typeof(BansheeGz.BGSpline.Curve.BGCurve);

			Utils.BeginObjectRegister(type, L, translator, 0, 30, 20, 14, -1);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreatePointFromWorldPosition", _m_CreatePointFromWorldPosition);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreatePointFromLocalPosition", _m_CreatePointFromLocalPosition);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IndexOf", _m_IndexOf);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddPoint", _m_AddPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddPoints", _m_AddPoints);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Delete", _m_Delete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Swap", _m_Swap);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Reverse", _m_Reverse);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddField", _m_AddField);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DeleteField", _m_DeleteField);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasField", _m_HasField);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IndexOfFieldValue", _m_IndexOfFieldValue);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PrivateUpdateFieldsValuesIndexes", _m_PrivateUpdateFieldsValuesIndexes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Apply2D", _m_Apply2D);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ApplySnapping", _m_ApplySnapping);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Transaction", _m_Transaction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FireBeforeChange", _m_FireBeforeChange);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FireChange", _m_FireChange);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToLocal", _m_ToLocal);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToWorld", _m_ToWorld);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToLocalDirection", _m_ToLocalDirection);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToWorldDirection", _m_ToWorldDirection);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ForEach", _m_ForEach);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToString", _m_ToString);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PrivateTransformForPointAdded", _m_PrivateTransformForPointAdded);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PrivateTransformForPointRemoved", _m_PrivateTransformForPointRemoved);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Changed", _e_Changed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BeforeChange", _e_BeforeChange);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Points", _g_get_Points);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PointsCount", _g_get_PointsCount);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Fields", _g_get_Fields);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FieldsCount", _g_get_FieldsCount);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Closed", _g_get_Closed);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "PointsMode", _g_get_PointsMode);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Mode2D", _g_get_Mode2D);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Mode2DOn", _g_get_Mode2DOn);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SnapType", _g_get_SnapType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SnapAxis", _g_get_SnapAxis);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SnapDistance", _g_get_SnapDistance);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SnapTriggerInteraction", _g_get_SnapTriggerInteraction);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SnapToBackFaces", _g_get_SnapToBackFaces);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SnapLayerMask", _g_get_SnapLayerMask);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ForceChangedEventMode", _g_get_ForceChangedEventMode);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SupressEvents", _g_get_SupressEvents);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "UseEventsArgs", _g_get_UseEventsArgs);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "EventMode", _g_get_EventMode);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ImmediateChangeEvents", _g_get_ImmediateChangeEvents);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TransactionLevel", _g_get_TransactionLevel);
			
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Closed", _s_set_Closed);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "PointsMode", _s_set_PointsMode);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Mode2D", _s_set_Mode2D);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SnapType", _s_set_SnapType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SnapAxis", _s_set_SnapAxis);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SnapDistance", _s_set_SnapDistance);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SnapTriggerInteraction", _s_set_SnapTriggerInteraction);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SnapToBackFaces", _s_set_SnapToBackFaces);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SnapLayerMask", _s_set_SnapLayerMask);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ForceChangedEventMode", _s_set_ForceChangedEventMode);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SupressEvents", _s_set_SupressEvents);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "UseEventsArgs", _s_set_UseEventsArgs);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "EventMode", _s_set_EventMode);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ImmediateChangeEvents", _s_set_ImmediateChangeEvents);
            
			
			Utils.EndObjectRegister(type, L, translator, __CSIndexer, __NewIndexer,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 40, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsGoMode", _m_IsGoMode_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DestroyIt", _m_DestroyIt_xlua_st_);
            
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Version", 1.24f);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Epsilon", 1E-05f);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MinSnapDistance", 0.1f);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MaxSnapDistance", 100f);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MethodAddPoint", "AddPoint");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MethodDeletePoint", "Delete");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MethodSetPointsNames", "SetPointsNames");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MethodAddField", "AddField");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MethodDeleteField", "DeleteField");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MethodConvertPoints", "ConvertPoints");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventClosed", "closed is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventSnapType", "snapType is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventSnapAxis", "snapAxis is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventSnapDistance", "snapDistance is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventSnapTrigger", "snapTriggerInteraction is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventSnapBackfaces", "snapToBackFaces is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventSnapLayerMask", "snapLayerMask is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventAddField", "add a field");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventDeleteField", "delete a field");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventFieldName", "field name is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Event2D", "2d mode is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventForceUpdate", "force update is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventPointsMode", "points mode is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventClearAllPoints", "clear all points");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventAddPoint", "add a point");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventAddPoints", "add points");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventDeletePoints", "delete points");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventSwapPoints", "swap points");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventReversePoints", "reverse points");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventTransaction", "changes in transaction");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventTransform", "transform is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventForcedUpdate", "forced update");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventPointPosition", "point position is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventPointTransform", "point transform is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventPointControl", "point control is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventPointControlType", "point control type is changed");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EventPointField", "point field value is changed");
			
            Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                        var gen_ret = new BansheeGz.BGSpline.Curve.BGCurve();
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int __CSIndexer(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    int gen_index = LuaAPI.xlua_tointeger(L, 2);
                    
                    LuaAPI.lua_pushboolean(L, true);
                        translator.PushAny(L, gen_to_be_invoked[gen_index]);
                    
                    
                    
                    return 2;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            LuaAPI.lua_pushboolean(L, false);
            return 1;
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int __NewIndexer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                if (translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePointI>(L, 3))
                {
                    BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    int gen_index = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked[gen_index] = (BansheeGz.BGSpline.Curve.BGCurvePointI)translator.GetObject(L, 3, typeof(BansheeGz.BGSpline.Curve.BGCurvePointI));
                    
                    
                    
                    LuaAPI.lua_pushboolean(L, true);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            LuaAPI.lua_pushboolean(L, false);
            return 1;
            
        }
        
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CreatePointFromWorldPosition(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
        
			
                var gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 3)) 
                {
                    UnityEngine.Vector3 _position;translator.Get(L, 2, out _position);
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _controlType;translator.Get(L, 3, out _controlType);
                    
                        var gen_ret = gen_to_be_invoked.CreatePointFromWorldPosition( _position, _controlType );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 3)&& translator.Assignable<UnityEngine.Vector3>(L, 4)&& translator.Assignable<UnityEngine.Vector3>(L, 5)) 
                {
                    UnityEngine.Vector3 _position;translator.Get(L, 2, out _position);
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _controlType;translator.Get(L, 3, out _controlType);
                    UnityEngine.Vector3 _control1;translator.Get(L, 4, out _control1);
                    UnityEngine.Vector3 _control2;translator.Get(L, 5, out _control2);
                    
                        var gen_ret = gen_to_be_invoked.CreatePointFromWorldPosition( _position, _controlType, _control1, _control2 );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.CreatePointFromWorldPosition!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CreatePointFromLocalPosition(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
        
			
                var gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 3)) 
                {
                    UnityEngine.Vector3 _position;translator.Get(L, 2, out _position);
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _controlType;translator.Get(L, 3, out _controlType);
                    
                        var gen_ret = gen_to_be_invoked.CreatePointFromLocalPosition( _position, _controlType );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 3)&& translator.Assignable<UnityEngine.Vector3>(L, 4)&& translator.Assignable<UnityEngine.Vector3>(L, 5)) 
                {
                    UnityEngine.Vector3 _position;translator.Get(L, 2, out _position);
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _controlType;translator.Get(L, 3, out _controlType);
                    UnityEngine.Vector3 _control1;translator.Get(L, 4, out _control1);
                    UnityEngine.Vector3 _control2;translator.Get(L, 5, out _control2);
                    
                        var gen_ret = gen_to_be_invoked.CreatePointFromLocalPosition( _position, _controlType, _control1, _control2 );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.CreatePointFromLocalPosition!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Clear(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
				gen_to_be_invoked.Clear(  );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IndexOf(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
        
			
                var gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePointI>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePointI _p = (BansheeGz.BGSpline.Curve.BGCurvePointI)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointI));
                    
                        var gen_ret = gen_to_be_invoked.IndexOf( _p );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePointField>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePointField _field = (BansheeGz.BGSpline.Curve.BGCurvePointField)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointField));
                    
                        var gen_ret = gen_to_be_invoked.IndexOf( _field );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.IndexOf!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddPoint(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
        
			
                var gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePoint _p = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    
                        var gen_ret = gen_to_be_invoked.AddPoint( _p );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 3&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePoint _p = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    int _index = LuaAPI.xlua_tointeger(L, 3);
                    
                        var gen_ret = gen_to_be_invoked.AddPoint( _p, _index );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.AddPoint!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddPoints(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
        
			
                var gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint[]>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePoint[] _points = (BansheeGz.BGSpline.Curve.BGCurvePoint[])translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint[]));
                    
                    gen_to_be_invoked.AddPoints( _points );
                    
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint[]>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePoint[] _points = (BansheeGz.BGSpline.Curve.BGCurvePoint[])translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint[]));
                    int _index = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.AddPoints( _points, _index );
                    
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.AddPoints!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Delete(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
        
			
                var gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                {
                    int _index = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.Delete( _index );
                    
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePointI>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePointI _point = (BansheeGz.BGSpline.Curve.BGCurvePointI)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointI));
                    
                    gen_to_be_invoked.Delete( _point );
                    
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePointI[]>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePointI[] _points = (BansheeGz.BGSpline.Curve.BGCurvePointI[])translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointI[]));
                    
                    gen_to_be_invoked.Delete( _points );
                    
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.Delete!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Swap(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            int _index1 = LuaAPI.xlua_tointeger(L, 2);
            int _index2 = LuaAPI.xlua_tointeger(L, 3);
            
            
				gen_to_be_invoked.Swap( _index1, _index2 );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Reverse(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
				gen_to_be_invoked.Reverse(  );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddField(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            string _name = LuaAPI.lua_tostring(L, 2);
            BansheeGz.BGSpline.Curve.BGCurvePointField.TypeEnum _type;translator.Get(L, 3, out _type);
            
                var gen_ret = gen_to_be_invoked.AddField( _name, _type );
                translator.Push(L, gen_ret);
            
            
            
            
            return 1;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DeleteField(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            BansheeGz.BGSpline.Curve.BGCurvePointField _field = (BansheeGz.BGSpline.Curve.BGCurvePointField)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointField));
            
            
				gen_to_be_invoked.DeleteField( _field );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HasField(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            string _name = LuaAPI.lua_tostring(L, 2);
            
                var gen_ret = gen_to_be_invoked.HasField( _name );
                LuaAPI.lua_pushboolean(L, gen_ret);
            
            
            
            
            return 1;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IndexOfFieldValue(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            string _name = LuaAPI.lua_tostring(L, 2);
            
                var gen_ret = gen_to_be_invoked.IndexOfFieldValue( _name );
                LuaAPI.xlua_pushinteger(L, gen_ret);
            
            
            
            
            return 1;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PrivateUpdateFieldsValuesIndexes(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
				gen_to_be_invoked.PrivateUpdateFieldsValuesIndexes(  );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Apply2D(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
        
			
                var gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve.Mode2DEnum>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurve.Mode2DEnum mode2D;translator.Get(L, 2, out mode2D);
                    
                    gen_to_be_invoked.Apply2D( mode2D );
                    
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePointI>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePointI p = (BansheeGz.BGSpline.Curve.BGCurvePointI)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointI));
                    
                    gen_to_be_invoked.Apply2D( p );
                    
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 p;translator.Get(L, 2, out p);
                    
                        var gen_ret = gen_to_be_invoked.Apply2D( p );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.Apply2D!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ApplySnapping(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
        
			
                var gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
                if(gen_param_count == 1) 
                {
                    
                    gen_to_be_invoked.ApplySnapping(  );
                    
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePointI>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePointI p = (BansheeGz.BGSpline.Curve.BGCurvePointI)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointI));
                    
                    gen_to_be_invoked.ApplySnapping( p );
                    
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 position;translator.Get(L, 2, out position);
                    
                        var gen_ret = gen_to_be_invoked.ApplySnapping( ref position );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    translator.PushUnityEngineVector3(L, position);
                        translator.UpdateUnityEngineVector3(L, 2, position);
                    
                    
                    
                    return 2;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.ApplySnapping!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Transaction(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            System.Action action = translator.GetDelegate<System.Action>(L, 2);
            
            gen_to_be_invoked.Transaction( action );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FireBeforeChange(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            string _changeKind = LuaAPI.lua_tostring(L, 2);
            
            
				gen_to_be_invoked.FireBeforeChange( _changeKind );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FireChange(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
        
			
                var gen_param_count = LuaAPI.lua_gettop(L);
            
            
            
                if(gen_param_count == 4&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveChangedArgs>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& translator.Assignable<object>(L, 4)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurveChangedArgs args = (BansheeGz.BGSpline.Curve.BGCurveChangedArgs)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurveChangedArgs));
                    bool beforeChange = LuaAPI.lua_toboolean(L, 3);
                    object _sender = translator.GetObject(L, 4, typeof(object));
                    
                    gen_to_be_invoked.FireChange( args, beforeChange, _sender );
                    
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveChangedArgs>(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurveChangedArgs args = (BansheeGz.BGSpline.Curve.BGCurveChangedArgs)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurveChangedArgs));
                    bool beforeChange = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.FireChange( args, beforeChange );
                    
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveChangedArgs>(L, 2)) 
                {
                    BansheeGz.BGSpline.Curve.BGCurveChangedArgs args = (BansheeGz.BGSpline.Curve.BGCurveChangedArgs)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurveChangedArgs));
                    
                    gen_to_be_invoked.FireChange( args );
                    
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.FireChange!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Start(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
				gen_to_be_invoked.Start(  );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ToLocal(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            UnityEngine.Vector3 worldPosition;translator.Get(L, 2, out worldPosition);
            
                var gen_ret = gen_to_be_invoked.ToLocal( worldPosition );
                translator.PushUnityEngineVector3(L, gen_ret);
            
            
            
            
            return 1;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ToWorld(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            UnityEngine.Vector3 localPosition;translator.Get(L, 2, out localPosition);
            
                var gen_ret = gen_to_be_invoked.ToWorld( localPosition );
                translator.PushUnityEngineVector3(L, gen_ret);
            
            
            
            
            return 1;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ToLocalDirection(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            UnityEngine.Vector3 worldDirection;translator.Get(L, 2, out worldDirection);
            
                var gen_ret = gen_to_be_invoked.ToLocalDirection( worldDirection );
                translator.PushUnityEngineVector3(L, gen_ret);
            
            
            
            
            return 1;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ToWorldDirection(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            UnityEngine.Vector3 localDirection;translator.Get(L, 2, out localDirection);
            
                var gen_ret = gen_to_be_invoked.ToWorldDirection( localDirection );
                translator.PushUnityEngineVector3(L, gen_ret);
            
            
            
            
            return 1;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ForEach(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            BansheeGz.BGSpline.Curve.BGCurve.IterationCallback iterationCallback = translator.GetDelegate<BansheeGz.BGSpline.Curve.BGCurve.IterationCallback>(L, 2);
            
            gen_to_be_invoked.ForEach( iterationCallback );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ToString(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            
            
                var gen_ret = gen_to_be_invoked.ToString(  );
                LuaAPI.lua_pushstring(L, gen_ret);
            
            
            
            
            return 1;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsGoMode_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve.PointsModeEnum mode;translator.Get(L, 1, out mode);
            
                var gen_ret = BansheeGz.BGSpline.Curve.BGCurve.IsGoMode( mode );
                LuaAPI.lua_pushboolean(L, gen_ret);
            
            
            
            
            return 1;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PrivateTransformForPointAdded(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            int pIndex = LuaAPI.xlua_tointeger(L, 2);
            
            gen_to_be_invoked.PrivateTransformForPointAdded( pIndex );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PrivateTransformForPointRemoved(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
            int pIndex = LuaAPI.xlua_tointeger(L, 2);
            
            gen_to_be_invoked.PrivateTransformForPointRemoved( pIndex );
            
            
            
            
            return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DestroyIt_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Object _o = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                BansheeGz.BGSpline.Curve.BGCurve.DestroyIt( _o );
                
                
                
                
                
                return 0;
            
        }
        catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
    }
    
        
		
        
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Points(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.Points);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_PointsCount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PointsCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Fields(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.Fields);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_FieldsCount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FieldsCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Closed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Closed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_PointsMode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.PointsMode);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Mode2D(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.Mode2D);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Mode2DOn(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Mode2DOn);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SnapType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.SnapType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SnapAxis(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.SnapAxis);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SnapDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.SnapDistance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SnapTriggerInteraction(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.SnapTriggerInteraction);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SnapToBackFaces(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.SnapToBackFaces);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SnapLayerMask(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.SnapLayerMask);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ForceChangedEventMode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.ForceChangedEventMode);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SupressEvents(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.SupressEvents);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_UseEventsArgs(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.UseEventsArgs);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_EventMode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.EventMode);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ImmediateChangeEvents(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.ImmediateChangeEvents);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_TransactionLevel(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.TransactionLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_Closed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Closed = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_PointsMode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    BansheeGz.BGSpline.Curve.BGCurve.PointsModeEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PointsMode = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_Mode2D(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    BansheeGz.BGSpline.Curve.BGCurve.Mode2DEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.Mode2D = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_SnapType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    BansheeGz.BGSpline.Curve.BGCurve.SnapTypeEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.SnapType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_SnapAxis(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    BansheeGz.BGSpline.Curve.BGCurve.SnapAxisEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.SnapAxis = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_SnapDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SnapDistance = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_SnapTriggerInteraction(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    UnityEngine.QueryTriggerInteraction gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.SnapTriggerInteraction = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_SnapToBackFaces(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SnapToBackFaces = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_SnapLayerMask(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    UnityEngine.LayerMask gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.SnapLayerMask = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ForceChangedEventMode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    BansheeGz.BGSpline.Curve.BGCurve.ForceChangedEventModeEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ForceChangedEventMode = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_SupressEvents(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SupressEvents = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_UseEventsArgs(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.UseEventsArgs = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_EventMode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                    BansheeGz.BGSpline.Curve.BGCurve.EventModeEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.EventMode = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_ImmediateChangeEvents(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ImmediateChangeEvents = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_Changed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                System.EventHandler<BansheeGz.BGSpline.Curve.BGCurveChangedArgs> gen_delegate = translator.GetDelegate<System.EventHandler<BansheeGz.BGSpline.Curve.BGCurveChangedArgs>>(L, 3);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need System.EventHandler<BansheeGz.BGSpline.Curve.BGCurveChangedArgs>!");
                }
                
                if(gen_param_count == 3)
                {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.Changed += gen_delegate;
                        return 0;
                    }
                    else if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.Changed -= gen_delegate;
                        return 0;
                    }
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.Changed!");
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_BeforeChange(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                BansheeGz.BGSpline.Curve.BGCurve gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurve)translator.FastGetCSObj(L, 1);
                System.EventHandler<BansheeGz.BGSpline.Curve.BGCurveChangedArgs.BeforeChange> gen_delegate = translator.GetDelegate<System.EventHandler<BansheeGz.BGSpline.Curve.BGCurveChangedArgs.BeforeChange>>(L, 3);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need System.EventHandler<BansheeGz.BGSpline.Curve.BGCurveChangedArgs.BeforeChange>!");
                }
                
                if(gen_param_count == 3)
                {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.BeforeChange += gen_delegate;
                        return 0;
                    }
                    else if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.BeforeChange -= gen_delegate;
                        return 0;
                    }
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurve.BeforeChange!");
            return 0;
        }
    }
}
