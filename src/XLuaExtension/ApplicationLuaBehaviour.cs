/*
 * Relays Unity's application focus, pause and quit messages to same-named functions on the bound
 * Lua table, passing the table as the first argument.
 */
namespace XLuaExtension
{
    using System;
    using XLua;

    public class ApplicationLuaBehaviour : BaseLuaBehaviour<ApplicationLuaBehaviour>
    {
        private Action<LuaTable, bool> luaOnApplicationFocus;
        private Action<LuaTable, bool> luaOnApplicationPause;
        private Action<LuaTable> luaOnApplicationQuit;

        /// <summary>
        /// 绑定到lua时执行的初始化方法
        /// </summary>
        public override void Init()
        {
            // Each delegate is fetched once, after Bind sets self; a message is skipped while its
            // field is null.
            self.Get("OnApplicationFocus", out this.luaOnApplicationFocus);
            self.Get("OnApplicationPause", out this.luaOnApplicationPause);
            self.Get("OnApplicationQuit", out this.luaOnApplicationQuit);
        }

        private void OnApplicationFocus(bool focusStatus)
        {
            if (this.luaOnApplicationFocus != null)
                this.luaOnApplicationFocus(self, focusStatus);
        }

        /// <summary>
        /// Unity passes true when the application pauses and false when it resumes.
        /// </summary>
        private void OnApplicationPause(bool pauseStatus)
        {
            if (this.luaOnApplicationPause != null)
                this.luaOnApplicationPause(self, pauseStatus);
        }

        private void OnApplicationQuit()
        {
            if (this.luaOnApplicationQuit != null)
                this.luaOnApplicationQuit(self);
        }
    }
}
