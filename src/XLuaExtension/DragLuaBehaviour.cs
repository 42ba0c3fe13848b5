/*
 * Relays UI drag events from the EventSystem to OnBeginDrag, OnDrag and OnEndDrag on the bound Lua
 * table, passing the table and the PointerEventData.
 */
namespace XLuaExtension
{
    using System;
    using UnityEngine.EventSystems;
    using XLua;

    /// <summary>
    /// The three handler interfaces are what make the EventSystem deliver drag events to this
    /// component, which is why these methods are public.
    /// </summary>
    public class DragLuaBehaviour : BaseLuaBehaviour<DragLuaBehaviour>, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        private Action<LuaTable, PointerEventData> luaOnBeginDrag;
        private Action<LuaTable, PointerEventData> luaOnDrag;
        private Action<LuaTable, PointerEventData> luaOnEndDrag;

        /// <summary>
        /// 绑定到lua时执行的初始化方法
        /// </summary>
        public override void Init()
        {
            // Fetched once, after Bind sets self; each event is skipped while its delegate is
            // null.
            self.Get("OnBeginDrag", out this.luaOnBeginDrag);
            self.Get("OnDrag", out this.luaOnDrag);
            self.Get("OnEndDrag", out this.luaOnEndDrag);
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (this.luaOnBeginDrag != null)
                this.luaOnBeginDrag(self, eventData);
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (this.luaOnDrag != null)
                this.luaOnDrag(self, eventData);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (this.luaOnEndDrag != null)
                this.luaOnEndDrag(self, eventData);
        }
    }
}
