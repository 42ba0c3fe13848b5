/*
 * Binds NorvaBex.GameClient.AssetsUpdater to Lua through xLua. __Register fills the instance
 * metatable with five method stubs and eight getter/setter pairs, and fills the class table with a
 * constructor and the static Instance accessor. Every instance stub takes the target object from
 * stack slot 1 with FastGetCSObj and reads its arguments from slot 2 onward. GetDelegate wraps Lua
 * functions as C# delegates. A stub's return value is the count of results it left on the Lua
 * stack: methods here and setters return 0, and getters return 1. Each stub catches C# exceptions
 * and raises them again as Lua errors with the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;

    public class NorvaBexGameClientAssetsUpdaterWrap
    {
        /// <summary>
        /// Each Begin call is paired with its End call, and RegisterFunc writes into whichever
        /// table is open. All object entries must therefore sit inside the first pair, and the
        /// class entries inside the second.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(NorvaBex.GameClient.AssetsUpdater);
            // The counts 0, 5, 8 and 8 match the metamethods, methods, getters and setters
            // registered below. Keep them in step with the RegisterFunc calls when exposed members
            // are added or removed.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 8, 8, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartUpdate", _m_StartUpdate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLocalVersion", _m_GetLocalVersion);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "needSencodPackage", _m_needSencodPackage);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StratSencodPackage", _m_StratSencodPackage);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DownloadSecond", _m_DownloadSecond);

            // Each field is registered under the same name in GETTER_IDX and SETTER_IDX: a Lua
            // read goes through the getter entry and a write through the setter entry. A name
            // present in only one table would leave that field read-only or write-only from Lua.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpdateComplete", _g_get_UpdateComplete);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnProgress", _g_get_OnProgress);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnError", _g_get_OnError);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "sumUpdateBytes", _g_get_sumUpdateBytes);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "sumLoadedBytes", _g_get_sumLoadedBytes);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "log", _g_get_log);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ignoreAssetBundle", _g_get_ignoreAssetBundle);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "couldContinue", _g_get_couldContinue);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "UpdateComplete", _s_set_UpdateComplete);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnProgress", _s_set_OnProgress);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnError", _s_set_OnError);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "sumUpdateBytes", _s_set_sumUpdateBytes);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "sumLoadedBytes", _s_set_sumLoadedBytes);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "log", _s_set_log);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ignoreAssetBundle", _s_set_ignoreAssetBundle);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "couldContinue", _s_set_couldContinue);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Besides the constructor, the class table exposes only the static Instance function;
            // no static fields are bound.
            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Instance", _m_Instance_xlua_st_);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The same rule as for any no-argument call: the class table passed by the call is
                // the single stack value. Passing any argument makes construction fail with the
                // invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    NorvaBex.GameClient.AssetsUpdater result = new NorvaBex.GameClient.AssetsUpdater();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to NorvaBex.GameClient.AssetsUpdater constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Instance_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // This path goes through AssetsUpdater.Instance(). Calling the class table instead
                // runs the public constructor and builds a new object on each call.
                NorvaBex.GameClient.AssetsUpdater result = NorvaBex.GameClient.AssetsUpdater.Instance();
                translator.Push(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StartUpdate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua callers must use colon syntax, such as obj:StartUpdate(config), so that the
                // object lands in slot 1. If slot 1 holds another C# type, the cast throws and the
                // catch turns that into a Lua error.
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // GetObject converts the Lua value in slot 2 to an AssetConfig, and the result is
                // then cast to that type.
                NorvaBex.GameClient.AssetConfig config = (NorvaBex.GameClient.AssetConfig)translator.GetObject(L, 2, typeof(NorvaBex.GameClient.AssetConfig));
                self.StartUpdate(config);
                // Returning 0 leaves Lua with no results from this call.
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetLocalVersion(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                string localVersion = self.GetLocalVersion();
                // The version string is pushed as the single result. A number-like string stays a
                // Lua string, not a number.
                LuaAPI.lua_pushstring(L, localVersion);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_needSencodPackage(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // The Lua function in slot 2 is wrapped as an Action<bool>. This stub pushes
                // nothing back, so anything needSencodPackage reports to Lua has to arrive through
                // that callback.
                Action<bool> callback = translator.GetDelegate<Action<bool>>(L, 2);
                self.needSencodPackage(callback);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StratSencodPackage(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules: only nil and false give false. Passing 0
                // or an empty string still yields true, and leaving slot 2 empty yields false.
                bool isInstallPackage = LuaAPI.lua_toboolean(L, 2);
                Action onComplete = translator.GetDelegate<Action>(L, 3);
                // The arguments are positional: slots 3, 4 and 5 hold the completion, progress and
                // error functions, in that order. The progress function receives a float and two
                // strings.
                Action<float, string, string> onProgress = translator.GetDelegate<Action<float, string, string>>(L, 4);
                // This error callback takes a single string, unlike the OnError field, which takes
                // an int and a string.
                Action<string> onError = translator.GetDelegate<Action<string>>(L, 5);
                self.StratSencodPackage(isInstallPackage, onComplete, onProgress, onError);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DownloadSecond(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only slot 1 is read, so extra Lua arguments are ignored.
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                self.DownloadSecond();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_UpdateComplete(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // The stored delegate is handed to the translator as a plain object, and the
                // translator chooses its Lua form.
                translator.Push(L, self.UpdateComplete);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // The return of 1 sits after the try, so every path that does not raise an error
            // reports the one value pushed inside it.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnProgress(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.OnProgress);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnError(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.OnError);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_sumUpdateBytes(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // The counter crosses to Lua as an integer through xlua_pushinteger. The setter
                // reads it back through the matching int path, xlua_tointeger.
                LuaAPI.xlua_pushinteger(L, self.sumUpdateBytes);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_sumLoadedBytes(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, self.sumLoadedBytes);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_log(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // The flag crosses as a real Lua boolean, so Lua code can test it directly without
                // comparing.
                LuaAPI.lua_pushboolean(L, self.log);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ignoreAssetBundle(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // Same boolean path as log: the C# bool becomes Lua true or false.
                LuaAPI.lua_pushboolean(L, self.ignoreAssetBundle);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_couldContinue(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // Lua can poll this flag at any time; the getter only reads the current value and
                // changes nothing.
                LuaAPI.lua_pushboolean(L, self.couldContinue);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_UpdateComplete(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // Assignment replaces the stored delegate rather than adding to it. Any callback
                // set earlier, from Lua or from C#, is dropped.
                self.UpdateComplete = translator.GetDelegate<Action>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Setters return 0 because a field write gives Lua no values back.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnProgress(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // OnProgress uses AssetsUpdater's own ProgressDelegate type, so the Lua function's
                // parameters must follow that delegate's signature.
                self.OnProgress = translator.GetDelegate<NorvaBex.GameClient.AssetsUpdater.ProgressDelegate>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnError(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // OnError receives an int and a string, unlike the single-string error callback
                // that StratSencodPackage takes.
                self.OnError = translator.GetDelegate<Action<int, string>>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_sumUpdateBytes(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // The value in slot 2 is read as an int, so both byte counters live in the same
                // 32-bit range on the get and set sides.
                self.sumUpdateBytes = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_sumLoadedBytes(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // Lua may reset or adjust the loaded-byte counter directly. Nothing here checks it
                // against sumUpdateBytes.
                self.sumLoadedBytes = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_log(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // Lua truth rules apply: writing 0 or an empty string sets log to true, and only
                // nil or false clear it.
                self.log = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ignoreAssetBundle(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // Uses the same truth rules as log, so Lua must write false or nil, not 0, to
                // clear ignoreAssetBundle.
                self.ignoreAssetBundle = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_couldContinue(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NorvaBex.GameClient.AssetsUpdater self = (NorvaBex.GameClient.AssetsUpdater)translator.FastGetCSObj(L, 1);
                // Uses the same truth rules again: any value other than nil or false stores true
                // in couldContinue.
                self.couldContinue = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
