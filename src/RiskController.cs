/*
 * Initialize starts one download of risk.json. allOk turns true once that download has finished,
 * whether it succeeded or not, and TrueIfValid reads a module's switch from the result.
 */
using System;
using System.Collections;
using NorvaBex.GameClient;
using SimpleJson;
using UnityEngine;

/// <summary>
/// 风控开关: 从内容服务器读取各功能(RiskModule)是否开放; 读取前或读取失败时都不开放.
/// </summary>
public class RiskController : MB_Singleton<RiskController>
{
    JsonObject m_switches = null;
    int ready = 0;
    void Awake()
    {
        SetInstance(this);
    }
    public void Initialize()
    {
        StartCoroutine(IE_GetRiskSwitch());
    }
    public bool allOk()
    {
        return ready == 1;
    }
    IEnumerator IE_GetRiskSwitch()
    {
        string _url = App.Get().resUrl + "risk.json?" + DateTime.Now.Ticks;
        Debug.Log("RiskSwitch url = " + _url);
        WWW www = new WWW(_url);
        yield return www;
        // This is counted before the error check, so a failed download still counts as ready while
        // m_switches stays null.
        ready++;
        if (www.error != null)
        {
            Debug.LogError("IE_GetRiskSwitch www.error = " + www.error);
        }
        else
        {
            Debug.Log("IE_GetRiskSwitch content = " + www.text);
            m_switches = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(www.text);
        }
    }
    public bool TrueIfValid(RiskModule module)
    {
        string key = module.ToString();
        // The key is the enum member's name, such as "PHONE_VOUCHER". No data or no key gives
        // false.
        return m_switches != null && m_switches.ContainsKey(key) && (bool)m_switches[key];
    }
}
