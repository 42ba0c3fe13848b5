/*
 * Groups the shared config, loader, bundle manager and Lua client that other code reads.
 */
namespace NorvaBex.GameClient
{
    public class GameContext
    {
        public AssetConfig Config { get; set; }
        public AssetLoader Loader { get; set; }
        public BundleManager BundleMgr { get; set; }
        public XLuaMain LuaClient { get; set; }
    }
}
