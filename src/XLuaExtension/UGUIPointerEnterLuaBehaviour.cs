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
            UGUIPointerEnterLuaBehaviour tsc = go.AddComponent<UGUIPointerEnterLuaBehaviour>();
            tsc.self = null;

            tsc.luaOnPointerEnter += func;
            return tsc;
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
