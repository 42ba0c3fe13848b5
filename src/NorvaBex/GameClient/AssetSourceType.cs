namespace NorvaBex.GameClient
{
    // 资源来源: 从服务器热更新的资源包, 只用本地(安装包内)资源包, 编辑器资源
    public enum AssetSourceType
    {
        UpdateAssetBundle,
        LocalAssetBundle,
        EditorAssets,
    }
}
