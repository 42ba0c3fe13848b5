/*
 * Exposes the BGCcCursorObjectRotate component to Lua scripts through xLua. __Register fills the
 * instance tables with two method entries, eighteen property getters and thirteen setters, and
 * gives the class table a call handler that builds a new instance. Every callback uses the same
 * stack layout: the C# object is in Lua stack slot 1 and its argument in slot 2, or slot 3 for the
 * event. Each pushes its results and returns how many it pushed. Each one catches C# exceptions
 * and turns them into Lua errors whose text starts with "c# exception:". The callbacks are private
 * and reached only through the names registered in __Register, so a callback without a
 * RegisterFunc line stays invisible to Lua.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using UnityEngine;
using System;

namespace XLua
{
    namespace CSObjectWrap
    {
        /// <summary>
        /// Static holder of the Lua callbacks for BGCcCursorObjectRotate. It keeps no state of its
        /// own; each callback looks up its translator from the Lua state pointer it receives.
        /// </summary>
        public class BansheeGzBGSplineComponentsBGCcCursorObjectRotateWrap 
        {
            /// <summary>
            /// Installs every callback for one Lua state L. A name registered once as a getter and
            /// once as a setter becomes a writable property. Error, Warning, SupportHandles,
            /// SupportHandlesSettings and Rotation get only getters, so Lua can read them but not
            /// assign them.
            /// </summary>
            public static void __Register(RealStatePtr L)
            {
				// The translator tied to L converts values between Lua and C#. Each callback below
				// fetches it the same way from L, so one wrapper serves any Lua state that
				// registered it.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.Type type = typeof(BansheeGz.BGSpline.Components.BGCcCursorObjectRotate);
				// The trailing counts 2, 18 and 13 equal the method, getter and setter
				// registrations that follow. Keep them in step when a RegisterFunc line is added
				// or removed.
				Utils.BeginObjectRegister(type, L, translator, 0, 2, 18, 13);
				
				
				// Entries in METHOD_IDX are called from Lua with colon syntax, which places the
				// instance in stack slot 1 ahead of the arguments.
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "TryToCalculateRotation", _m_TryToCalculateRotation);
				// The event is registered as a method rather than a property. Lua subscribes with
				// obj:ChangedObjectRotation("+", f) and unsubscribes with "-".
				Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangedObjectRotation", _e_ChangedObjectRotation);
				// Getter entries answer reads such as obj.LerpSpeed, and each pushes exactly one
				// value.
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "RotationInterpolation", _g_get_RotationInterpolation);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "LerpSpeed", _g_get_LerpSpeed);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "SlerpSpeed", _g_get_SlerpSpeed);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpCustom", _g_get_UpCustom);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpMode", _g_get_UpMode);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "RotationField", _g_get_RotationField);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "RevolutionsAroundTangentField", _g_get_RevolutionsAroundTangentField);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "RevolutionsAroundTangent", _g_get_RevolutionsAroundTangent);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "RevolutionsClockwiseField", _g_get_RevolutionsClockwiseField);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "RevolutionsClockwise", _g_get_RevolutionsClockwise);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "OffsetAngle", _g_get_OffsetAngle);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Error", _g_get_Error);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Warning", _g_get_Warning);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "SupportHandles", _g_get_SupportHandles);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "SupportHandlesSettings", _g_get_SupportHandlesSettings);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "HandlesScale", _g_get_HandlesScale);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "HandlesColor", _g_get_HandlesColor);
				Utils.RegisterFunc(L, Utils.GETTER_IDX, "Rotation", _g_get_Rotation);
				// Setter entries answer assignments such as obj.LerpSpeed = 2, with the assigned
				// value arriving in stack slot 2.
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "RotationInterpolation", _s_set_RotationInterpolation);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "LerpSpeed", _s_set_LerpSpeed);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "SlerpSpeed", _s_set_SlerpSpeed);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "UpCustom", _s_set_UpCustom);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "UpMode", _s_set_UpMode);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "RotationField", _s_set_RotationField);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "RevolutionsAroundTangentField", _s_set_RevolutionsAroundTangentField);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "RevolutionsAroundTangent", _s_set_RevolutionsAroundTangent);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "RevolutionsClockwiseField", _s_set_RevolutionsClockwiseField);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "RevolutionsClockwise", _s_set_RevolutionsClockwise);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "OffsetAngle", _s_set_OffsetAngle);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "HandlesScale", _s_set_HandlesScale);
				Utils.RegisterFunc(L, Utils.SETTER_IDX, "HandlesColor", _s_set_HandlesColor);
				
				
				// The null arguments supply no extra indexer callbacks for this type beyond the
				// tables filled above.
				Utils.EndObjectRegister(type, L, translator, null, null,
				    null, null, null);

				// The class table gets __CreateInstance as its constructor and no static getters
				// or setters.
				Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
				Utils.EndClassRegister(type, L, translator);
            }

            
			/// <summary>
			/// MonoPInvokeCallback marks the method so ahead-of-time builds can hand it to native
			/// Lua as a C function pointer. Every callback below carries it for the same reason.
			/// </summary>
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int __CreateInstance(RealStatePtr L)
            {
                
				try 
                {
					ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				    // Calling the class from Lua goes through its call handler, which receives the
				    // class table itself in slot 1. A top of exactly 1 therefore means no
				    // constructor arguments. For example, BGCcCursorObjectRotate() gives top 1,
				    // while BGCcCursorObjectRotate(5) gives top 2 and falls through to the
				    // invalid-arguments error.
				    if(LuaAPI.lua_gettop(L) == 1)
				    {
					    BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_ret = new BansheeGz.BGSpline.Components.BGCcCursorObjectRotate();
					    // The new object is pushed as the single return value.
					    translator.Push(L, __cs_ret);
                    
					    return 1;
				    }
					
				} 
				catch(System.Exception e) 
				{
					// An exception thrown while constructing is reported to Lua with the whole
					// exception text appended.
					return LuaAPI.luaL_error(L, "c# exception:" + e);
				} 
				// Reached only when the argument count was not 1.
				return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcCursorObjectRotate constructor!");
            }
            
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _m_TryToCalculateRotation(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		// Slot 1 must hold the component. An object of another type there makes the
            		// cast throw, and the catch turns that into a Lua error.
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
            			// The Quaternion argument in slot 2 is copied into a local so it can be
            			// passed by ref.
            			UnityEngine.Quaternion __cs_param0;translator.Get(L, 2, out __cs_param0);
				
                    // The method may overwrite the quaternion through the ref parameter, and its
                    // bool result goes back to Lua unchanged.
                    bool __cs_ret = __cs_obj.TryToCalculateRotation(ref __cs_param0);
                    LuaAPI.lua_pushboolean(L, __cs_ret);
                    // The quaternion, possibly changed, is pushed as a second result, so Lua reads
                    // it as ok, q = obj:TryToCalculateRotation(q0).
                    translator.PushUnityEngineQuaternion(L, __cs_param0);
                    		// The same value is also written back into the argument at slot 2, so
                    		// the value the caller passed in can reflect the update as well as the
                    		// returned copy.
                    		translator.UpdateUnityEngineQuaternion(L, 2, __cs_param0);
                    
                    // Two results: first the bool, then the quaternion.
                    return 2;
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_RotationInterpolation(RealStatePtr L)
            {
                
			    // Each getter reads the instance from slot 1, pushes one value and returns 1. A C#
			    // exception raised inside the property is reported as a Lua error instead.
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // The enum goes through the generic Push rather than a numeric push.
                    translator.Push(L, __cs_obj.RotationInterpolation);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_LerpSpeed(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // The float widens to a Lua number (double) with no loss of precision.
                    LuaAPI.lua_pushnumber(L, __cs_obj.LerpSpeed);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_SlerpSpeed(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushnumber(L, __cs_obj.SlerpSpeed);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_UpCustom(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // Vector3 has its own push method on the translator instead of the generic
                    // Push.
                    translator.PushUnityEngineVector3(L, __cs_obj.UpCustom);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_UpMode(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // UpMode is an enum and is pushed the same way as RotationInterpolation.
                    translator.Push(L, __cs_obj.UpMode);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_RotationField(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // The point field object goes through the generic Push. The matching setter
                    // reads it back with GetObject.
                    translator.Push(L, __cs_obj.RotationField);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_RevolutionsAroundTangentField(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cs_obj.RevolutionsAroundTangentField);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_RevolutionsAroundTangent(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // RevolutionsAroundTangent is pushed through the integer path, matching
                    // xlua_tointeger in its setter.
                    LuaAPI.xlua_pushinteger(L, __cs_obj.RevolutionsAroundTangent);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_RevolutionsClockwiseField(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    translator.Push(L, __cs_obj.RevolutionsClockwiseField);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_RevolutionsClockwise(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // The bool arrives in Lua as true or false.
                    LuaAPI.lua_pushboolean(L, __cs_obj.RevolutionsClockwise);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_OffsetAngle(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    translator.PushUnityEngineVector3(L, __cs_obj.OffsetAngle);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_Error(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
			        // Error is read-only from Lua, since no setter is registered under that name.
			        LuaAPI.lua_pushstring(L, __cs_obj.Error);
			        
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_Warning(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
			        // Warning is read-only from Lua as well, and is pushed as a string like Error.
			        LuaAPI.lua_pushstring(L, __cs_obj.Warning);
			        
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_SupportHandles(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // SupportHandles and SupportHandlesSettings have getters only.
                    LuaAPI.lua_pushboolean(L, __cs_obj.SupportHandles);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_SupportHandlesSettings(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, __cs_obj.SupportHandlesSettings);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_HandlesScale(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // HandlesScale is widened to a double like the other float getters, and its
                    // setter narrows it back.
                    LuaAPI.lua_pushnumber(L, __cs_obj.HandlesScale);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_HandlesColor(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // Color has its own push method on the translator.
                    translator.PushUnityEngineColor(L, __cs_obj.HandlesColor);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _g_get_Rotation(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // Rotation is read-only here. TryToCalculateRotation is the registered way to
                    // get a rotation together with a success flag.
                    translator.PushUnityEngineQuaternion(L, __cs_obj.Rotation);
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 1;
            }
            
			
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_RotationInterpolation(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // The translator converts the Lua value in slot 2 into
				    // RotationInterpolationEnum before it is assigned.
				    BansheeGz.BGSpline.Components.BGCcCursorObjectRotate.RotationInterpolationEnum __cs_prop_value;translator.Get(L, 2, out __cs_prop_value);
				    __cs_obj.RotationInterpolation = __cs_prop_value;
                    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                // Setters leave no results on the stack.
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_LerpSpeed(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // lua_tonumber yields a double that is narrowed to float, so 0.1 is stored as
				    // the nearest float, about 0.100000001. Under the Lua C API, a value that
				    // cannot be converted to a number reads as 0.
				    __cs_obj.LerpSpeed = (float)LuaAPI.lua_tonumber(L, 2);
				    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_SlerpSpeed(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // Same double-to-float conversion as LerpSpeed.
				    __cs_obj.SlerpSpeed = (float)LuaAPI.lua_tonumber(L, 2);
				    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_UpCustom(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // Vector3 is a struct, so the component receives its own copy of the value
				    // read from slot 2.
				    UnityEngine.Vector3 __cs_prop_value;translator.Get(L, 2, out __cs_prop_value);
				    __cs_obj.UpCustom = __cs_prop_value;
                    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_UpMode(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // The translator converts slot 2 into RotationUpEnum, as with
				    // RotationInterpolation.
				    BansheeGz.BGSpline.Components.BGCcCursorObjectRotate.RotationUpEnum __cs_prop_value;translator.Get(L, 2, out __cs_prop_value);
				    __cs_obj.UpMode = __cs_prop_value;
                    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_RotationField(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // GetObject converts slot 2 toward BGCurvePointField. A non-null result of any
				    // other type makes the cast throw, and the catch reports it.
				    __cs_obj.RotationField = (BansheeGz.BGSpline.Curve.BGCurvePointField)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointField));
				    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_RevolutionsAroundTangentField(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // Same conversion and cast as RotationField.
				    __cs_obj.RevolutionsAroundTangentField = (BansheeGz.BGSpline.Curve.BGCurvePointField)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointField));
				    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_RevolutionsAroundTangent(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // xlua_tointeger reads slot 2 as an int before it is assigned.
				    __cs_obj.RevolutionsAroundTangent = LuaAPI.xlua_tointeger(L, 2);
				    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_RevolutionsClockwiseField(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // Same conversion and cast as RotationField.
				    __cs_obj.RevolutionsClockwiseField = (BansheeGz.BGSpline.Curve.BGCurvePointField)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePointField));
				    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_RevolutionsClockwise(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // lua_toboolean follows Lua truthiness: nil and false give false, and every
				    // other value, including the number 0, gives true.
				    __cs_obj.RevolutionsClockwise = LuaAPI.lua_toboolean(L, 2);
				    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_OffsetAngle(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // OffsetAngle is a Vector3 and is copied out of slot 2 like UpCustom.
				    UnityEngine.Vector3 __cs_prop_value;translator.Get(L, 2, out __cs_prop_value);
				    __cs_obj.OffsetAngle = __cs_prop_value;
                    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_HandlesScale(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // Same double-to-float narrowing as LerpSpeed.
				    __cs_obj.HandlesScale = (float)LuaAPI.lua_tonumber(L, 2);
				    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _s_set_HandlesColor(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            		BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
				    // The Color struct is read from slot 2 and then assigned.
				    UnityEngine.Color __cs_prop_value;translator.Get(L, 2, out __cs_prop_value);
				    __cs_obj.HandlesColor = __cs_prop_value;
                    
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                return 0;
            }
            
            
			[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
            static int _e_ChangedObjectRotation(RealStatePtr L)
            {
                
			    try {
				    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    // A call such as obj:ChangedObjectRotation("+", f) leaves three values on the
                    // stack: the object, the operator string and the handler.
                    int __gen_arg_count = LuaAPI.lua_gettop(L);
				
                    BansheeGz.BGSpline.Components.BGCcCursorObjectRotate __cs_obj = (BansheeGz.BGSpline.Components.BGCcCursorObjectRotate)translator.FastGetCSObj(L, 1);
                    // The handler is converted first. If slot 3 cannot become an EventHandler, the
                    // call fails with this message before the operator is checked.
                    System.EventHandler __gen_delegate = translator.GetDelegate<System.EventHandler>(L, 3);
                    if (__gen_delegate == null) 
                    {
                        return LuaAPI.luaL_error(L, "#3 need System.EventHandler!");
                    }
                    
					// Only a call with exactly three arguments can subscribe or unsubscribe.
					if (__gen_arg_count == 3)
					{
						// "+" attaches the handler to the C# event.
						if (LuaAPI.xlua_is_eq_str(L, 2, "+")) 
						{
                            __cs_obj.ChangedObjectRotation += __gen_delegate;
                            return 0;
						}
						// "-" removes it. The -= only takes effect if GetDelegate yields a
						// delegate equal to one that was added; otherwise the event is left
						// unchanged.
						if (LuaAPI.xlua_is_eq_str(L, 2, "-")) 
						{
                            __cs_obj.ChangedObjectRotation -= __gen_delegate;
                            return 0;
						}
					}
					
                } catch(System.Exception __gen_e) {
                    return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
                }
                // Any other operator string or argument count lands here and raises a Lua error.
                LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcCursorObjectRotate.ChangedObjectRotation!");
                return 0;
            }
            
            
            
            
            
		}
	}
}
