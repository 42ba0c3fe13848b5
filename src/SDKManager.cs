/*
 * Holds channel settings as fields and offers SDK calls that only log, e.g.
 * logAction("login","ok") logs "SDKManager.logAction login ok".
 */
using UnityEngine;

/// <summary>
/// 渠道SDK桥接: 统计, 闪屏, 登录渠道等原生调用; 没有原生SDK时这些调用只记日志.
/// </summary>
public class SDKManager : MonoSingleton<SDKManager>
{
    public bool IsTest;
    public bool IsQA;
    // 内容服务器上的CDN子目录(不带前导/)
    public string GAME_CDN_URL = "cdn";
    public bool GAME_HAS_SDK_SPLASH = false;
    public string GAME_SERVER_NAME = "default";
    public string GAME_SDK_TYPE = "default";
    public bool UniWebViewSupported = true;

    // 百度统计
    public void BaiDuStart()
    {
        Debug.Log("SDKManager.BaiDuStart");
    }

    public void HideSplashView()
    {
        Debug.Log("SDKManager.HideSplashView");
    }

    public void logAction(string action, string param)
    {
        Debug.Log("SDKManager.logAction " + action + " " + param);
    }
}
