/*
 * Adds a component that passes each pointer-down event on the GameObject to the delegate given to
 * Bind. Calling Bind twice adds two components, and each fires its own delegate.
 */
using System;
using UnityEngine.EventSystems;
using UnityEngine;

namespace XLuaExtension
{

    public class UGUIPointerDownLuaBehaviour : BaseLuaBehaviour<UGUIPointerDownLuaBehaviour>, IPointerDownHandler
    {
        Action<PointerEventData> luaOnPointerDown;

        public static UGUIPointerDownLuaBehaviour Bind(GameObject go, Action<PointerEventData> func)
        {
            UGUIPointerDownLuaBehaviour behaviour = go.AddComponent<UGUIPointerDownLuaBehaviour>();
            behaviour.self = null;

            behaviour.luaOnPointerDown += func;
            return behaviour;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            // A null delegate, as when Bind received null, makes the event a no-op.
            if (luaOnPointerDown != null)
            {
                luaOnPointerDown(eventData);
            }
        }
    }
}
