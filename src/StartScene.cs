/*
 * Runs the start scene's startup sequence and reports it on the shared loading panel.
 * CheckHotUpdate waits for SwitchCraftMgr, then either goes straight on or runs an AssetsUpdater
 * whose progress callbacks update the panel. Both routes meet in OnABUpdateComplete, which
 * initialises the Lua client. IE_PrepearNet then waits on the CDN, shop-sort and risk managers in
 * turn, advancing the bar, before the loaded CDN data selects a login server. Every scene load
 * also hides the splash after a short delay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JsonFx.Json;
using NorvaBex.GameClient;
using UnityEngine;
using UnityEngine.SceneManagement;
using zlib;
using SimpleJson;

public class StartScene : MB_Singleton<StartScene>
{
    private AssetsUpdater _updater = null;
    
    public GameObject reporter;
    public bool showGM = true;
    public bool showLog = true;

    void Awake()
    {
        SetInstance(this, false);
        // Each scene load after this starts IE_WaitSomething, which hides the splash 0.2 s later.
        SceneManager.sceneLoaded += _sceneLoaded;
    }
    void Start()
    {
        Debug.Log("StartScene.Start");
        Init();
    }

    IEnumerator IE_WaitSomething()
    {
        yield return new WaitForSeconds(0.2f);
        CommonLoadingPanel.Get().ShowSplash(false);
    }

    private void _sceneLoaded(Scene scene, LoadSceneMode mode)
    {
        StartCoroutine(IE_WaitSomething());
    }

    public void Init()
    {
        AlertDialog.Hide();
        // Both the Unity logger and the reporter object follow the showLog inspector flag.
        Debug.unityLogger.logEnabled = showLog;
        reporter.SetActive(showLog);
    }

    private void PanelInit()
    {
        CommonLoadingPanel.Get().SetProgress(0);
    }

    IEnumerator IE_WaitCdn(bool updateAB)
    {
        SDKManager.Instance().BaiDuStart();
        
        SwitchCraftMgr.Get().Init();
        yield return new WaitUntil(SwitchCraftMgr.Get().allOk);

        Debug.Log("StartScene.CheckHotUpdate");
        // False skips the updater and goes straight to the same completion path the updater would
        // call.
        if (!updateAB)
        {
            Debug.Log("CheckUpdate....False");
            OnABUpdateComplete();
        }
        else
        {
            Debug.Log("CheckUpdate....True");
            StartUpdate(updateAB);
        }
    }

    public void CheckHotUpdate(bool updateAB)
    {
        StartCoroutine(IE_WaitCdn(updateAB));
    }

    private void StartUpdate(bool updateAB)
    {
        Debug.Log("StartScene.StartUpdate");
        _updater = gameObject.AddComponent<AssetsUpdater>();
        _updater.UpdateComplete = OnABUpdateComplete;
        _updater.OnProgress = OnProgress;
        // StartUpdate is only reached when updateAB is true, so asset bundles are never ignored
        // here.
        _updater.ignoreAssetBundle = !updateAB;
        _updater.StartUpdate(Context.Game.Config);
    }
    
    private void OnABUpdateComplete()
    {
        App.Get().PrepareStartApp();
        FirstLoadingComplete();
    }

    void FirstLoadingComplete()
    {
        Context.Game.LuaClient.Init(Context.Game);
        // Hiding the panel runs its OnDisable, which zeroes the slider. IE_PrepearNet then
        // reactivates it with ResetProssValue before setting new targets.
        CommonLoadingPanel.Get().Hide();
        StartCoroutine(IE_PrepearNet());
    }
    
    IEnumerator IE_PrepearNet()
    {
        CommonLoadingPanel loading = CommonLoadingPanel.Get();
        loading.ShowMsg("正在准备网络");
        loading.ResetProssValue();
        loading.SetProgress(.15f);
        CDNMgr.Get().Init();
        // Each manager is awaited before the next one starts, so the bar moves to 0.45 and 0.75
        // only as each stage finishes.
        yield return new WaitUntil(CDNMgr.Get().allOk);
        loading.SetProgress(.45f);
        ShopSortMgr.Get().Init();
        yield return new WaitUntil(ShopSortMgr.Get().allOk);
        loading.SetProgress(.75f);
        RiskController.Get().Initialize();
        yield return new WaitUntil(RiskController.Get().allOk);
        URLManager.Get().LoadCDNData(cdnData =>
        {
            loading.SetProgress(1f);
            // A null result leaves only a confirm dialog, whose confirm calls ShowQuit.
            if (cdnData == null)
            {
                AlertDialog.ShowConfirm("获取服务器参数失败，请联系客服。",()=>
                {
                    GlobalCSharpCallLua.Get().ShowQuit();
                });
            }
            else
            {
                InitializeSelectLoginServerPanel(cdnData);
            }
        });
    }
    
    void InitializeSelectLoginServerPanel(JsonObject cdnConfigs)
    {
        // Zero servers only logs an error. One server is taken automatically and login starts at
        // once. Several servers hide the loading panel and list each key in the selection UI.
        if (cdnConfigs.Keys.Count <= 0)
            Debug.LogError("暂无可登陆服务器");
        else if (cdnConfigs.Keys.Count == 1)
        {
            foreach(var cdnConfigKey in cdnConfigs.Keys)
            {
                URLManager.Get().ChannelName = cdnConfigKey;
                break;
            }

            BeginLoginAfterSelectLoginServer();
        }
        else
        {
            CommonLoadingPanel.Get().gameObject.SetActive(false);
            GlobalCSharpCallLua.Get().OpenUI("SelectLoginServerPanel", true);
            foreach(var cdnConfigKeyValue in cdnConfigs)
            {
                GlobalCSharpCallLua.Get().CallAppendLoginServerListItem(cdnConfigKeyValue.Key);
            }
        }
    }

    public void BeginLoginAfterSelectLoginServer()
    {
        GlobalCSharpCallLua.Get().TryToChangeScene("login");
    }
    
    void OnProgress(int type, int index, int total)
    {
        Debug.Log(string.Format("OnProgress> type = {0}, index = {1}, total = {2}", type, index, total));
        if (type == 0) // 读取配置
        {
			CommonLoadingPanel.Get().ShowMsg("检查更新");
            CommonLoadingPanel.Get().SetProgress(0);

        }
        else if (type == 1) // 下载资源
        {
            string str = string.Format("下载资源中    {0:f2}MB/{1:f2}MB", 
                _updater.sumLoadedBytes* 1.0f/1024/1024, _updater.sumUpdateBytes* 1.0f/1024/1024);
            // Adding 1 to the total avoids division by zero and keeps the ratio below 1 while
            // loaded does not exceed total; e.g. 5,242,880 of 10,485,760 bytes shows
            // 5.00MB/10.00MB and a ratio of about 0.5.
            float percent = _updater.sumLoadedBytes * 1.0f / (_updater.sumUpdateBytes + 1);
            Debug.Log(string.Format("percent = {0}, loaded = {1}, total = {2}", percent, _updater.sumLoadedBytes, _updater.sumUpdateBytes));
			CommonLoadingPanel.Get().ShowMsg(str);
			CommonLoadingPanel.Get().SetProgress(percent);
        }
    }

}
