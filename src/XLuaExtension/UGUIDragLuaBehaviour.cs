/*
 * Forwards UI drag events on a GameObject to the delegate passed to Bind. Each Bind call adds a
 * new component rather than reusing an existing one.
 */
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
            UGUIDragLuaBehaviour behaviour = go.AddComponent<UGUIDragLuaBehaviour>();
            behaviour.self = null;

            behaviour.luaOnDrag += func;
            return behaviour;
        }

        public void OnDrag(PointerEventData eventData)
        {
            // With no handler bound, drag events are ignored.
            if (luaOnDrag != null)
            {
                luaOnDrag(eventData);
            }
        }
    }
}
