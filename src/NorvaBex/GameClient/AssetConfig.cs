/*
 * Holds the platform, asset source and path settings that the updater and bundle manager read.
 * SetAssetType picks the platform folder and whether bundles are updated. SetPathParam sets the
 * server root and the local folder, so it must run before BundleUrl or persistentDataPath is used.
 */
using UnityEngine;

namespace NorvaBex.GameClient
{
    // 资源配置: 平台, 资源来源, 服务器上的资源包根目录, 本地存放目录
    public class AssetConfig
    {
        private UpdateType _updateType;
        private AssetSourceType _sourceType;
        private string _baseUrl;
        private string _abDir;

        // 下载的资源与版本列表存放的目录(以/结尾)
        public string persistentDataPath;

        public bool IsUpdate
        {
            get { return _sourceType == AssetSourceType.UpdateAssetBundle; }
        }

        public bool IsEditorAssets
        {
            get { return _sourceType == AssetSourceType.EditorAssets; }
        }

        public string Platform
        {
            get
            {
                if (_updateType == UpdateType.iOS)
                {
                    return "ios";
                }
                if (_updateType == UpdateType.Android)
                {
                    return "android";
                }
                // Any other update type, including the enum's default, maps to win.
                return "win";
            }
        }

        // 服务器上的资源包根目录: baseUrl + abDir + "/<平台>/"
        public string BundleUrl
        {
            // With abDir "ab" on Android this gives baseUrl + "ab/android/"; no separator is
            // inserted between baseUrl and abDir.
            get { return _baseUrl + _abDir + "/" + Platform + "/"; }
        }

        public void SetAssetType(UpdateType updateType, AssetSourceType sourceType)
        {
            _updateType = updateType;
            _sourceType = sourceType;
        }

        public void SetPathParam(string baseUrl, string abDir)
        {
            _baseUrl = baseUrl;
            _abDir = abDir;
            // The local folder mirrors abDir under the application's persistent data path and
            // always ends with a slash.
            persistentDataPath = Application.persistentDataPath + "/" + abDir + "/";
        }
    }
}
