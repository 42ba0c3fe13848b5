/*
 * Lists types for xLua code generation. LuaCallCSharp names the C# classes that Lua scripts call
 * into, and CSharpCallLua names the delegate types C# uses to call Lua functions.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace XLuaExtension
{

    public static class AppRootGenList
    {

        /// <summary>
        /// Covers the UI dropdown, pooling, fish, curve, asset-update and Spine animation types
        /// used from Lua.
        /// </summary>
        [XLua.LuaCallCSharp(GenFlag.No)]
        public static List<Type> LuaCallCSharp = new List<Type>()
        {
            typeof(UnityEngine.UI.DropdownPlus),
            typeof(AutoScro),
            typeof(PathologicalGames.SpawnPool),
            typeof(NorvaBex.GameClient.Fish.FishMgr),
            typeof(NorvaBex.GameClient.Fish.FishInfo),
            typeof(DotweenCurve),
           typeof(NorvaBex.GameClient.AssetsUpdater),
            typeof(Spine.Unity.SkeletonGraphic),
            typeof(Spine.AnimationState),
            typeof(Spine.Animation),
           typeof(Spine.TrackEntry)
        };

        /// <summary>
        /// Each delegate signature a Lua function is converted to must appear here. For example, a
        /// Lua callback taking a string, an int and a long is received as Action&lt;string, int,
        /// long&gt;, and Spine's TrackEntryDelegate lets Lua handle animation track events.
        /// </summary>
        [XLua.CSharpCallLua]
        public static List<Type> CSharpCallLua = new List<Type>()
        {
            typeof(Action<string>),
            typeof(Action<float,string,string>),
            typeof(Action<string, int, long>),
            typeof(Action<byte[]>),
            typeof(Action<byte[], int, long>),
            typeof(Action<NetObject,string>),
typeof(Action<NetObject,Record>),
	        typeof(Action<NetObject>),
      typeof(Action<UnityEngine.Object>),
         typeof(Action<string, int,int,LuckyDiskInfo>),
	        typeof(Action<int, int, int, LuckyDiskInfo>),
	        typeof(Action<LoginTypeInfo>) ,
	        typeof(Action<string,string, int>),
	        typeof(Action<NorvaBex.GameClient.Fish.FishInfo>) ,
	        typeof(Action<UnityEngine.Vector2>) ,
	        typeof(UnityEngine.Events.UnityAction<bool>),
	        typeof(UnityEngine.Events.UnityAction<string>),
	        typeof(Spine.AnimationState.TrackEntryDelegate)
        };
    }

}
