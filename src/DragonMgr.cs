/*
 * Loads DragonBones fish data once per path and builds armature components from it for Lua
 * callers. A static map keeps, per path, the names the shared UnityFactory needs, so only the
 * first request for a path loads the asset and registers it with the factory.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DragonBones;
using XLua;
using NorvaBex.GameClient;

[LuaCallCSharp()]
public static class DragonMgr {
    private class Info {
        public string dragonBonesName;
        public string dataName;
    }

    private static Dictionary<string, Info> map;
    private static Transform root;

    static DragonMgr() {
        map = new Dictionary<string, Info>();
        root = null;
        GameObject got = new GameObject();
        root = got.transform;
        got.name = "DargonMgr";
        UnityEngine.Object.DontDestroyOnLoad(got);
    }



    public static UnityArmatureComponent GetDragonFish(string path) {
        Info info = null;
        if (!map.TryGetValue(path, out info)) {

            string asset = string.Format(@"Assets/DevHere/Arts/NewFish/{0}.asset",path);
            UnityDragonBonesData data = Context.Game.Loader.LoadAsset<UnityDragonBonesData>(asset);
            DragonBonesData dato = UnityFactory.factory.LoadData(data);
            info = new Info();
            info.dragonBonesName = dato.name;
            info.dataName = data.dataName;
            map[path] = info;

        }

        // Every call builds a new armature named Armature, even when the path is already cached;
        // the cache only saves reloading and re-registering the data.
        return UnityFactory.factory.BuildArmatureComponent("Armature", info.dragonBonesName, null, info.dataName);

    }
}
