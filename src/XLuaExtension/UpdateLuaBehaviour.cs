/*
 * Drives the bound Lua table's Update function through UpdateManager while the component is
 * enabled. It registers in OnEnable and unregisters in OnDisable.
 */
using System;
using XLua;
using NorvaBex.GameClient;
namespace XLuaExtension
{
    public class UpdateLuaBehaviour : BaseLuaBehaviour<UpdateLuaBehaviour>
    {
        Action<LuaTable> luaUpdate;
        public override void Init()
        {
            self.Get("Update", out luaUpdate);
        }

        void OnEnable()
        {
            Singleton<UpdateManager>.GetInstance().AddHandler(DoUpdate, this);
        }

        void OnDisable()
        {
            Singleton<UpdateManager>.GetInstance().RemoveHandler(DoUpdate);
        }

        void DoUpdate()
        {
            // Calls the stored function with the table itself as its argument, and does nothing
            // when no function was stored.
            if (luaUpdate != null)
            {
                luaUpdate(self);
            }
        }
    }
}
