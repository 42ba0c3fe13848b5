/*
 * Exposes the spline library's curve point type to Lua through xLua. __Register fills the instance
 * tables (methods, property getters and setters) and the class table (a constructor and two static
 * functions) for one Lua state, and every static callback below is what Lua runs when a script
 * touches that member. Each callback follows the same path: find the ObjectTranslator for the
 * state, fetch the point from stack slot 1 where there is one, read the other arguments from the
 * Lua stack, call the real C# member, push any result, and return how many values it pushed. No
 * state is kept here between calls, __Register must run before Lua can use these members, and any
 * C# exception inside a callback is turned into a Lua error.
 */
using System;
using XLua;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and no fields, so the same functions serve every point object in
    /// every Lua state that registers them; all per-call data comes from the Lua stack and from the
    /// translator looked up through L.
    /// </summary>
    public class BansheeGzBGSplineCurveBGCurvePointWrap 
    {
        /// <summary>
        /// Builds everything Lua needs for the point type in one pass. The name strings given to
        /// RegisterFunc are the member names Lua scripts see, so renaming a string changes the
        /// script-facing API even if the C# member keeps its name, and a string with no matching
        /// entry leaves that member out of reach from Lua.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // The translator belongs to this Lua state. It is used below to build the tables, and
            // each callback later finds it again from its own L argument.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(BansheeGz.BGSpline.Curve.BGCurvePoint);
            // The trailing counts match the entries that follow: no metamethods, 18 methods, 13
            // getters and 12 setters. When an entry below is added or removed, these numbers have
            // to be changed with it.
            Utils.BeginObjectRegister(type, L, translator, 0, 18, 13, 12);
			
			// Entries under METHOD_IDX are called from Lua with colon syntax, for example
			// p:GetFloat("speed"), which puts the point in slot 1 and the name in slot 2 for the
			// callback.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFloat", _m_GetFloat);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBool", _m_GetBool);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetInt", _m_GetInt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetVector3", _m_GetVector3);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetQuaternion", _m_GetQuaternion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBounds", _m_GetBounds);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetColor", _m_GetColor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetField", _m_GetField);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetField", _m_SetField);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetFloat", _m_SetFloat);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBool", _m_SetBool);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetInt", _m_SetInt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetVector3", _m_SetVector3);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetQuaternion", _m_SetQuaternion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBounds", _m_SetBounds);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetColor", _m_SetColor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Get", _m_Get);
			// ToString is registered as a normal method, so a script calls p:ToString() and gets
			// the C# string form of the point.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToString", _m_ToString);
			
			
			// Getter entries let Lua read p.Curve, p.PositionWorld and the rest as if they were
			// plain fields. The callback runs on every read, so each read goes back to the C#
			// object and nothing is cached on the Lua side.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Curve", _g_get_Curve);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PrivateValuesForFields", _g_get_PrivateValuesForFields);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PositionLocal", _g_get_PositionLocal);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PositionLocalTransformed", _g_get_PositionLocalTransformed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PositionWorld", _g_get_PositionWorld);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ControlFirstLocal", _g_get_ControlFirstLocal);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ControlFirstLocalTransformed", _g_get_ControlFirstLocalTransformed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ControlFirstWorld", _g_get_ControlFirstWorld);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ControlSecondLocal", _g_get_ControlSecondLocal);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ControlSecondLocalTransformed", _g_get_ControlSecondLocalTransformed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ControlSecondWorld", _g_get_ControlSecondWorld);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ControlType", _g_get_ControlType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PointTransform", _g_get_PointTransform);
            
			
			// Every property with a getter has a setter here except Curve, so the twelve setters
			// below cover all readable properties other than Curve.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "PrivateValuesForFields", _s_set_PrivateValuesForFields);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PositionLocal", _s_set_PositionLocal);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PositionLocalTransformed", _s_set_PositionLocalTransformed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PositionWorld", _s_set_PositionWorld);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ControlFirstLocal", _s_set_ControlFirstLocal);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ControlFirstLocalTransformed", _s_set_ControlFirstLocalTransformed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ControlFirstWorld", _s_set_ControlFirstWorld);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ControlSecondLocal", _s_set_ControlSecondLocal);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ControlSecondLocalTransformed", _s_set_ControlSecondLocalTransformed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ControlSecondWorld", _s_set_ControlSecondWorld);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ControlType", _s_set_ControlType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PointTransform", _s_set_PointTransform);
            
			// Closes the instance registration; the five null arguments supply no extra callbacks
			// in the optional slots for this type.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Starts the class table, the table Lua sees for the type itself. Passing
            // __CreateInstance as the creator makes a Lua call on that table build a new point.
            Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
            // Static functions go into the class table and are called with dot syntax, so their
            // first argument sits in slot 1 and there is no point object in front of it.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PrivateFieldDeleted", _m_PrivateFieldDeleted_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PrivateFieldAdded", _m_PrivateFieldAdded_xlua_st_);
            
			
            // Closes the class registration, the same way EndObjectRegister closes the instance
            // side above.
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Chooses among eight constructor overloads by stack size and argument types, then pushes
        /// the new point. Slot 1 holds the class table that was called, so real arguments start at
        /// slot 2 and lua_gettop is one more than the argument count: curve, position and true give
        /// a top of 4. Branches are tried from the top and the first one whose checks all pass
        /// wins; if none pass, the call ends in the invalid-arguments error at the bottom.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            // Every stack read and the constructor call sit inside the try, so a failed conversion
            // or an exception thrown by the constructor ends up in the catch below.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Top of 4 with a curve, a Vector3 and a boolean. Slot 4 is tested with lua_type,
                // so only a real true or false matches; a ControlTypeEnum in slot 4 fails this
                // test and is picked up by the later four-slot branch instead.
                if(LuaAPI.lua_gettop(L) == 4 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                    // The branch test has already shown slot 4 is a boolean, so this reads exactly
                    // the value the script passed.
                    bool _instant = LuaAPI.lua_toboolean(L, 4);
                    
                    BansheeGz.BGSpline.Curve.BGCurvePoint gen_ret = new BansheeGz.BGSpline.Curve.BGCurvePoint(_curve, _position, _instant);
                    // Push wraps the new point for Lua, and returning 1 tells Lua that one value,
                    // the point, is the result of the call.
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Top of 3: curve and position only. The differing top counts keep this branch
                // from overlapping the four-slot one tried just before it.
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                    
                    BansheeGz.BGSpline.Curve.BGCurvePoint gen_ret = new BansheeGz.BGSpline.Curve.BGCurvePoint(_curve, _position);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Top of 5: curve, position, control type and a boolean, so a script call with
                // four arguments such as (curve, pos, type, true) lands here.
                if(LuaAPI.lua_gettop(L) == 5 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 4) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                    // The control type is read through translator.Get into the enum local; the
                    // branch test above has already checked it is assignable.
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _type;translator.Get(L, 4, out _type);
                    bool _instant = LuaAPI.lua_toboolean(L, 5);
                    
                    BansheeGz.BGSpline.Curve.BGCurvePoint gen_ret = new BansheeGz.BGSpline.Curve.BGCurvePoint(_curve, _position, _type, _instant);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Top of 4 with the control type in slot 4. It is reached only when slot 4 was not
                // a boolean, because the first branch handles that case.
                if(LuaAPI.lua_gettop(L) == 4 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 4))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _type;translator.Get(L, 4, out _type);
                    
                    BansheeGz.BGSpline.Curve.BGCurvePoint gen_ret = new BansheeGz.BGSpline.Curve.BGCurvePoint(_curve, _position, _type);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Top of 7 with a Vector3 in slot 3: curve, position, control type, two control
                // vectors and a boolean. The other seven-slot overload further down has a
                // Transform in slot 3, so the type found in slot 3 decides which of the two runs.
                if(LuaAPI.lua_gettop(L) == 7 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 4) && translator.Assignable<UnityEngine.Vector3>(L, 5) && translator.Assignable<UnityEngine.Vector3>(L, 6) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 7))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _type;translator.Get(L, 4, out _type);
                    // Slots 5 and 6 are read in order as the first and second control vectors;
                    // swapping these reads would swap the two control arguments given to the
                    // constructor.
                    UnityEngine.Vector3 _controlFirst;translator.Get(L, 5, out _controlFirst);
                    UnityEngine.Vector3 _controlSecond;translator.Get(L, 6, out _controlSecond);
                    bool _instant = LuaAPI.lua_toboolean(L, 7);
                    
                    BansheeGz.BGSpline.Curve.BGCurvePoint gen_ret = new BansheeGz.BGSpline.Curve.BGCurvePoint(_curve, _position, _type, _controlFirst, _controlSecond, _instant);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Top of 6: the same arguments as the branch above but without the trailing
                // boolean.
                if(LuaAPI.lua_gettop(L) == 6 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 4) && translator.Assignable<UnityEngine.Vector3>(L, 5) && translator.Assignable<UnityEngine.Vector3>(L, 6))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _type;translator.Get(L, 4, out _type);
                    UnityEngine.Vector3 _controlFirst;translator.Get(L, 5, out _controlFirst);
                    UnityEngine.Vector3 _controlSecond;translator.Get(L, 6, out _controlSecond);
                    
                    BansheeGz.BGSpline.Curve.BGCurvePoint gen_ret = new BansheeGz.BGSpline.Curve.BGCurvePoint(_curve, _position, _type, _controlFirst, _controlSecond);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
                // Top of 8, one of the two overloads taking a Transform. The Transform sits in
                // slot 3 ahead of the position, so every later argument is one slot further along
                // than in the branches above.
                if(LuaAPI.lua_gettop(L) == 8 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2) && translator.Assignable<UnityEngine.Transform>(L, 3) && translator.Assignable<UnityEngine.Vector3>(L, 4) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 5) && translator.Assignable<UnityEngine.Vector3>(L, 6) && translator.Assignable<UnityEngine.Vector3>(L, 7) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 8))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    // The Transform is fetched with GetObject and cast; the branch test has
                    // already found slot 3 assignable to Transform.
                    UnityEngine.Transform _transform = (UnityEngine.Transform)translator.GetObject(L, 3, typeof(UnityEngine.Transform));
                    UnityEngine.Vector3 _position;translator.Get(L, 4, out _position);
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _type;translator.Get(L, 5, out _type);
                    UnityEngine.Vector3 _controlFirst;translator.Get(L, 6, out _controlFirst);
                    UnityEngine.Vector3 _controlSecond;translator.Get(L, 7, out _controlSecond);
                    bool _instant = LuaAPI.lua_toboolean(L, 8);
                    
                    BansheeGz.BGSpline.Curve.BGCurvePoint gen_ret = new BansheeGz.BGSpline.Curve.BGCurvePoint(_curve, _transform, _position, _type, _controlFirst, _controlSecond, _instant);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                // Top of 7 with a Transform in slot 3 and no boolean. A top of 7 is first tried
                // against the Vector3 overload above, which fails here because slot 3 is not a
                // Vector3.
                if(LuaAPI.lua_gettop(L) == 7 && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurve>(L, 2) && translator.Assignable<UnityEngine.Transform>(L, 3) && translator.Assignable<UnityEngine.Vector3>(L, 4) && translator.Assignable<BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum>(L, 5) && translator.Assignable<UnityEngine.Vector3>(L, 6) && translator.Assignable<UnityEngine.Vector3>(L, 7))
                {
                    BansheeGz.BGSpline.Curve.BGCurve _curve = (BansheeGz.BGSpline.Curve.BGCurve)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurve));
                    UnityEngine.Transform _transform = (UnityEngine.Transform)translator.GetObject(L, 3, typeof(UnityEngine.Transform));
                    UnityEngine.Vector3 _position;translator.Get(L, 4, out _position);
                    BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum _type;translator.Get(L, 5, out _type);
                    UnityEngine.Vector3 _controlFirst;translator.Get(L, 6, out _controlFirst);
                    UnityEngine.Vector3 _controlSecond;translator.Get(L, 7, out _controlSecond);
                    
                    BansheeGz.BGSpline.Curve.BGCurvePoint gen_ret = new BansheeGz.BGSpline.Curve.BGCurvePoint(_curve, _transform, _position, _type, _controlFirst, _controlSecond);
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception's ToString text, which carries its type, message and stack trace,
                // is raised as a Lua error after the "c# exception:" prefix, so the calling script
                // sees the C# failure as an ordinary Lua error.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no branch matched. A call with just a curve gives a top of 2,
            // which no branch accepts, and so does a top of 9 or more.
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Curve.BGCurvePoint constructor!");
        }
        
        
        /// <summary>
        /// Handles p:GetFloat(name): the point is in slot 1, the field name in slot 2, and the
        /// float result goes back as a Lua number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFloat(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // FastGetCSObj fetches the C# object behind slot 1. If it is not a curve point,
                // the cast throws and the catch reports it as a Lua error.
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Slot 2 is read with no type check, so whatever lua_tostring gives for that
                    // slot is used as the name.
                    string _field = LuaAPI.lua_tostring(L, 2);
                    
                        float gen_ret = gen_to_be_invoked.GetFloat( _field );
                        // lua_pushnumber takes a double, so the float widens on the way out; 0.1f
                        // reaches Lua as about 0.100000001.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same shape as GetFloat, but the named value comes back as a Lua boolean through
        /// lua_pushboolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBool(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.GetBool( _field );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same shape again; the int result is pushed with xlua_pushinteger rather than
        /// lua_pushnumber.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetInt(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.GetInt( _field );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns a named Vector3 through the translator's Vector3-specific push instead of the
        /// general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetVector3(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetVector3( _field );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns a named Quaternion through the translator's Quaternion-specific push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetQuaternion(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    
                        UnityEngine.Quaternion gen_ret = gen_to_be_invoked.GetQuaternion( _field );
                        translator.PushUnityEngineQuaternion(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns a named Bounds value through the translator's Bounds-specific push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBounds(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    
                        UnityEngine.Bounds gen_ret = gen_to_be_invoked.GetBounds( _field );
                        translator.PushUnityEngineBounds(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns a named Color through the translator's Color-specific push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetColor(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    
                        UnityEngine.Color gen_ret = gen_to_be_invoked.GetColor( _field );
                        translator.PushUnityEngineColor(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reads a field by name together with a System.Type from slot 3, then pushes the object
        /// result with PushAny, which picks the push form from the value's runtime type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetField(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    // Slot 3 has to hold a C# Type object, such as the result of
                    // typeof(CS.UnityEngine.Vector3) in Lua; it is fetched with GetObject and cast
                    // to System.Type.
                    System.Type _type = (System.Type)translator.GetObject(L, 3, typeof(System.Type));
                    
                        object gen_ret = gen_to_be_invoked.GetField( _field, _type );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Writes a field by name. Slot 2 holds the name, slot 3 the value and slot 4 a
        /// System.Type; nothing is pushed, so it returns 0 and Lua sees no result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetField(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    // The value is fetched for the object target type and handed on unchanged
                    // along with the Type from slot 4.
                    object _value = translator.GetObject(L, 3, typeof(object));
                    System.Type _type = (System.Type)translator.GetObject(L, 4, typeof(System.Type));
                    
                    gen_to_be_invoked.SetField( _field, _value, _type );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Writes a named float value; the point is in slot 1, the name in slot 2, the number in
        /// slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetFloat(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    // lua_tonumber gives a double that is narrowed to float here, so 0.1 from Lua
                    // is stored as 0.1f, and a double beyond the float range becomes infinity
                    // after the cast.
                    float _value = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.SetFloat( _field, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Writes a named boolean; slot 3 is not type-checked first.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetBool(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    // lua_toboolean follows Lua truth rules, where only nil and false are false,
                    // so p:SetBool("flag", 0) stores true.
                    bool _value = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.SetBool( _field, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Writes a named int from slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetInt(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    // xlua_tointeger reads slot 3 without a prior type check, unlike the boolean
                    // slots the constructor tests with lua_type.
                    int _value = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.SetInt( _field, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Writes a named Vector3; translator.Get fills the local struct from the Lua value in slot
        /// 3 before the call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetVector3(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    UnityEngine.Vector3 _value;translator.Get(L, 3, out _value);
                    
                    gen_to_be_invoked.SetVector3( _field, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Writes a named Quaternion read from slot 3 through translator.Get.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetQuaternion(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    UnityEngine.Quaternion _value;translator.Get(L, 3, out _value);
                    
                    gen_to_be_invoked.SetQuaternion( _field, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Writes a named Bounds value read from slot 3 through translator.Get.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetBounds(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    UnityEngine.Bounds _value;translator.Get(L, 3, out _value);
                    
                    gen_to_be_invoked.SetBounds( _field, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Writes a named Color read from slot 3 through translator.Get.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetColor(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    string _field = LuaAPI.lua_tostring(L, 2);
                    UnityEngine.Color _value;translator.Get(L, 3, out _value);
                    
                    gen_to_be_invoked.SetColor( _field, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns one of the point's vectors, chosen by a FieldEnum in slot 2, as a Vector3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Get(RealStatePtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The enum is read through translator.Get, the same route the constructor uses
                    // for ControlTypeEnum.
                    BansheeGz.BGSpline.Curve.BGCurvePoint.FieldEnum _field;translator.Get(L, 2, out _field);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.Get( _field );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the point's C# ToString result as a Lua string; it takes no arguments beyond the
        /// point in slot 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ToString(RealStatePtr L)
        {
            try {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
            
                    var gen_ret = gen_to_be_invoked.ToString(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Static entry reached as a dot call on the class table. With no self object, its three
        /// arguments occupy slots 1 to 3: field, position and values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PrivateFieldDeleted_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                BansheeGz.BGSpline.Curve.BGCurvePointField _field = (BansheeGz.BGSpline.Curve.BGCurvePointField)translator.GetObject(L, 1, typeof(BansheeGz.BGSpline.Curve.BGCurvePointField));
                // The position is read as an int from slot 2; this callback applies no range check
                // before passing it on.
                int _position = LuaAPI.xlua_tointeger(L, 2);
                BansheeGz.BGSpline.Curve.BGCurvePoint.FieldsValues _values = (BansheeGz.BGSpline.Curve.BGCurvePoint.FieldsValues)translator.GetObject(L, 3, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint.FieldsValues));
                    
                    // Nothing is pushed after the call, so the function returns 0 and Lua sees no
                    // result.
                    BansheeGz.BGSpline.Curve.BGCurvePoint.PrivateFieldDeleted( _field, _position, _values );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Static counterpart of the one above with two arguments, the field in slot 1 and the
        /// values in slot 2, and no position.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PrivateFieldAdded_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                BansheeGz.BGSpline.Curve.BGCurvePointField _field = (BansheeGz.BGSpline.Curve.BGCurvePointField)translator.GetObject(L, 1, typeof(BansheeGz.BGSpline.Curve.BGCurvePointField));
                BansheeGz.BGSpline.Curve.BGCurvePoint.FieldsValues _values = (BansheeGz.BGSpline.Curve.BGCurvePoint.FieldsValues)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint.FieldsValues));
                    
                    // As with the deleted case, nothing is pushed back, so the return count is 0.
                    BansheeGz.BGSpline.Curve.BGCurvePoint.PrivateFieldAdded( _field, _values );
                    
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
		
        
        /// <summary>
        /// Getters read the point from slot 1 and push one value. The return 1 sits after the try,
        /// so the normal path reports one pushed value while a caught exception returns through
        /// luaL_error instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Curve(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                // The curve object goes through the general Push, which wraps it for Lua.
                translator.Push(L, gen_to_be_invoked.Curve);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the point's FieldsValues object with the general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PrivateValuesForFields(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PrivateValuesForFields);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Position and control getters all use the Vector3-specific push, so Lua receives a
        /// Vector3 value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PositionLocal(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.PositionLocal);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes PositionLocalTransformed as a Vector3; each read calls into C# again.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PositionLocalTransformed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.PositionLocalTransformed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes PositionWorld as a Vector3; repeated reads in one script line each cross into C#
        /// separately.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PositionWorld(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.PositionWorld);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the first control vector in its local form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ControlFirstLocal(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.ControlFirstLocal);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the first control vector in its transformed local form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ControlFirstLocalTransformed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.ControlFirstLocalTransformed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the first control vector in its world form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ControlFirstWorld(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.ControlFirstWorld);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the second control vector in its local form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ControlSecondLocal(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.ControlSecondLocal);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the second control vector in its transformed local form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ControlSecondLocalTransformed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.ControlSecondLocalTransformed);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the second control vector in its world form.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ControlSecondWorld(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.ControlSecondWorld);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The enum value goes through the general Push rather than a type-specific path.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ControlType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ControlType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The Transform is pushed with the general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PointTransform(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PointTransform);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters get the point in slot 1 and the assigned value in slot 2, as in
        /// p.PrivateValuesForFields = v, push nothing and so return 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PrivateValuesForFields(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                // The value is fetched with GetObject for the FieldsValues type and cast before it
                // is assigned.
                gen_to_be_invoked.PrivateValuesForFields = (BansheeGz.BGSpline.Curve.BGCurvePoint.FieldsValues)translator.GetObject(L, 2, typeof(BansheeGz.BGSpline.Curve.BGCurvePoint.FieldsValues));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Vector3 setters copy slot 2 into a local struct with translator.Get and then assign it,
        /// so the point's setter receives a whole Vector3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PositionLocal(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PositionLocal = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns PositionLocalTransformed from the Vector3 in slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PositionLocalTransformed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PositionLocalTransformed = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns PositionWorld from the Vector3 in slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PositionWorld(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.PositionWorld = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the first control vector's local form from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ControlFirstLocal(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ControlFirstLocal = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the first control vector's transformed local form from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ControlFirstLocalTransformed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ControlFirstLocalTransformed = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the first control vector's world form from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ControlFirstWorld(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ControlFirstWorld = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the second control vector's local form from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ControlSecondLocal(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ControlSecondLocal = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the second control vector's transformed local form from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ControlSecondLocalTransformed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ControlSecondLocalTransformed = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns the second control vector's world form from slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ControlSecondWorld(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ControlSecondWorld = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads the enum from slot 2 through translator.Get, the same route the constructor uses,
        /// and assigns it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ControlType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                BansheeGz.BGSpline.Curve.BGCurvePoint.ControlTypeEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ControlType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Fetches slot 2 with GetObject for the Transform type, casts it and assigns it to the
        /// point.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PointTransform(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				BansheeGz.BGSpline.Curve.BGCurvePoint gen_to_be_invoked = (BansheeGz.BGSpline.Curve.BGCurvePoint)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.PointTransform = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
