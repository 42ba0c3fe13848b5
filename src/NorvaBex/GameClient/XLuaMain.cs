/*
 * Update and OnDestroy do nothing while Env is null. OnDestroy sets it back to null, so a disposed
 * env is never ticked.
 */
using System;
using System.IO;
using UnityEngine;
using XLua;

namespace NorvaBex.GameClient
{
    // Lua入口: 创建LuaEnv, 注册wrap, 从Lua目录加载模块并运行main, 每帧Tick, 随组件销毁
    public class XLuaMain : MonoBehaviour
    {
        public LuaEnv Env { get; private set; }

        public void Init(GameContext game)
        {
            // Wraps are registered before new LuaEnv, and the loader is added before the require,
            // so main is resolved through LoadLua.
            XLua.CSObjectWrap.XLuaWrapRegister.Init();
            Env = new LuaEnv();
            Env.AddLoader(LoadLua);
            Env.DoString("require 'main'", "XLuaMain");
        }

        // 模块名a.b -> <程序目录>/Lua/a/b.lua
        private byte[] LoadLua(ref string filepath)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lua", filepath.Replace('.', '/') + ".lua");
            if (!File.Exists(path))
            {
                // Returning null tells xLua that this loader has no such module, and xLua then
                // tries its other loaders. "a.b" maps to Lua/a/b.lua.
                return null;
            }
            filepath = path;
            return File.ReadAllBytes(path);
        }

        void Update()
        {
            if (Env != null)
            {
                Env.Tick();
            }
        }

        void OnDestroy()
        {
            if (Env != null)
            {
                Env.Dispose();
                Env = null;
            }
        }
    }
}
