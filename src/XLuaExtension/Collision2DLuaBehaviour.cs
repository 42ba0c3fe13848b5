/*
 * Relays 2D physics collision enter, stay and exit messages on its GameObject to
 * OnCollisionEnter2D, OnCollisionStay2D and OnCollisionExit2D on the bound Lua table, passing the
 * table and the Collision2D.
 */
namespace XLuaExtension
{
    using System;
    using UnityEngine;
    using XLua;

    public class Collision2DLuaBehaviour : BaseLuaBehaviour<Collision2DLuaBehaviour>
    {
        private Action<LuaTable, Collision2D> luaOnCollisionEnter;
        private Action<LuaTable, Collision2D> luaOnCollisionStay;
        private Action<LuaTable, Collision2D> luaOnCollisionExit;

        /// <summary>
        /// 绑定到lua时执行的初始化方法
        /// </summary>
        public override void Init()
        {
            // Fetched once, after Bind sets self; each message is skipped while its delegate is
            // null.
            self.Get("OnCollisionEnter2D", out this.luaOnCollisionEnter);
            self.Get("OnCollisionStay2D", out this.luaOnCollisionStay);
            self.Get("OnCollisionExit2D", out this.luaOnCollisionExit);
        }

        private void OnCollisionEnter2D(Collision2D collision)
        {
            if (this.luaOnCollisionEnter != null)
                this.luaOnCollisionEnter(self, collision);
        }

        /// <summary>
        /// Unity calls this on every physics step while contact lasts, so the Lua handler runs at
        /// that rate.
        /// </summary>
        private void OnCollisionStay2D(Collision2D collision)
        {
            if (this.luaOnCollisionStay != null)
                this.luaOnCollisionStay(self, collision);
        }

        private void OnCollisionExit2D(Collision2D collision)
        {
            if (this.luaOnCollisionExit != null)
                this.luaOnCollisionExit(self, collision);
        }
    }
}
