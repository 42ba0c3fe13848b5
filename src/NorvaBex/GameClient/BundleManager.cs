/*
 * Reads the updater's local version list from persistentDataPath into a fresh VersionResInfo,
 * leaving it empty when no file exists. SetContext must run before Init, which reads the context's
 * config.
 */
using System.IO;
using UnityEngine;

namespace NorvaBex.GameClient
{
    // 资源包管理: 从本地版本列表得知已下载的资源包
    public class BundleManager : Singleton<BundleManager>
    {
        private GameContext _context;
        private VersionResInfo _bundles = new VersionResInfo();

        public void SetContext(GameContext context)
        {
            _context = context;
        }

        public void Init()
        {
            string filePath = StringUtil.Concat(_context.Config.persistentDataPath, AssetsUpdater.VERSION_FILE);
            _bundles = new VersionResInfo();
            if (File.Exists(filePath))
            {
                _bundles.Parse(File.ReadAllText(filePath));
            }
            Debug.Log("BundleManager.Init bundles = " + _bundles.files.Count);
        }
    }
}
