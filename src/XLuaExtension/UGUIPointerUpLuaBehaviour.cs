/*
 * Relays pointer-up events on a GameObject to the delegate registered by Bind, which adds a new
 * component on every call.
 */
using System;
using UnityEngine.EventSystems;
using UnityEngine;

namespace XLuaExtension
{

    public class UGUIPointerUpLuaBehaviour : BaseLuaBehaviour<UGUIPointerUpLuaBehaviour>, IPointerUpHandler
    {
        Action<PointerEventData> luaOnPointerUp;

        public static UGUIPointerUpLuaBehaviour Bind(GameObject go, Action<PointerEventData> func)
        {
            UGUIPointerUpLuaBehaviour behaviour = go.AddComponent<UGUIPointerUpLuaBehaviour>();
            behaviour.self = null;

            behaviour.luaOnPointerUp += func;
            return behaviour;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            // Without a bound delegate, the event is dropped.
            if (luaOnPointerUp != null)
            {
                luaOnPointerUp(eventData);
            }
        }
    }
}
