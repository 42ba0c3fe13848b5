/*
 * Calls the bound Lua table's FixedUpdate function, passing the table, on each of Unity's fixed
 * physics steps. Nothing runs while the delegate fetched in Init is null.
 */
namespace XLuaExtension
{
    using System;
    using XLua;

    public class FixedUpdateLuaBehaviour : BaseLuaBehaviour<FixedUpdateLuaBehaviour>
    {
        private Action<LuaTable> luaFixedUpdate;

        /// <summary>
        /// 绑定到lua时执行的初始化方法
        /// </summary>
        public override void Init()
        {
            self.Get("FixedUpdate", out this.luaFixedUpdate);
        }

        private void FixedUpdate()
        {
            if (this.luaFixedUpdate != null)
                this.luaFixedUpdate(self);
        }
    }
}
