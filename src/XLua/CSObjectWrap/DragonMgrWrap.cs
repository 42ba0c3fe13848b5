/*
 * Gives Lua access to DragonMgr's static GetDragonFish method. __Register sets up no instance
 * members, installs a creator that refuses construction, and adds GetDragonFish to the class table
 * under that name. The wrapper reads a name from the first Lua argument, calls into C#, and pushes
 * the returned armature component back, turning any C# exception into a Lua error.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;using System;using System.Collections.Generic;
using UnityEngine;
namespace XLua.CSObjectWrap
{
    public class DragonMgrWrap
    {
		public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(DragonMgr);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDragonFish", _m_GetDragonFish_xlua_st_);
            
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // Calling DragonMgr as a constructor from Lua always ends in this error; the type is
            // reachable only through its static method.
            return LuaAPI.luaL_error(L, "DragonMgr does not have a constructor!");
        }
		
		
        
		
        
        
        
		
		
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetDragonFish_xlua_st_(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                {
                    // Only the first argument is read as the name; extra arguments are ignored.
                    string _name = LuaAPI.lua_tostring(L, 1);
                    
                        DragonBones.UnityArmatureComponent gen_ret = DragonMgr.GetDragonFish( _name );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                // A thrown exception is reported with its full text after the prefix instead of
                // passing through the native Lua code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
