using System;
using UnityEngine.EventSystems;
using UnityEngine;

namespace XLuaExtension
{
    public class UGUIDragLuaBehaviour : BaseLuaBehaviour<UGUIDragLuaBehaviour>, IDragHandler
    {
        Action<PointerEventData> luaOnDrag;

        public static UGUIDragLuaBehaviour Bind(GameObject go, Action<PointerEventData> func)
        {
            UGUIDragLuaBehaviour tsc = go.AddComponent<UGUIDragLuaBehaviour>();
            tsc.self = null;

            tsc.luaOnDrag += func;
            return tsc;
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (luaOnDrag != null)
            {
                luaOnDrag(eventData);
            }
        }
    }
}
