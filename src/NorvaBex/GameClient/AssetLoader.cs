/*
 * Loads an asset by project path through EngineHost; when nothing is found it logs an error and
 * returns null.
 */
using UnityEngine;

namespace NorvaBex.GameClient
{
    // 按工程路径(Assets/...)同步加载资源, 由引擎的资源表应答
    public class AssetLoader
    {
        public AssetLoader(GameContext context)
        {
        }

        public T LoadAsset<T>(string path, bool flag = false) where T : Object
        {
            T asset = EngineHost.LoadAsset<T>(path);
            if (asset == null)
            {
                Debug.LogError("AssetLoader.LoadAsset not found: " + path);
            }
            return asset;
        }
    }
}
