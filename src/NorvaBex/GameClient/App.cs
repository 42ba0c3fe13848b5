/*
 * Boots the client as a persistent singleton component. On Start it picks the resource server from
 * the publish environment, sets test or QA mode on the SDK manager and builds the asset config. It
 * then wires the asset loader, the bundle manager and the Lua client into the shared game context
 * before handing off to StartScene's hot-update check. Config is stored before _start runs, so
 * those objects are created with it already in the context. Each frame it runs the update manager
 * and opens the quit prompt on Escape. It also compares the installed app version with the one
 * recorded in the downloaded file list.
 */
using System.IO;
using UnityEngine;
using NorvaBex.GameClient.Network;
using System;

namespace NorvaBex.GameClient
{
    public class App : MB_Singleton<App>
    {

        [SerializeField]
        private UpdateType _updateType;
        [SerializeField]
        private AssetSourceType _gameAssetSource = AssetSourceType.UpdateAssetBundle;
        [SerializeField]
        private PublishEnv _publisgEnv = PublishEnv.ONLINE;
        [SerializeField]
        private string _verId = "0.0.0";
        [SerializeField]
        private ProductType _productType;
        [SerializeField]
        public string NotifyServerUrl = "http://203.0.113.10:18888/statistics/operation";
        /// <summary>
        /// Default resource address; AppStart overwrites it in every environment, so it should be
        /// read only after Start has run.
        /// </summary>
        public string resUrl = "http://192.168.1.244:8080/";
        public string lanResUrl = "http://192.168.1.244:8080/download/";

        private void Start()
        {
            // Registers this instance as the singleton before any startup step runs.
            App.SetInstance(this, false);
            AppStart();
        }

        private void AppStart()
        {
            Debug.Log("Net = " + _publisgEnv);
            // ONLINE and WAN use the public download host; LAN and any other value fall back to
            // lanResUrl.
            switch (_publisgEnv)
            {
                case PublishEnv.ONLINE:
                case PublishEnv.WAN:
                    resUrl = "https://res.gamehost.example/download/";
                    break;
                default:
                    resUrl = lanResUrl;
                    break;
            }
            // LAN marks the SDK as test and WAN marks it as QA; ONLINE sets neither flag.
            SDKManager.Instance().IsTest = _publisgEnv == PublishEnv.LAN;
            SDKManager.Instance().IsQA = _publisgEnv == PublishEnv.WAN;

            DontDestroyOnLoad(gameObject);
            Context.Game.Config = new AssetConfig();
            Context.Game.Config.SetAssetType(_updateType, _gameAssetSource);
            // The base URL chosen above becomes the asset path root, with AB as the second
            // parameter.
            Context.Game.Config.SetPathParam(resUrl, "AB");


            _start();
        }

        private void _start()
        {
            // The PlayerPrefs flag makes the activation analytics event and the server notice fire
            // only on the first launch on this device; the flag is written after both are sent.
            if (PlayerPrefs.GetInt("t_IE_Start",0) == 0)
            {
                GameAnalytics.GetInstance().Event("登录流程1-激活");
                NetManager.Get().PostNotifyToServer(NotifyType.APP_START.ToString(), "登录流程1-激活", "App._start");
                PlayerPrefs.SetInt("t_IE_Start", 1);
            }

            Context.Game.Loader = new AssetLoader(Context.Game);
            Context.Game.BundleMgr = BundleManager.GetInstance();
            Context.Game.BundleMgr.SetContext(Context.Game);

            // XLuaMain is taken from this same GameObject, so it is null if that component is not
            // attached.
            Context.Game.LuaClient = GetComponent<XLuaMain>();


            StartScene startScene = GetComponent<StartScene>();
            if (startScene != null)
            {
                // Hands StartScene the update flag from the config built in AppStart; without a
                // StartScene on this object, startup stops here with an error log.
                startScene.CheckHotUpdate(Context.Game.Config.IsUpdate);
            }
            else
            {
                Debug.LogError("not find script name is StartScene");
            }
        }
        public void PrepareStartApp()
        {
            Debug.Log("App.PrepareStartApp");
            // Bundle initialization is skipped when assets are read directly in the editor.
            if (!Context.Game.Config.IsEditorAssets)
            {
                Context.Game.BundleMgr.Init();
            }
        }
        void Update()
        {
            Singleton<UpdateManager>.Get().Update();

            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GlobalCSharpCallLua.Get().ShowQuit();
            }
        }

        bool IsTiming = false;
        float CountDown;

        /// <summary>
        /// Double-press check: the first Escape records the time and starts timing, and a second
        /// press before the 1-second window expires shows the quit prompt; after the window the
        /// timer resets to 0.
        /// </summary>
        private void EixtDetection()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (CountDown == 0)
                {
                    CountDown = Time.time;
                    IsTiming = true;
                }
                else
                {
                    GlobalCSharpCallLua.Get().ShowQuit();
                }


            }
            if (IsTiming)
            {
                if (Time.time - CountDown > 1)
                {
                    CountDown = 0;
                    IsTiming = false;

                }
            }
        }

        /// <summary>
        /// 本地存储版本
        /// </summary>
        /// <returns></returns>
        public string GetLocalVersion(Action DeleteOldAB = null)
        {
            string localVersion = string.Empty;
            string originVersion = Application.version;
            // The file list in persistent data records the version of the last downloaded assets;
            // if it is absent, the installed version is returned.
            string filePath = StringUtil.Concat(Context.Game.Config.persistentDataPath, "ab_file_list.ftxt");
            if (!File.Exists(filePath))
            {
                return originVersion;
            }

            VersionResInfo vInfo = new VersionResInfo();
            vInfo.Parse(File.ReadAllText(filePath));
            localVersion = vInfo.appVersion;

            string[] currArr = originVersion.Split('.');
            string[] localArr = localVersion.Split('.');
            // Only versions of exactly three dot-separated parts are compared; any other shape
            // returns the installed version.
            if (currArr.Length != localArr.Length || currArr.Length != 3 || localArr.Length != 3)
            {
                return originVersion;
            }

            int cA = Utilss.TryParseInt(currArr[0]);
            int cB = Utilss.TryParseInt(currArr[1]);
            int cC = Utilss.TryParseInt(currArr[2]);
            int lA = Utilss.TryParseInt(localArr[0]);
            int lB = Utilss.TryParseInt(localArr[1]);
            int lC = Utilss.TryParseInt(localArr[2]);

            // Major, then minor, then patch are compared, and the first part that differs decides.
            // Example: installed 1.3.0 against local 1.2.9 differs at minor, 3 > 2, so DeleteOldAB
            // runs and 1.3.0 is returned; installed 1.2.0 against local 1.2.5 returns 1.2.5.
            if (cA != lA)
            {
                if (cA > lA && DeleteOldAB != null)
                {
                    DeleteOldAB();
                }
                return cA > lA ? originVersion : localVersion;
            }
            if (cB != lB)
            {
                if (cB > lB && DeleteOldAB != null)
                {
                    DeleteOldAB();
                }
                return cB > lB ? originVersion : localVersion;
            }

            if (cC != lC)
            {
                if (cC > lC && DeleteOldAB != null)
                {
                    DeleteOldAB();
                }
                return cC > lC ? originVersion : localVersion;
            }
            // Equal versions return the installed one without calling DeleteOldAB.
            return originVersion;
        }


        /// <summary>
        /// Any update type other than iOS or Android maps to win.
        /// </summary>
        public string GetplatForm()
        {
            if (_updateType == UpdateType.iOS)
            {
                return "ios";
            }
            else if (_updateType == UpdateType.Android)
            {
                return "android";
            }
            else
            {
                return "win";
            }

        }
    }
}
