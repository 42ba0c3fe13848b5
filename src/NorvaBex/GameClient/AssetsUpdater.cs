/*
 * Runs the asset update as coroutines. IE_Update loads the local and remote version lists,
 * downloads every changed file of package 1, saves the local list and raises UpdateComplete. The
 * second package is checked and fetched on demand through needSencodPackage and
 * StratSencodPackage, reusing the remote list when one is loaded. _remote, _local and _error are
 * shared by all these coroutines, and each list load resets them, so runs started together share
 * that state. Progress goes out through OnProgress or the second-package callbacks, and failures
 * through OnError or the second error callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

namespace NorvaBex.GameClient
{
    /// <summary>
    /// 资源热更新: 取服务器资源包根目录下的版本列表, 与persistentDataPath中的本地列表比较, 下载有变化的文件.
    /// 包号1的文件由StartUpdate更新, 包号2(第二个资源包)由Lua请求时下载.
    /// </summary>
    public class AssetsUpdater : MonoBehaviour
    {
        /// <summary>
        /// The same name is used on the server under BundleUrl and locally under
        /// persistentDataPath; BundleManager reads the local copy.
        /// </summary>
        public const string VERSION_FILE = "ab_file_list.ftxt";

        // type 0 读取配置, 1 下载资源
        public delegate void ProgressDelegate(int type, int index, int total);

        public Action UpdateComplete;
        public ProgressDelegate OnProgress;
        // 错误码: 1 版本列表下载失败, 2 资源下载或校验失败
        public Action<int, string> OnError;
        /// <summary>
        /// Byte totals of the current download batch, reset by each IE_Download: the first is
        /// summed from the list's sizes, the second from bytes actually received.
        /// </summary>
        public int sumUpdateBytes;
        public int sumLoadedBytes;
        public bool log;
        public bool ignoreAssetBundle;
        // 出错后是否仍以本地已有资源继续
        public bool couldContinue = true;

        private static AssetsUpdater _instance;
        private AssetConfig _config;
        private VersionResInfo _remote;
        private VersionResInfo _local;
        private string _error;
        private Action _secondComplete;
        private Action<float, string, string> _secondProgress;
        private Action<string> _secondError;

        public static AssetsUpdater Instance()
        {
            return _instance;
        }

        void Awake()
        {
            // The latest Awake wins; Instance() returns null before any Awake.
            _instance = this;
        }

        private AssetConfig Config
        {
            // Falls back to the shared context's config until StartUpdate supplies one, so the
            // second-package calls also work without StartUpdate.
            get { return _config ?? Context.Game.Config; }
        }

        public void StartUpdate(AssetConfig config)
        {
            _config = config;
            StartCoroutine(IE_Update());
        }

        public string GetLocalVersion()
        {
            return App.Get().GetLocalVersion();
        }

        IEnumerator IE_Update()
        {
            if (OnProgress != null)
            {
                // Type 0 with 0 of 1 marks the list load as started; 1 of 1 below marks it done.
                OnProgress(0, 0, 1);
            }
            yield return StartCoroutine(IE_LoadVersionList());
            // A null remote list means the load failed; Fail(1) may still complete the update on
            // local assets.
            if (_remote == null)
            {
                Fail(1);
                yield break;
            }
            if (OnProgress != null)
            {
                OnProgress(0, 1, 1);
            }
            if (!ignoreAssetBundle)
            {
                // Relies on _remote and _local both being set by the list load just above.
                List<VersionResInfo.ResFile> files = GetChanged(1);
                // The callback reports files as they land, starting with 0 of N before the first
                // request; an empty list reports nothing.
                yield return StartCoroutine(IE_Download(files, index =>
                {
                    if (OnProgress != null)
                    {
                        OnProgress(1, index, files.Count);
                    }
                }));
                if (_error != null)
                {
                    Fail(2);
                    yield break;
                }
                // The local list takes the server's app version and is saved only after every file
                // succeeded, so a failed run saves nothing.
                _local.appVersion = _remote.appVersion;
                SaveLocal();
            }
            if (UpdateComplete != null)
            {
                UpdateComplete();
            }
        }

        private void Fail(int code)
        {
            Debug.LogError("AssetsUpdater error " + code + ": " + _error);
            if (OnError != null)
            {
                OnError(code, _error);
            }
            // With couldContinue true (the default) a failure both reports the error and raises
            // completion, so UpdateComplete does not mean the files are current.
            if (couldContinue && UpdateComplete != null)
            {
                UpdateComplete();
            }
        }

        IEnumerator IE_LoadVersionList()
        {
            // Resets shared state first. _local is rebuilt from disk each time, and with no local
            // file it stays empty, so every remote file counts as changed.
            _remote = null;
            _error = null;
            _local = new VersionResInfo();
            string localPath = Config.persistentDataPath + VERSION_FILE;
            if (File.Exists(localPath))
            {
                _local.Parse(File.ReadAllText(localPath));
            }
            // Appending the current ticks as a query gives every request a distinct URL, so a
            // cached copy of the list is not returned.
            string url = Config.BundleUrl + VERSION_FILE + "?" + DateTime.Now.Ticks;
            if (log)
            {
                Debug.Log("AssetsUpdater version list url = " + url);
            }
            WWW www = new WWW(url);
            yield return www;
            // On error _remote stays null, which is how every caller detects a failed load.
            if (www.error != null)
            {
                _error = url + ": " + www.error;
                yield break;
            }
            _remote = new VersionResInfo();
            _remote.Parse(www.text);
        }

        // 服务器列表中本包号下与本地md5不同或本地缺失的文件
        private List<VersionResInfo.ResFile> GetChanged(int package)
        {
            List<VersionResInfo.ResFile> changed = new List<VersionResInfo.ResFile>();
            foreach (VersionResInfo.ResFile file in _remote.files.Values)
            {
                VersionResInfo.ResFile local;
                // A file is picked when it is in the package and has no local entry, a different
                // md5, or no copy on disk; e.g. a matching entry whose file was deleted is
                // downloaded again.
                if (file.package == package && (!_local.files.TryGetValue(file.path, out local) || local.md5 != file.md5
                    || !File.Exists(Config.persistentDataPath + file.path)))
                {
                    changed.Add(file);
                }
            }
            return changed;
        }

        IEnumerator IE_Download(List<VersionResInfo.ResFile> files, Action<int> onLoaded)
        {
            _error = null;
            // Totals restart per batch, so the second-package ratio covers only its own files.
            sumUpdateBytes = 0;
            sumLoadedBytes = 0;
            foreach (VersionResInfo.ResFile file in files)
            {
                sumUpdateBytes += file.size;
            }
            if (files.Count > 0)
            {
                onLoaded(0);
            }
            for (int i = 0; i < files.Count; i++)
            {
                VersionResInfo.ResFile file = files[i];
                WWW www = new WWW(Config.BundleUrl + file.path);
                yield return www;
                if (www.error != null)
                {
                    _error = file.path + ": " + www.error;
                    yield break;
                }
                byte[] bytes = www.bytes;
                // The bytes are hashed with MD5 and compared as lowercase hex, so the list's md5
                // must be lowercase hex to match; the first mismatch stops the batch.
                if (Convert.ToHexStringLower(MD5.HashData(bytes)) != file.md5)
                {
                    _error = file.path + ": md5 mismatch";
                    yield break;
                }
                string path = Config.persistentDataPath + file.path;
                // Creates any subfolders of the file's relative path before writing.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, bytes);
                // A file enters _local only after it is written, keeping the in-memory list in
                // step with disk; it reaches the saved list at the next SaveLocal.
                _local.files[file.path] = file;
                sumLoadedBytes += bytes.Length;
                if (log)
                {
                    Debug.Log("AssetsUpdater loaded " + file.path);
                }
                // Reports how many files are done, e.g. 3 after the third of 5.
                onLoaded(i + 1);
            }
        }

        private void SaveLocal()
        {
            // A list that never got an app version from the server takes the installed
            // application's version.
            if (string.IsNullOrEmpty(_local.appVersion))
            {
                _local.appVersion = Application.version;
            }
            Directory.CreateDirectory(Config.persistentDataPath);
            File.WriteAllText(Config.persistentDataPath + VERSION_FILE, _local.ToString());
        }

        // 第二个资源包是否有需要下载的文件
        public void needSencodPackage(Action<bool> callback)
        {
            StartCoroutine(IE_NeedSecond(callback));
        }

        IEnumerator IE_NeedSecond(Action<bool> callback)
        {
            if (_remote == null)
            {
                yield return StartCoroutine(IE_LoadVersionList());
            }
            if (callback != null)
            {
                // Reports false both when the list cannot be loaded and when no package-2 file
                // changed.
                callback(_remote != null && GetChanged(2).Count > 0);
            }
        }

        // isInstallPackage: 安装包已带第二个资源包, 不必下载
        public void StratSencodPackage(bool isInstallPackage, Action onComplete, Action<float, string, string> onProgress, Action<string> onError)
        {
            _secondComplete = onComplete;
            _secondProgress = onProgress;
            _secondError = onError;
            // The callbacks are stored even when nothing is downloaded, so a later DownloadSecond
            // still reports to them.
            if (isInstallPackage)
            {
                if (onComplete != null)
                {
                    onComplete();
                }
                return;
            }
            DownloadSecond();
        }

        public void DownloadSecond()
        {
            StartCoroutine(IE_DownloadSecond());
        }

        IEnumerator IE_DownloadSecond()
        {
            if (_remote == null)
            {
                yield return StartCoroutine(IE_LoadVersionList());
            }
            if (_remote != null)
            {
                yield return StartCoroutine(IE_Download(GetChanged(2), index =>
                {
                    if (_secondProgress != null)
                    {
                        // Sends the byte ratio plus the loaded and total sizes in MB with two
                        // decimals; e.g. 3145728 of 10485760 bytes gives 0.3, "3.00" and "10.00".
                        // Math.Max keeps an empty batch from dividing by zero.
                        _secondProgress(sumLoadedBytes * 1.0f / Math.Max(sumUpdateBytes, 1),
                            (sumLoadedBytes * 1.0f / 1024 / 1024).ToString("f2"), (sumUpdateBytes * 1.0f / 1024 / 1024).ToString("f2"));
                    }
                }));
            }
            // Fails when the list cannot be loaded or any file fails; then nothing is saved and
            // completion is not raised.
            if (_remote == null || _error != null)
            {
                Debug.LogError("AssetsUpdater second package error: " + _error);
                if (_secondError != null)
                {
                    _secondError(_error);
                }
                yield break;
            }
            // Saves the new package-2 entries so later checks skip them.
            SaveLocal();
            if (_secondComplete != null)
            {
                _secondComplete();
            }
        }
    }
}
