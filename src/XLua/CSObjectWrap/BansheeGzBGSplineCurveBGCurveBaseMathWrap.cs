#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;

namespace XLua.CSObjectWrap
{
    public class BansheeGzBGSplineCurveBGCurveBaseMathWrap 
    {
        public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(BansheeGz.BGSpline.Curve.BGCurveBaseMath);
            Utils.BeginObjectRegister(type, L, translator, 0, 25, 6, 1);
            
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionByT", _m_CalcPositionByT);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcTangentByT", _m_CalcTangentByT);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcByDistanceRatio", _m_CalcByDistanceRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcByDistance", _m_CalcByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionAndTangentByDistanceRatio", _m_CalcPositionAndTangentByDistanceRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionAndTangentByDistance", _m_CalcPositionAndTangentByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionByDistanceRatio", _m_CalcPositionByDistanceRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionByDistance", _m_CalcPositionByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcTangentByDistanceRatio", _m_CalcTangentByDistanceRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcTangentByDistance", _m_CalcTangentByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcSectionIndexByDistance", _m_CalcSectionIndexByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcSectionIndexByDistanceRatio", _m_CalcSectionIndexByDistanceRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionByClosestPoint", _m_CalcPositionByClosestPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDistance", _m_GetDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPosition", _m_GetPosition);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetControlFirst", _m_GetControlFirst);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetControlSecond", _m_GetControlSecond);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsCalculated", _m_IsCalculated);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBoundingBox", _m_GetBoundingBox);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Recalculate", _m_Recalculate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToString", _m_ToString);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeRequested", _e_ChangeRequested);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Changed", _e_Changed);
            
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SuppressWarning", _g_get_SuppressWarning);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Curve", _g_get_Curve);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SectionInfos", _g_get_SectionInfos);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SectionsCount", _g_get_SectionsCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Configuration", _g_get_Configuration);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PointsCount", _g_get_PointsCount);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SuppressWarning", _s_set_SuppressWarning);
            
			Utils.EndObjectRegister(type, L, translator, __CSIndexer, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
            
            
            
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_ret = new BansheeGz.BGSpline.Curve.BGCurveBaseMath(_curve);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath.Config>(L, 3))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Config _configuration = (BansheeGz.BGSpline.Curve.BGCurveBaseMath.Config)translator.GetObject(L, 3, typeof(BansheeGz.BGSpline.Curve.BGCurveBaseMath.Config));
                    
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_ret = new BansheeGz.BGSpline.Curve.BGCurveBaseMath(_curve, _configuration);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int __CSIndexer(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath>(L, 1)&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    LuaAPI.lua_pushboolean(L, true);
                        translator.Push(L, gen_to_be_invoked[index]);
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
        static int _m_Init(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
                BansheeGz.BGSpline.Curve.BGCurveBaseMath.Config _configuration = (BansheeGz.BGSpline.Curve.BGCurveBaseMath.Config)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurveBaseMath.Config));
                    
                gen_to_be_invoked.Init( _configuration );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcPositionByT(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 2) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePoint point1 = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    BansheeGz.BGSpline.Curve.BGCurvePoint point2 = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 3, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    float _t = (float)LuaAPI.lua_tonumber(L, 4);
                    bool useCurvature = LuaAPI.lua_toboolean(L, 5);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByT( point1, point2, _t, useCurvature );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 4&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 2) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePoint point1 = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    BansheeGz.BGSpline.Curve.BGCurvePoint point2 = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 3, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    float _t = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByT( point1, point2, _t, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcPositionByT!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcTangentByT(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 2) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePoint point1 = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    BansheeGz.BGSpline.Curve.BGCurvePoint point2 = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 3, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    float _t = (float)LuaAPI.lua_tonumber(L, 4);
                    bool useCurvature = LuaAPI.lua_toboolean(L, 5);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByT( point1, point2, _t, useCurvature );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 4&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 2) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    BansheeGz.BGSpline.Curve.BGCurvePoint point1 = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    BansheeGz.BGSpline.Curve.BGCurvePoint point2 = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.GetObject(L, 3, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint));
                    float _t = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByT( point1, point2, _t, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcTangentByT!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcByDistanceRatio(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    float ratio = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _tangent;
                    bool calculateTangent = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistanceRatio( ratio, out _tangent, calculateTangent );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 2;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float ratio = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _tangent;
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistanceRatio( ratio, out _tangent, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 2;
                }
                if(gen_param_count == 4&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field _previousField;translator.Get(L, 2, out _previousField);
                    float ratio = (float)LuaAPI.lua_tonumber(L, 3);
                    bool calculateTangent = LuaAPI.lua_toboolean(L, 4);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistanceRatio( _previousField, ratio, calculateTangent );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 3&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field _previousField;translator.Get(L, 2, out _previousField);
                    float ratio = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistanceRatio( _previousField, ratio, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcByDistanceRatio!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcByDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    float distance = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _tangent;
                    bool calculateTangent = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistance( distance, out _tangent, calculateTangent );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 2;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float distance = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _tangent;
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistance( distance, out _tangent, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 2;
                }
                if(gen_param_count == 4&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field _previousField;translator.Get(L, 2, out _previousField);
                    float distance = (float)LuaAPI.lua_tonumber(L, 3);
                    bool calculateTangent = LuaAPI.lua_toboolean(L, 4);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistance( _previousField, distance, calculateTangent );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 3&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) 
                {
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field _previousField;translator.Get(L, 2, out _previousField);
                    float distance = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistance( _previousField, distance, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcByDistance!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcPositionAndTangentByDistanceRatio(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    float ratio = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _tangent;
                    bool calculateTangent = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionAndTangentByDistanceRatio( ratio, out _tangent, calculateTangent );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 2;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float ratio = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _tangent;
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionAndTangentByDistanceRatio( ratio, out _tangent, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 2;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcPositionAndTangentByDistanceRatio!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcPositionAndTangentByDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    float distance = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _tangent;
                    bool calculateTangent = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionAndTangentByDistance( distance, out _tangent, calculateTangent );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 2;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float distance = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _tangent;
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionAndTangentByDistance( distance, out _tangent, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 2;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcPositionAndTangentByDistance!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcPositionByDistanceRatio(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    float ratio = (float)LuaAPI.lua_tonumber(L, 2);
                    bool calculateTangent = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByDistanceRatio( ratio, calculateTangent );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float ratio = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByDistanceRatio( ratio, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcPositionByDistanceRatio!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcPositionByDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    float distance = (float)LuaAPI.lua_tonumber(L, 2);
                    bool calculateTangent = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByDistance( distance, calculateTangent );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float distance = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByDistance( distance, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcPositionByDistance!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcTangentByDistanceRatio(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    float ratio = (float)LuaAPI.lua_tonumber(L, 2);
                    bool calculateNormalized = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByDistanceRatio( ratio, calculateNormalized );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float ratio = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByDistanceRatio( ratio, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcTangentByDistanceRatio!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcTangentByDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    float distance = (float)LuaAPI.lua_tonumber(L, 2);
                    bool calculateNormalized = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByDistance( distance, calculateNormalized );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    float distance = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByDistance( distance, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcTangentByDistance!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcSectionIndexByDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
                float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                
                int gen_ret = gen_to_be_invoked.CalcSectionIndexByDistance( _distance );
                LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcSectionIndexByDistanceRatio(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
                float _distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
                
                int gen_ret = gen_to_be_invoked.CalcSectionIndexByDistanceRatio( _distanceRatio );
                LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CalcPositionByClosestPoint(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 point;translator.Get(L, 2, out point);
                    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
                    bool skipPointsOptimization = LuaAPI.lua_toboolean(L, 4);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( point, skipSectionsOptimization, skipPointsOptimization );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 point;translator.Get(L, 2, out point);
                    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( point, skipSectionsOptimization, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 point;translator.Get(L, 2, out point);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( point, false, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                    float _distance;
                    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
                    bool skipPointsOptimization = LuaAPI.lua_toboolean(L, 4);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( _point, out _distance, skipSectionsOptimization, skipPointsOptimization );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushnumber(L, _distance);
                    return 2;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                    float _distance;
                    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( _point, out _distance, skipSectionsOptimization, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushnumber(L, _distance);
                    return 2;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                    float _distance;
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( _point, out _distance, false, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushnumber(L, _distance);
                    return 2;
                }
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                    float _distance;
                    UnityEngine.Vector3 _tangent;
                    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
                    bool skipPointsOptimization = LuaAPI.lua_toboolean(L, 4);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( _point, out _distance, out _tangent, skipSectionsOptimization, skipPointsOptimization );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushnumber(L, _distance);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 3;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                    float _distance;
                    UnityEngine.Vector3 _tangent;
                    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( _point, out _distance, out _tangent, skipSectionsOptimization, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushnumber(L, _distance);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 3;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 _point;translator.Get(L, 2, out _point);
                    float _distance;
                    UnityEngine.Vector3 _tangent;
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( _point, out _distance, out _tangent, false, false );
                        translator.PushUnityEngineVector3(L, gen_ret);
                        LuaAPI.lua_pushnumber(L, _distance);
                        translator.PushUnityEngineVector3(L, _tangent);
                    return 3;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.CalcPositionByClosestPoint!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDistance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    int _section = LuaAPI.xlua_tointeger(L, 2);
                    
                        float gen_ret = gen_to_be_invoked.GetDistance( _section );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
                if(gen_param_count == 1) 
                {
                    
                        float gen_ret = gen_to_be_invoked.GetDistance( -1 );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.GetDistance!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPosition(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
                int _idx = LuaAPI.xlua_tointeger(L, 2);
                
                    UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetPosition( _idx );
                    translator.PushUnityEngineVector3(L, gen_ret);
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetControlFirst(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
                int _idx = LuaAPI.xlua_tointeger(L, 2);
                
                    UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetControlFirst( _idx );
                    translator.PushUnityEngineVector3(L, gen_ret);
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetControlSecond(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
                int _idx = LuaAPI.xlua_tointeger(L, 2);
                
                    UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetControlSecond( _idx );
                    translator.PushUnityEngineVector3(L, gen_ret);
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsCalculated(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
                BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field _field;translator.Get(L, 2, out _field);
                
                    bool gen_ret = gen_to_be_invoked.IsCalculated( _field );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Dispose(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.Dispose(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetBoundingBox(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
                
                    int section = LuaAPI.xlua_tointeger(L, 2);
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath.SectionInfo _sectionInfo = (BansheeGz.BGSpline.Curve.BGCurveBaseMath.SectionInfo)translator.GetObject(L, 3, typeof(BansheeGz.BGSpline.Curve.BGCurveBaseMath.SectionInfo));
                    
                    UnityEngine.Bounds gen_ret = gen_to_be_invoked.GetBoundingBox( section, _sectionInfo );
                        translator.PushUnityEngineBounds(L, gen_ret);
                    
                    
                    
                    return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Recalculate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
                
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool immediately = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.Recalculate( immediately );
                    
                    return 0;
                }
                if(gen_param_count == 1) 
                {
                    
                    gen_to_be_invoked.Recalculate( false );
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.Recalculate!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ToString(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
            
                
                    string gen_ret = gen_to_be_invoked.ToString(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SuppressWarning(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
			
			        LuaAPI.lua_pushboolean(L, gen_to_be_invoked.SuppressWarning);
			
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Curve(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
			
			        translator.Push(L, gen_to_be_invoked.Curve);
			
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SectionInfos(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
			
			        translator.Push(L, gen_to_be_invoked.SectionInfos);
			
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SectionsCount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
			
			        LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SectionsCount);
			
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Configuration(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
			
			        translator.Push(L, gen_to_be_invoked.Configuration);
			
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
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
			
			        LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PointsCount);
			
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_SuppressWarning(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1);
				bool gen_value = LuaAPI.lua_toboolean(L, 2);
				
				        gen_to_be_invoked.SuppressWarning = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_ChangeRequested(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1); 
                System.EventHandler gen_delegate = translator.GetDelegate<System.EventHandler>(L, 3);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need System.EventHandler!");
                }
                
                if (gen_param_count == 3) 
                {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.ChangeRequested += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.ChangeRequested -= gen_delegate;
                        return 0;
                    }
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.ChangeRequested!");
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_Changed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                BansheeGz.BGSpline.Curve.BGCurveBaseMath gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurveBaseMath)translator.FastGetCSObj(L, 1); 
                System.EventHandler gen_delegate = translator.GetDelegate<System.EventHandler>(L, 3);
                if (gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need System.EventHandler!");
                }
                
                if (gen_param_count == 3) 
                {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.Changed += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.Changed -= gen_delegate;
                        return 0;
                    }
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurveBaseMath.Changed!");
            return 0;
        }
        
		
		
	}
}
