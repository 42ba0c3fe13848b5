/*
 * Exposes the BansheeGz BGCcMath component to Lua scripts running under XLua. __Register fills two
 * sets of tables: the instance-side tables of methods, property getters and setters, an integer
 * indexer and one event, and the class-side table whose call creates a new instance. Each entry
 * point is a static callback that receives only the Lua state. It looks up the ObjectTranslator
 * for that state, reads self from stack slot 1 and the arguments after it, picks an overload by
 * argument count and Lua type, calls the component and pushes the results back. Any C# exception
 * raised along the way becomes a Lua error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state of its own. Every member is a static function keyed only by the Lua state
    /// pointer, and each call gets its translator from ObjectTranslatorPool, so the same callbacks
    /// serve any state for which a translator has been registered.
    /// </summary>
    public class BansheeGzBGSplineComponentsBGCcMathWrap 
	{
        /// <summary>
        /// Until this has run for a given state, none of the names below resolve from Lua. It works
        /// in two phases. The object phase fills the tables consulted when Lua indexes or calls
        /// members on an instance, and the class phase fills the table consulted when Lua calls the
        /// type itself. Each Begin call is paired with its End call for the same type, with the
        /// registrations placed between them.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // This translator belongs to the state L and does every conversion between Lua stack
            // values and C# objects in this method.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The same Type object is passed to both the object phase and the class phase, so both
			// register against exactly the same type.
			System.Type type = typeof(BansheeGz.BGSpline.Components.BGCcMath);
			// The counts after the translator are for metamethods, methods, getters and setters.
			// There are 0 metamethods, then 19 methods (18 instance methods plus the ChangedMath
			// event, which is registered as a method), 17 getters and 11 setters. These match the
			// RegisterFunc calls that follow, so adding or removing a registration means updating
			// the matching number here.
			Utils.BeginObjectRegister(type, L, translator, 0, 19, 17, 11, -1);
			
			
			// Method names are the keys Lua uses. Lua calls them with colon syntax, so self
			// arrives at stack slot 1 and the first real argument at slot 2, and each callback's
			// stack count includes self.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDestroy", _m_OnDestroy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnsureMathIsCreated", _m_EnsureMathIsCreated);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Recalculate", _m_Recalculate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsCalculated", _m_IsCalculated);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClampDistance", _m_ClampDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDistance", _m_GetDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcByDistanceRatio", _m_CalcByDistanceRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionByDistanceRatio", _m_CalcPositionByDistanceRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcTangentByDistanceRatio", _m_CalcTangentByDistanceRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionAndTangentByDistanceRatio", _m_CalcPositionAndTangentByDistanceRatio);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcByDistance", _m_CalcByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionByDistance", _m_CalcPositionByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcTangentByDistance", _m_CalcTangentByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionAndTangentByDistance", _m_CalcPositionAndTangentByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcPositionByClosestPoint", _m_CalcPositionByClosestPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcSectionIndexByDistance", _m_CalcSectionIndexByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CalcSectionIndexByDistanceRatio", _m_CalcSectionIndexByDistanceRatio);
			// The event sits in the method table rather than behind a getter. Lua therefore
			// subscribes by calling it, passing "+" or "-" and a function. _e_ChangedMath
			// describes the slot layout it expects.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangedMath", _e_ChangedMath);
			
			// Getters run when Lua reads a field of an instance. Six of the seventeen properties
			// (Error, Warning, Info, SupportHandles, SupportHandlesSettings and Math) have no
			// matching setter below, so Lua can read them but no assignment path is registered for
			// them here.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MathType", _g_get_MathType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SectionParts", _g_get_SectionParts);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "OptimizeStraightLines", _g_get_OptimizeStraightLines);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Tolerance", _g_get_Tolerance);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Fields", _g_get_Fields);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "UsePositionToCalculateTangents", _g_get_UsePositionToCalculateTangents);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpdateMode", _g_get_UpdateMode);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "RendererForUpdateCheck", _g_get_RendererForUpdateCheck);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Error", _g_get_Error);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Warning", _g_get_Warning);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Info", _g_get_Info);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SupportHandles", _g_get_SupportHandles);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SupportHandlesSettings", _g_get_SupportHandlesSettings);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpheresScale", _g_get_SpheresScale);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpheresColor", _g_get_SpheresColor);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpheresCount", _g_get_SpheresCount);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Math", _g_get_Math);
			
			// Setters run when Lua assigns a field of an instance, with the instance at slot 1 and
			// the new value at slot 2. Only the eleven names listed here accept assignment through
			// this wrapper.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MathType", _s_set_MathType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SectionParts", _s_set_SectionParts);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "OptimizeStraightLines", _s_set_OptimizeStraightLines);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Tolerance", _s_set_Tolerance);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Fields", _s_set_Fields);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "UsePositionToCalculateTangents", _s_set_UsePositionToCalculateTangents);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "UpdateMode", _s_set_UpdateMode);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "RendererForUpdateCheck", _s_set_RendererForUpdateCheck);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SpheresScale", _s_set_SpheresScale);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SpheresColor", _s_set_SpheresColor);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SpheresCount", _s_set_SpheresCount);
			
			// Passes __CSIndexer as the indexer hook, so reading obj[n] with a numeric key can
			// reach the component's own C# indexer. Every other hook is passed as null, so no
			// handler for assigning by index is wired here.
			Utils.EndObjectRegister(type, L, translator, __CSIndexer, null, null, null, null);

			// The class phase makes __CreateInstance the function that runs when Lua calls the
			// type. The trailing 0, 0 mean no static getters or setters, and nothing is registered
			// between this call and EndClassRegister.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			// Closes the class phase begun above. This call and BeginClassRegister must stay
			// paired for the same type.
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute lets native Lua code call this static method in ahead-of-time builds.
		/// Every callback in this class carries it and has the same lua_CSFunction shape: it takes
		/// the state and returns how many results it left on the Lua stack.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			// The try wraps both the lookup and the construction, so a failure in either is
			// reported to Lua rather than escaping into native code.
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Calling the class table from Lua passes the table itself as the first argument,
				// so a stack top of 1 means the constructor was called with no arguments. Only a
				// parameterless constructor is offered. Any extra argument skips this branch and
				// ends in the invalid-arguments error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					BansheeGz.BGSpline.Components.BGCcMath __cl_gen_ret = new BansheeGz.BGSpline.Components.BGCcMath();
					// Pushing the new object hands Lua a reference to it. The return of 1 tells
					// Lua that exactly one result is on the stack.
					translator.Push(L, __cl_gen_ret);
                    
					return 1;
				}
                
			} catch(System.Exception __gen_e) {
				// An exception from the constructor or from Push becomes a Lua error whose text is
				// "c# exception:" followed by the exception's ToString output, so the C# stack
				// trace is visible on the Lua side.
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            
            // Reached only when the argument count did not match, so the message names the
            // constructor rather than reporting an exception.
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath constructor!");
            
        }
		
		
		/// <summary>
		/// Follows a two-result protocol. When it handles the access it pushes true and then the
		/// value, returning 2. When it does not, it pushes only false and returns 1. The caller can
		/// therefore tell "not handled" apart from a handled access whose value happens to be nil
		/// or false.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        public static int __CSIndexer(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Handles the access only when slot 1 holds something assignable to BGCcMath and
                // the key at slot 2 is a Lua number. A string key or any other receiver falls
                // through to the single false result below. For example, m[2] reaches
                // gen_to_be_invoked[2].
                if(translator.Assignable<BansheeGz.BGSpline.Components.BGCcMath>(L, 1) && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                    // The key is read as an integer because the component's indexer takes an int.
                    // An integral float key such as 2.0 arrives as 2.
                    int gen_index = LuaAPI.xlua_tointeger(L, 2);
                    
                    // True goes on the stack before the value, so the two results come out as the
                    // flag first and the item second.
                    LuaAPI.lua_pushboolean(L, true);
                    // If the indexer throws, the catch below turns the exception into a Lua error,
                    // even though true has already been pushed.
                    translator.Push(L, gen_to_be_invoked[gen_index]);
                    return 2;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The not-handled path leaves a single false result and no value.
            LuaAPI.lua_pushboolean(L, false);
            return 1;
        }
		
		
		/// <summary>
		/// Takes only self from slot 1 and returns no results. The stack count is never checked, so
		/// any arguments Lua passes after self are ignored.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Start(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // FastGetCSObj reads slot 1 without checking its type first. The cast throws for
			    // any other C# type, and a null self makes the call below throw. In both cases the
			    // catch reports a Lua error.
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
			    
                    gen_to_be_invoked.Start(  );
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		/// <summary>
		/// Same shape as _m_Start: self only, no results, and any extra arguments are ignored.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnDestroy(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
			    
                    gen_to_be_invoked.OnDestroy(  );
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		/// <summary>
		/// Self only and no results. Lua learns of a failure only through a raised error, since
		/// nothing is returned to inspect.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EnsureMathIsCreated(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
			    
                    gen_to_be_invoked.EnsureMathIsCreated(  );
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		/// <summary>
		/// Offers two overloads. Because the stack count includes self, m:Recalculate(true) gives a
		/// count of 2 and takes the boolean branch, while m:Recalculate() gives a count of 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Recalculate(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		// The branch requires a real Lua boolean. m:Recalculate(1) and
            		// m:Recalculate(nil) both have count 2 but fail the type test, skip the
            		// count-1 branch as well, and end in the invalid-arguments error.
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 2);
            		    
            		    gen_to_be_invoked.Recalculate( forceRecalculate );
            		    
            		    
            		    
            		    return 0;
            		}
            		if(gen_param_count == 1) 
            		{
            		    
            		    gen_to_be_invoked.Recalculate(  );
            		    
            		    
            		    
            		    return 0;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached for any argument shape not matched above, including two or more arguments
            // after self.
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.Recalculate!");
        }
        
		/// <summary>
		/// Has a single overload, so no count or type checks are made. Whatever translator.Get
		/// yields from slot 2 is passed straight to IsCalculated.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsCalculated(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
			    // The declaration and the Get call share one line. The out parameter is how Get
			    // hands back the converted Field value.
			    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field field;translator.Get(L, 2, out field);
			    
			    	bool gen_ret = gen_to_be_invoked.IsCalculated( field );
                    // The C# bool is pushed as a Lua boolean, which is the single result Lua
                    // receives.
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		/// <summary>
		/// A single overload with no type checks. lua_tonumber returns 0 for a value that is
		/// neither a number nor a numeric string. So m:ClampDistance("x") clamps 0 instead of
		/// raising an error, while m:ClampDistance("12.5") clamps 12.5.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClampDistance(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
			    // The Lua number is a double and is narrowed to float here. For example, 0.1
			    // becomes the nearest float, about 0.100000001.
			    float distance = (float)LuaAPI.lua_tonumber(L, 2);
			    
			    	float gen_ret = gen_to_be_invoked.ClampDistance( distance );
                    // The float result widens back to a double when pushed, so Lua sees the
                    // float's exact value rather than a rounded decimal.
                    LuaAPI.lua_pushnumber(L, gen_ret);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		/// <summary>
		/// Chooses between GetDistance(int) and GetDistance() by stack count. m:GetDistance(3) has
		/// count 2 and a number at slot 2, so it reads 3 and returns that overload's float.
		/// m:GetDistance() has count 1 and calls the parameterless form.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetDistance(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    // xlua_tointeger reads the index as an integer, so a Lua float such as 3.0
            		    // arrives as 3.
            		    int index = LuaAPI.xlua_tointeger(L, 2);
            		    
            		    	float gen_ret = gen_to_be_invoked.GetDistance( index );
                            LuaAPI.lua_pushnumber(L, gen_ret);
            		    
            		    
            		    return 1;
            		}
            		if(gen_param_count == 1) 
            		{
            		    
            		    	float gen_ret = gen_to_be_invoked.GetDistance(  );
                            LuaAPI.lua_pushnumber(L, gen_ret);
            		    
            		    
            		    return 1;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Any other shape ends here, such as a string index (count 2 but not a number) or two
            // arguments (count 3).
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.GetDistance!");
        }
        
		/// <summary>
		/// Tries four shapes in order: (ratio, force), (ratio), (field, value, force) and (field,
		/// value). The ratio shapes call an overload with an out tangent and return two results,
		/// position then tangent. The field shapes return a single vector. For example, local p, t
		/// = m:CalcByDistanceRatio(0.5) has count 2 with a number at slot 2, so it takes the second
		/// branch and yields both vectors.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcByDistanceRatio(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		// Count 3 alone does not decide the branch. The types at slots 2 and 3
            		// separate (ratio, force) here from (field, value) in the last branch.
            		if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    float distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
            		    // The tangent local is filled by the call's out parameter and then pushed
            		    // as a second result. Lua callers receive it as an extra return value and
            		    // pass nothing for it.
            		    UnityEngine.Vector3 tangent;
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistanceRatio( distanceRatio, out tangent, forceRecalculate );
                            // Position is pushed first and tangent second. A caller writing local
                            // p = m:CalcByDistanceRatio(0.5, true) keeps only the position, and
                            // Lua drops the tangent.
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 2;
            		}
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    float distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
            		    UnityEngine.Vector3 tangent;
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistanceRatio( distanceRatio, out tangent );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 2;
            		}
            		// The field shapes take a Field value at slot 2 and then an axis value. The
            		// overload they reach has no out tangent, which is why these branches return
            		// only 1.
            		if(gen_param_count == 4&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field field;translator.Get(L, 2, out field);
            		    float byAxisValue = (float)LuaAPI.lua_tonumber(L, 3);
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 4);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistanceRatio( field, byAxisValue, forceRecalculate );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		if(gen_param_count == 3&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field field;translator.Get(L, 2, out field);
            		    float byAxisValue = (float)LuaAPI.lua_tonumber(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistanceRatio( field, byAxisValue );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when no shape matched, for example a single boolean argument, or a ratio
            // followed by something that is not a boolean.
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.CalcByDistanceRatio!");
        }
        
		/// <summary>
		/// Accepts two shapes: (ratio, force) with count 3 and (ratio) with count 2. Both push only
		/// the position vector. The force flag must be a real Lua boolean, so
		/// m:CalcPositionByDistanceRatio(0.25, 1) matches neither branch and raises the
		/// invalid-arguments error.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcPositionByDistanceRatio(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    float distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByDistanceRatio( distanceRatio, forceRecalculate );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    float distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByDistanceRatio( distanceRatio );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.CalcPositionByDistanceRatio!");
        }
        
		/// <summary>
		/// Mirrors the position variant above with the same two shapes and the same boolean rule,
		/// returning the tangent vector as its single result.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcTangentByDistanceRatio(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    float distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByDistanceRatio( distanceRatio, forceRecalculate );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    float distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByDistanceRatio( distanceRatio );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.CalcTangentByDistanceRatio!");
        }
        
		/// <summary>
		/// Uses the same two shapes as the ratio variants above, but the overload it reaches has an
		/// out tangent. Both branches therefore return two results: position, then tangent.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcPositionAndTangentByDistanceRatio(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    float distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
            		    UnityEngine.Vector3 tangent;
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionAndTangentByDistanceRatio( distanceRatio, out tangent, forceRecalculate );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 2;
            		}
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    float distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
            		    UnityEngine.Vector3 tangent;
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionAndTangentByDistanceRatio( distanceRatio, out tangent );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 2;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.CalcPositionAndTangentByDistanceRatio!");
        }
        
		/// <summary>
		/// Uses the same four-shape dispatch as CalcByDistanceRatio, with an absolute distance in
		/// place of a ratio. The distance shapes return position and tangent, and the field shapes
		/// return one vector. For example, m:CalcByDistance(field, 4.0, true) has count 4 and takes
		/// the third branch.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcByDistance(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    float distance = (float)LuaAPI.lua_tonumber(L, 2);
            		    UnityEngine.Vector3 tangent;
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistance( distance, out tangent, forceRecalculate );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 2;
            		}
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    float distance = (float)LuaAPI.lua_tonumber(L, 2);
            		    UnityEngine.Vector3 tangent;
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistance( distance, out tangent );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 2;
            		}
            		if(gen_param_count == 4&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field field;translator.Get(L, 2, out field);
            		    // In the field shapes the distance moves to slot 3, because slot 2 holds
            		    // the field.
            		    float distance = (float)LuaAPI.lua_tonumber(L, 3);
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 4);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistance( field, distance, forceRecalculate );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		if(gen_param_count == 3&& translator.Assignable<BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Field field;translator.Get(L, 2, out field);
            		    float distance = (float)LuaAPI.lua_tonumber(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcByDistance( field, distance );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when no shape matched, including calls with no argument after self.
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.CalcByDistance!");
        }
        
		/// <summary>
		/// Accepts two shapes, (distance, force) with count 3 and (distance) with count 2. Each
		/// pushes one position vector.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcPositionByDistance(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    float distance = (float)LuaAPI.lua_tonumber(L, 2);
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByDistance( distance, forceRecalculate );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    float distance = (float)LuaAPI.lua_tonumber(L, 2);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByDistance( distance );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // As in the other distance callbacks, a non-boolean flag or a non-number distance ends
            // here.
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.CalcPositionByDistance!");
        }
        
		/// <summary>
		/// Uses the same dispatch as CalcPositionByDistance and returns the tangent vector as its
		/// single result.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcTangentByDistance(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    float distance = (float)LuaAPI.lua_tonumber(L, 2);
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByDistance( distance, forceRecalculate );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    float distance = (float)LuaAPI.lua_tonumber(L, 2);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcTangentByDistance( distance );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.CalcTangentByDistance!");
        }
        
		/// <summary>
		/// Works like CalcPositionByDistance, but returns two results, position then tangent, with
		/// the tangent taken from the out parameter.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcPositionAndTangentByDistance(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    float distance = (float)LuaAPI.lua_tonumber(L, 2);
            		    UnityEngine.Vector3 tangent;
            		    bool forceRecalculate = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionAndTangentByDistance( distance, out tangent, forceRecalculate );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 2;
            		}
            		if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) 
            		{
            		    float distance = (float)LuaAPI.lua_tonumber(L, 2);
            		    UnityEngine.Vector3 tangent;
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionAndTangentByDistance( distance, out tangent );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 2;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.CalcPositionAndTangentByDistance!");
        }
        
		/// <summary>
		/// Maps the closest-point overloads: a point at slot 2, optionally followed by one or two
		/// booleans that choose whether to skip section and point optimizations. Branches are
		/// tested top to bottom and the first whose checks pass wins, which also fixes how many
		/// results Lua receives for that call.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcPositionByClosestPoint(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
            
            		
            		int gen_param_count = LuaAPI.lua_gettop(L);
            		
            		// Assignable<Vector3> checks that slot 2 can become a UnityEngine.Vector3, and
            		// both flags after it must be real Lua booleans. For example,
            		// m:CalcPositionByClosestPoint(p, true, false) has count 4, matches here and
            		// returns only the position.
            		if(gen_param_count == 4&&translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) && (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    // translator.Get converts slot 2 into the Vector3 that the call receives
            		    // as globalPoint.
            		    UnityEngine.Vector3 globalPoint;translator.Get(L, 2, out globalPoint);
            		    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
            		    bool skipPointsOptimization = LuaAPI.lua_toboolean(L, 4);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( globalPoint, skipSectionsOptimization, skipPointsOptimization );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		// This shape has one flag: count 3 with a boolean at slot 3. It passes only
            		// skipSectionsOptimization to the two-argument overload.
            		if(gen_param_count == 3&&translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    UnityEngine.Vector3 globalPoint;translator.Get(L, 2, out globalPoint);
            		    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( globalPoint, skipSectionsOptimization );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		// This shape takes only the point: count 2, and it returns just the position.
            		if(gen_param_count == 2&&translator.Assignable<UnityEngine.Vector3>(L, 2)) 
            		{
            		    UnityEngine.Vector3 globalPoint;translator.Get(L, 2, out globalPoint);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( globalPoint );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
            		    
            		    
            		    return 1;
            		}
            		// This shape also receives an out distance and pushes it after the position,
            		// for two results.
            		if(gen_param_count == 4&&translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) && (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    UnityEngine.Vector3 globalPoint;translator.Get(L, 2, out globalPoint);
            		    float distance;
            		    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
            		    bool skipPointsOptimization = LuaAPI.lua_toboolean(L, 4);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( globalPoint, out distance, skipSectionsOptimization, skipPointsOptimization );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            // The float distance goes to Lua with lua_pushnumber, so it arrives as
                            // a plain number following the position vector.
                            LuaAPI.lua_pushnumber(L, distance);
                            
            		    
            		    
            		    return 2;
            		}
            		if(gen_param_count == 3&&translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    UnityEngine.Vector3 globalPoint;translator.Get(L, 2, out globalPoint);
            		    float distance;
            		    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( globalPoint, out distance, skipSectionsOptimization );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            LuaAPI.lua_pushnumber(L, distance);
                            
            		    
            		    
            		    return 2;
            		}
            		if(gen_param_count == 2&&translator.Assignable<UnityEngine.Vector3>(L, 2)) 
            		{
            		    UnityEngine.Vector3 globalPoint;translator.Get(L, 2, out globalPoint);
            		    float distance;
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( globalPoint, out distance );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            LuaAPI.lua_pushnumber(L, distance);
                            
            		    
            		    
            		    return 2;
            		}
            		// The widest shape adds an out tangent after the out distance, and reads its
            		// flags from slots 3 and 4 like the first shape.
            		if(gen_param_count == 4&&translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) && (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    UnityEngine.Vector3 globalPoint;translator.Get(L, 2, out globalPoint);
            		    float distance;
            		    UnityEngine.Vector3 tangent;
            		    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
            		    bool skipPointsOptimization = LuaAPI.lua_toboolean(L, 4);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( globalPoint, out distance, out tangent, skipSectionsOptimization, skipPointsOptimization );
                            // Three results, in order: position, distance, then the tangent
                            // vector.
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            LuaAPI.lua_pushnumber(L, distance);
                            
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 3;
            		}
            		if(gen_param_count == 3&&translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)) 
            		{
            		    UnityEngine.Vector3 globalPoint;translator.Get(L, 2, out globalPoint);
            		    float distance;
            		    UnityEngine.Vector3 tangent;
            		    bool skipSectionsOptimization = LuaAPI.lua_toboolean(L, 3);
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( globalPoint, out distance, out tangent, skipSectionsOptimization );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            LuaAPI.lua_pushnumber(L, distance);
                            
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 3;
            		}
            		// The point-only form of the three-result shape, with no flags read from the
            		// stack.
            		if(gen_param_count == 2&&translator.Assignable<UnityEngine.Vector3>(L, 2)) 
            		{
            		    UnityEngine.Vector3 globalPoint;translator.Get(L, 2, out globalPoint);
            		    float distance;
            		    UnityEngine.Vector3 tangent;
            		    
            		    	UnityEngine.Vector3 gen_ret = gen_to_be_invoked.CalcPositionByClosestPoint( globalPoint, out distance, out tangent );
                            translator.PushUnityEngineVector3(L, gen_ret);
                        
                            LuaAPI.lua_pushnumber(L, distance);
                            
                        
                            translator.PushUnityEngineVector3(L, tangent);
                        
            		    
            		    
            		    return 3;
            		}
            		
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when slot 2 cannot become a Vector3, a flag is not a boolean, or the count
            // is outside 2 to 4.
            return LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.CalcPositionByClosestPoint!");
        }
        
		/// <summary>
		/// A single overload without checks. The distance follows the lua_tonumber rule, so a
		/// non-numeric argument is treated as 0. The int result is pushed as a Lua integer.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcSectionIndexByDistance(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
			    float distance = (float)LuaAPI.lua_tonumber(L, 2);
			    
			    	int gen_ret = gen_to_be_invoked.CalcSectionIndexByDistance( distance );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		/// <summary>
		/// Same as the distance version but takes a ratio at slot 2. A missing argument reads as 0,
		/// because lua_tonumber returns 0 for nil.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CalcSectionIndexByDistanceRatio(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
            
			    float distanceRatio = (float)LuaAPI.lua_tonumber(L, 2);
			    
			    	int gen_ret = gen_to_be_invoked.CalcSectionIndexByDistanceRatio( distanceRatio );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
        /// <summary>
        /// Each getter reads self at slot 1 and pushes one value. MathType is an enum (its setter
        /// reads a MathTypeEnum), so it goes through the general translator.Push rather than a
        /// number push.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MathType(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.MathType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed with xlua_pushinteger because the property is an int, so Lua sees an integer
        /// rather than a float.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SectionParts(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SectionParts);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed as a Lua boolean, so Lua receives true or false directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_OptimizeStraightLines(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.OptimizeStraightLines);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed as a Lua number. The float widens to double, so 0.1f shows in Lua as about
        /// 0.100000001490116, not 0.1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Tolerance(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.Tolerance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Fields is a BGCurveBaseMath.Fields value (its setter reads that type), pushed through
        /// the translator the same way as MathType.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Fields(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Fields);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_UsePositionToCalculateTangents(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.UsePositionToCalculateTangents);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// UpdateMode is a BGCcMath.UpdateModeEnum value, as its setter shows, and is pushed
        /// through the translator like the other enums.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_UpdateMode(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.UpdateMode);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The Renderer is pushed as a C# object reference, so Lua receives a handle to the
        /// component's Renderer instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RendererForUpdateCheck(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.RendererForUpdateCheck);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Error, Warning and Info are strings pushed with lua_pushstring. No setters are
        /// registered for them, so from Lua they are read-only.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Error(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Error);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Warning(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Warning);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Info(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Info);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// SupportHandles and SupportHandlesSettings are booleans with getters only, so Lua can
        /// read them but has no registered way to set them.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SupportHandles(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.SupportHandles);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SupportHandlesSettings(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.SupportHandlesSettings);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed as a Lua number, widened from float in the same way as Tolerance.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SpheresScale(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.SpheresScale);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The Color goes through the translator's dedicated UnityEngine.Color push, just as the
        /// Vector3 results elsewhere use the Vector3 push.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SpheresColor(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineColor(L, gen_to_be_invoked.SpheresColor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushed with xlua_pushinteger, since the property is an int.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SpheresCount(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SpheresCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Math is read-only from Lua and pushed as a C# object, so what Lua can do with it depends
        /// on how its own type is exposed to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Math(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Math);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        /// <summary>
        /// Each setter reads the new value from slot 2 and returns 0, because an assignment yields
        /// nothing to Lua. Here the enum is converted by translator.Get into a local before it is
        /// assigned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MathType(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                    BansheeGz.BGSpline.Components.BGCcMath.MathTypeEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.MathType = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SectionParts(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                // xlua_tointeger reads the new count, so an integral float such as 8.0 arrives as
                // 8.
                gen_to_be_invoked.SectionParts = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_OptimizeStraightLines(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules: only nil and false give false. So
                // m.OptimizeStraightLines = 0 sets true.
                gen_to_be_invoked.OptimizeStraightLines = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Tolerance(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                // lua_tonumber converts a numeric string such as "0.01", treats anything else
                // non-numeric as 0, and the double is then narrowed to float.
                gen_to_be_invoked.Tolerance = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Fields(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                    // The Fields value is converted by the translator into a local and then
                    // assigned in one step.
                    BansheeGz.BGSpline.Curve.BGCurveBaseMath.Fields gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.Fields = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_UsePositionToCalculateTangents(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                // Uses the same Lua truth rule as OptimizeStraightLines: any value other than nil
                // or false sets true.
                gen_to_be_invoked.UsePositionToCalculateTangents = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_UpdateMode(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                    // The UpdateModeEnum value is converted by the translator before assignment,
                    // just like MathType.
                    BansheeGz.BGSpline.Components.BGCcMath.UpdateModeEnum gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.UpdateMode = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_RendererForUpdateCheck(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 with Renderer as the target type, and the result is
                // cast before assignment. A non-null value of another type makes the cast throw,
                // and the catch reports it as a Lua error.
                gen_to_be_invoked.RendererForUpdateCheck =(UnityEngine.Renderer)translator.GetObject(L, 2, typeof(UnityEngine.Renderer));
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SpheresScale(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                // Uses the same lua_tonumber and narrowing rules as Tolerance.
                gen_to_be_invoked.SpheresScale = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SpheresColor(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                    // The Color at slot 2 is converted by the translator into a local and then
                    // assigned.
                    UnityEngine.Color gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.SpheresColor = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SpheresCount(System.IntPtr L)
        {
            try {			
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                // xlua_tointeger reads the integer value, so 5.0 arrives as 5.
                gen_to_be_invoked.SpheresCount = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Handles subscription from Lua as m:ChangedMath("+", f) or m:ChangedMath("-", f). Slot 1
        /// is self, slot 2 is the operator string and slot 3 is the function, which GetDelegate
        /// wraps as a System.EventHandler.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_ChangedMath(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            	int gen_param_count = LuaAPI.lua_gettop(L);
            
                BansheeGz.BGSpline.Components.BGCcMath gen_to_be_invoked = (BansheeGz.BGSpline.Components.BGCcMath)translator.FastGetCSObj(L, 1);
                
                // The delegate is resolved before the count is checked. A call whose third
                // argument is missing or cannot be converted therefore reports the #3 message
                // instead of the invalid-arguments one.
                System.EventHandler gen_delegate = translator.GetDelegate<System.EventHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need System.EventHandler!");
                }
                
            	// Exactly three stack slots are accepted. With the count right, only the strings
            	// "+" and "-" do anything, and any other operator falls through to the error
            	// below.
            	if (gen_param_count == 3) 
            	{
            	    if(LuaAPI.xlua_is_eq_str(L, 2, "+")) 
            	    {
                            // Adding attaches the wrapped function to the C# event, so it runs
                            // each time the component raises ChangedMath.
                            gen_to_be_invoked.ChangedMath += gen_delegate;
                            return 0;
                    }
            	    if(LuaAPI.xlua_is_eq_str(L, 2, "-")) 
            	    {
                            // Removing a handler that is not currently attached leaves the event
                            // unchanged, as with any C# event removal.
                            gen_to_be_invoked.ChangedMath -= gen_delegate;
                            return 0;
                    }
            	}
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // This message covers both a wrong argument count and an operator string other than
            // "+" or "-".
            LuaAPI.luaL_error(L, "invalid arguments to BansheeGz.BGSpline.Components.BGCcMath.ChangedMath!");
            return 0;
        }
    }
}
