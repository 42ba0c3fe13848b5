/*
 * Relays 3D physics collision enter, stay and exit messages on its GameObject to same-named
 * functions on the bound Lua table, passing the table and the Collision.
 */
namespace XLuaExtension
{
    using System;
    using UnityEngine;
    using XLua;

    public class CollisionLuaBehaviour : BaseLuaBehaviour<CollisionLuaBehaviour>
    {
        private Action<LuaTable, Collision> luaOnCollisionEnter;
        private Action<LuaTable, Collision> luaOnCollisionStay;
        private Action<LuaTable, Collision> luaOnCollisionExit;

        /// <summary>
        /// 绑定到lua时执行的初始化方法
        /// </summary>
        public override void Init()
        {
            // Fetched once, after Bind sets self; each message is skipped while its delegate is
            // null.
            self.Get("OnCollisionEnter", out this.luaOnCollisionEnter);
            self.Get("OnCollisionStay", out this.luaOnCollisionStay);
            self.Get("OnCollisionExit", out this.luaOnCollisionExit);
        }

        private void OnCollisionEnter(Collision collision)
        {
            if (this.luaOnCollisionEnter != null)
                this.luaOnCollisionEnter(self, collision);
        }

        /// <summary>
        /// Unity calls this on every physics step while contact lasts, so the Lua handler runs at
        /// that rate.
        /// </summary>
        private void OnCollisionStay(Collision collision)
        {
            if (this.luaOnCollisionStay != null)
                this.luaOnCollisionStay(self, collision);
        }

        private void OnCollisionExit(Collision collision)
        {
            if (this.luaOnCollisionExit != null)
                this.luaOnCollisionExit(self, collision);
        }
    }
}
