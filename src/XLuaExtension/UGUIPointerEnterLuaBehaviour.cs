/*
 * Bind attaches a fresh component holding the delegate, and OnPointerEnter calls that delegate
 * with the event data whenever the pointer moves over this object.
 */
using System;
using UnityEngine.EventSystems;
using UnityEngine;

namespace XLuaExtension
{

    public class UGUIPointerEnterLuaBehaviour : BaseLuaBehaviour<UGUIPointerEnterLuaBehaviour>, IPointerEnterHandler
    {
        Action<PointerEventData> luaOnPointerEnter;

        public static UGUIPointerEnterLuaBehaviour Bind(GameObject go, Action<PointerEventData> func)
        {
            UGUIPointerEnterLuaBehaviour behaviour = go.AddComponent<UGUIPointerEnterLuaBehaviour>();
            behaviour.self = null;

            // The delegate is combined with += onto a field that starts empty on a newly added
            // component.
            behaviour.luaOnPointerEnter += func;
            return behaviour;
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (luaOnPointerEnter != null)
            {
                luaOnPointerEnter(eventData);
            }
        }
    }
}
