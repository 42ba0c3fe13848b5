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
            UGUIPointerUpLuaBehaviour tsc = go.AddComponent<UGUIPointerUpLuaBehaviour>();
            tsc.self = null;

            tsc.luaOnPointerUp += func;
            return tsc;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (luaOnPointerUp != null)
            {
                luaOnPointerUp(eventData);
            }
        }
    }
}
