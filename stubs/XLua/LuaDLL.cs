// Stand-in for xLua's native API layer (XLua.LuaDLL.Lua): the Lua C API calls the wraps make, mapped onto KeraLua (Lua 5.4).
using System;
using System.Text;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }
}

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        internal static KeraLua.Lua S(IntPtr L)
        {
            return KeraLua.Lua.FromIntPtr(L);
        }

        public static int lua_gettop(IntPtr L)
        {
            return S(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)(int)S(L).Type(idx);
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return S(L).ToBoolean(idx);
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return S(L).ToNumber(idx);
        }

        // Truncates toward zero like a C cast (10.7 -> 10); Lua 5.4's own conversion would give 0.
        public static int xlua_tointeger(IntPtr L, int idx)
        {
            KeraLua.Lua s = S(L);
            return s.IsInteger(idx) ? (int)s.ToInteger(idx) : (int)s.ToNumber(idx);
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] b = S(L).ToBuffer(idx, false);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            lua_pushstring(L, str == null ? null : Encoding.UTF8.GetBytes(str));
        }

        public static void lua_pushstring(IntPtr L, byte[] str)
        {
            if (str == null)
                S(L).PushNil();
            else
                S(L).PushBuffer(str);
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            S(L).PushNumber(number);
        }

        public static void xlua_pushinteger(IntPtr L, int n)
        {
            S(L).PushInteger(n);
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            S(L).PushBoolean(b);
        }

        public static bool xlua_is_eq_str(IntPtr L, int idx, string str)
        {
            if (lua_type(L, idx) != LuaTypes.LUA_TSTRING)
                return false;
            return lua_tostring(L, idx) == str;
        }

        // Never unwinds: the message is recorded and the Lua-side trampoline around the
        // calling C# function raises it with error() once the C# function has returned.
        public static int luaL_error(IntPtr L, string message)
        {
            ObjectTranslatorPool.Instance.Find(L).SetPendingError(L, message);
            return 0;
        }
    }
}
