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


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class BansheeGzBGSplineComponentsBGCcCursorChangeLinearWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BansheeGz.BGSpline.Components.BGCcCursorChangeLinear);
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 10, 7
			, -1);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddPointReached", _m_AddPointReached);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDelayAtPoint", _m_GetDelayAtPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSpeedAtPoint", _m_GetSpeedAtPoint);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PointReached", _e_PointReached);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "NeedFiringEvents", _g_get_NeedFiringEvents);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OverflowControl", _g_get_OverflowControl);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Speed", _g_get_Speed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AdjustByTotalLength", _g_get_AdjustByTotalLength);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpeedField", _g_get_SpeedField);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Delay", _g_get_Delay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DelayField", _g_get_DelayField);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Stopped", _g_get_Stopped);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpeedReversed", _g_get_SpeedReversed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentSpeed", _g_get_CurrentSpeed);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "OverflowControl", _s_set_OverflowControl);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Speed", _s_set_Speed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AdjustByTotalLength", _s_set_AdjustByTotalLength);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SpeedField", _s_set_SpeedField);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Delay", _s_set_Delay);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DelayField", _s_set_DelayField);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Stopped", _s_set_Stopped);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SpeedThreshold", 0.00001f);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int __CreateInstance(RealStatePtr L)
		{
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    if(LuaAPI.lua_gettop(L) == 1)
				{
					
					BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_ret = new BansheeGz.BGSpline.Components.BGCcCursorChangeLinear();
					translator.Push(L, gen_ret);
					
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcCursorChangeLinear constructor!");
			
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddPointReached(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    System.Action<int> action = translator.GetDelegate<System.Action<int>>(L, 2);
                    
                    gen_to_be_invoked.AddPointReached( action );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Start(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.Start(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDelayAtPoint(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int point = LuaAPI.xlua_tointeger(L, 2);
                    
                        float gen_ret = gen_to_be_invoked.GetDelayAtPoint( point );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSpeedAtPoint(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int point = LuaAPI.xlua_tointeger(L, 2);
                    
                        float gen_ret = gen_to_be_invoked.GetSpeedAtPoint( point );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_NeedFiringEvents(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.NeedFiringEvents);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_OverflowControl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.OverflowControl);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Speed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.Speed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_AdjustByTotalLength(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.AdjustByTotalLength);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SpeedField(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SpeedField);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Delay(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.Delay);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_DelayField(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.DelayField);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Stopped(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Stopped);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SpeedReversed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.SpeedReversed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CurrentSpeed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.CurrentSpeed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_OverflowControl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear.OverflowControlEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.OverflowControl = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_Speed(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Speed = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_AdjustByTotalLength(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AdjustByTotalLength = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_SpeedField(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SpeedField = (BansheeGz.BGSpline.Curve.BGCurvePointField)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointField));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_Delay(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Delay = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_DelayField(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.DelayField = (BansheeGz.BGSpline.Curve.BGCurvePointField)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointField));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_Stopped(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Stopped = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_PointReached(RealStatePtr L)
		{
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
				
				BansheeGz.BGSpline.Components.BGCcCursorChangeLinear gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcCursorChangeLinear)translator.FastGetCSObj(L, 1);
				System.EventHandler<BansheeGz.BGSpline.Components.BGCcCursorChangeLinear.PointReachedArgs> gen_delegate = translator.GetDelegate<System.EventHandler<BansheeGz.BGSpline.Components.BGCcCursorChangeLinear.PointReachedArgs>>(L, 3);
				if (gen_delegate == null) 
				{
				    return LuaAPI.luaL_error(L, "#3 need System.EventHandler<BansheeGz.BGSpline.Components.BGCcCursorChangeLinear.PointReachedArgs>!");
				}
				
				if (gen_param_count == 3)
				{
				    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
				    {
						gen_to_be_invoked.PointReached += gen_delegate;
						return 0;
					}
					if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
				    {
						gen_to_be_invoked.PointReached -= gen_delegate;
						return 0;
					}
                }
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcCursorChangeLinear.PointReached!");
            return 0;
        }
	}
}
