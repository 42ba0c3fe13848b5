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
            UGUIPointerDownLuaBehaviour tsc = go.AddComponent<UGUIPointerDownLuaBehaviour>();
            tsc.self = null;

            tsc.luaOnPointerDown += func;
            return tsc;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (luaOnPointerDown != null)
            {
                luaOnPointerDown(eventData);
            }
        }
    }
}
