/*
 * Bind adds a component that hands every pointer-exit event on the GameObject to the given
 * delegate. The returned component is the only handle to it.
 */
using System;
using UnityEngine.EventSystems;
using UnityEngine;

namespace XLuaExtension
{

    public class UGUIPointerExitLuaBehaviour : BaseLuaBehaviour<UGUIPointerExitLuaBehaviour>, IPointerExitHandler
    {
        Action<PointerEventData> luaOnPointerExit;

        public static UGUIPointerExitLuaBehaviour Bind(GameObject go, Action<PointerEventData> func)
        {
            UGUIPointerExitLuaBehaviour behaviour = go.AddComponent<UGUIPointerExitLuaBehaviour>();
            behaviour.self = null;

            behaviour.luaOnPointerExit += func;
            return behaviour;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            // Nothing runs when no delegate was bound.
            if (luaOnPointerExit != null)
            {
                luaOnPointerExit(eventData);
            }
        }
    }
}
