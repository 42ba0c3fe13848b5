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
            UGUIPointerExitLuaBehaviour tsc = go.AddComponent<UGUIPointerExitLuaBehaviour>();
            tsc.self = null;

            tsc.luaOnPointerExit += func;
            return tsc;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (luaOnPointerExit != null)
            {
                luaOnPointerExit(eventData);
            }
        }
    }
}
