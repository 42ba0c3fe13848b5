/*
 * Lists networking types for xLua code generation. These are the C# net manager, object and
 * message classes that Lua calls, plus the delegate signatures used to call Lua with raw bytes or
 * messages.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace XLuaExtension
{

    public class NetworkGenList
    {
        [XLua.LuaCallCSharp(GenFlag.No)]
        public static List<Type> LuaCallCSharp = new List<Type>()
        {
	        typeof(NorvaBex.GameClient.Network.NetManager),
	        typeof(NetObjMgr),
	        typeof(NetObject),
	        typeof(Record),
	        typeof(ViewPort),
            typeof(NorvaBex.GameClient.Network.CustomMsgInfo),
            typeof(NorvaBex.GameClient.Network.ResponseMsgInfo),
            typeof(NorvaBex.GameClient.Network.RequestMsgInfo)
        };

        /// <summary>
        /// The Func entries let Lua functions convert between byte arrays and message info in the
        /// directions listed: bytes to custom or response info, and custom or request info to
        /// bytes.
        /// </summary>
        [XLua.CSharpCallLua]
        public static List<Type> CSharpCallLua = new List<Type>()
        {
            typeof(Action<string>),
            typeof(Action<string,int, long>),
            typeof(Action<byte[]>),
            typeof(Action<byte[], int, long>),
            typeof(NorvaBex.GameClient.Network.CustomMsgInfo),
            typeof(NorvaBex.GameClient.Network.ResponseMsgInfo),
            typeof(NorvaBex.GameClient.Network.RequestMsgInfo),
            typeof(Func<byte[], NorvaBex.GameClient.Network.CustomMsgInfo>),
            typeof(Func<NorvaBex.GameClient.Network.CustomMsgInfo, byte[]>),
            typeof(Func<byte[], NorvaBex.GameClient.Network.ResponseMsgInfo>),
            typeof(Func<NorvaBex.GameClient.Network.RequestMsgInfo, byte[]>)
        };
    }

}
