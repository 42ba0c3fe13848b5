/*
 * Exposes the static file helpers of NorvaBex.GameClient.AssetUtil to Lua scripts through xLua.
 * __Register builds an instance metatable with no members, and a class table holding a constructor
 * stub plus ReadFile, FileExist and FileLength. Each static stub reads the path from Lua stack
 * slot 1, calls the C# helper, pushes one result and returns 1. Any C# exception is turned into a
 * Lua error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class NorvaBexGameClientAssetUtilWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(NorvaBex.GameClient.AssetUtil);
            // All object-side counts are zero because Lua reaches AssetUtil only through its class
            // table, so instances get no methods, getters or setters.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 4, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ReadFile", _m_ReadFile_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FileExist", _m_FileExist_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FileLength", _m_FileLength_xlua_st_);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When the class table is called, Lua passes that table as the first value. A
                // stack of exactly one value therefore means a call with no arguments; anything
                // else falls through to the invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    NorvaBex.GameClient.AssetUtil result = new NorvaBex.GameClient.AssetUtil();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // Catches exceptions thrown by the AssetUtil constructor or while pushing the new
                // object.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to NorvaBex.GameClient.AssetUtil constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadFile_xlua_st_(RealStatePtr L)
        {
            try
            {
                // The helper is static, so there is no self on the stack and the path is the first
                // value.
                string path = LuaAPI.lua_tostring(L, 1);
                byte[] content = NorvaBex.GameClient.AssetUtil.ReadFile(path);
                // The bytes go out as a Lua string, which can hold any byte values, so binary file
                // content reaches Lua unchanged.
                LuaAPI.lua_pushstring(L, content);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FileExist_xlua_st_(RealStatePtr L)
        {
            try
            {
                string path = LuaAPI.lua_tostring(L, 1);
                bool exists = NorvaBex.GameClient.AssetUtil.FileExist(path);
                LuaAPI.lua_pushboolean(L, exists);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FileLength_xlua_st_(RealStatePtr L)
        {
            try
            {
                string path = LuaAPI.lua_tostring(L, 1);
                int length = NorvaBex.GameClient.AssetUtil.FileLength(path);
                // The int result becomes a Lua integer, so lengths stay within the range of
                // FileLength's int return type.
                LuaAPI.xlua_pushinteger(L, length);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
