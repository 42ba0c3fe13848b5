/*
 * Fetches a JSON switch file from the CDN and answers flag and setting queries from its
 * "switchCraft" object. Init starts the download coroutine, and allOk reports that the request has
 * finished, whether or not it succeeded. On success, Unity logging and the log reporter follow the
 * file's showLog flag or StartScene's own setting. On failure, only StartScene's setting drives
 * the reporter. Until the data arrives, or after a failure, the config getters return defaults:
 * false for most flags, true for the guild flag, 12 for the recruit VIP level, an empty share URL
 * and a localhost back URL. GetSwitchScraft returns null in that case.
 */
using UnityEngine;
using System.Collections;
using SimpleJson;
using NorvaBex.GameClient;

public class SwitchCraftMgr : MB_Singleton<SwitchCraftMgr>
{
    JsonObject m_craftCfg = null;
    string str;
    int ready=0;
    void Awake()
    {
        SetInstance(this);
    }
    public void Init()
    {
            StartCoroutine(IE_GetCDNSwithCraft());
    }
    public bool allOk()
    {
        return ready == 1;
    }
    IEnumerator IE_GetCDNSwithCraft()
    {
        string platForm = App.Get().GetplatForm();
        string _url = App.Get().resUrl
                             + SDKManager.Instance().GAME_CDN_URL + "/"
                            + platForm + "/"
                            + Application.version + "/switchCraft.txt?" + System.DateTime.Now.Ticks;
        Debug.Log("SwitchCrafturl url = " + _url);
        using WWW www = new WWW(_url);
        yield return www;
        // ready is raised before the error check, so a failed download still makes allOk true.
        ready++;
        if (www.error != null)
        {    
            Debug.LogError("GetSwitchCraft www.error = " + www.error);
            StartScene.Get().reporter.SetActive(StartScene.Get().showLog);
        }
        else
        {
            Debug.Log("IE_GetCDNSwitchCraft content = " + www.text);
            str = www.text;
            var json = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(www.text);
            m_craftCfg = (JsonObject)json["switchCraft"];

            // Either source can switch logging on; logging is disabled only when both are false.
            bool showLog = GetShowLog() || StartScene.Get().showLog;
            Debug.unityLogger.logEnabled = showLog;
            StartScene.Get().reporter.SetActive(showLog);

        }

    }
    public bool GetMustUpdate()
    {
        bool mustUpdate = false;
        // This getter and the next five, plus GetShareUrl, read their key without a ContainsKey
        // check once the config exists; the later getters check first.
        if (m_craftCfg!=null)
        {
            mustUpdate = (bool)m_craftCfg["mustUpdate"];
        }
        return mustUpdate;
    }

    public bool GetShowNotice()
    {
        bool showNotice = false;
        if (m_craftCfg != null)
        {
            showNotice = (bool)m_craftCfg["showNotice"];
        }
        return showNotice;
    }
    public bool GetShowLog()
    {
        bool showLog = false;
        if (m_craftCfg != null)
        {
            showLog = (bool)m_craftCfg["showLog"];
        }
        return showLog;
    }
    public bool GetShowOneYuan()
    {
        bool showOneYuan = false;
        if (m_craftCfg != null)
        {
            showOneYuan = (bool)m_craftCfg["showOneYuan"];
        }
        return showOneYuan;
    }
    public bool GetShowExchangeCard()
    {
        bool showExchangeCard = false;
        if (m_craftCfg != null)
        {
            showExchangeCard = (bool)m_craftCfg["showExchangeCard"];
        }
        return showExchangeCard;
    }
    public bool GetShowRecruit()
    {
        bool showRecruit = false;
        if (m_craftCfg != null)
        {
            showRecruit = (bool)m_craftCfg["showRecruit"];
        }
        return showRecruit;
    }
    public int GetVipLevelRecruit()
    {
        int level = 12;
        if (m_craftCfg != null)
        {
            // Convert.ToInt32 accepts whatever numeric type the parser produced, so a parsed long
            // 15 becomes the int 15.
            level = System.Convert.ToInt32(m_craftCfg["vipLevel_Recruit"]);
        }
        return level;
    }
    public string GetShareUrl()
    {
        string url = string.Empty;
        if (m_craftCfg != null)
        {
            url = (string)m_craftCfg["shareUrl"];
        }

        return url;
    }

    public bool GetVerifiedInfoFlag()
    {
        if (m_craftCfg != null && m_craftCfg.ContainsKey("real_name_authentication"))
        {
            var obj = m_craftCfg["real_name_authentication"];
            // A key present with a null value falls back to false, as a missing key does.
            if (obj != null)
                return (bool)obj;
        }
        return false;
    }

    ///rich获取域名改到该url
    public string GetBackUrl()
    {
        if (m_craftCfg != null && m_craftCfg.ContainsKey("proxyBackUrl"))
        {
            var obj = m_craftCfg["proxyBackUrl"];
            if (obj != null)
            {
                return obj.ToString();
            }
        }


        // Used when the config is absent, lacks proxyBackUrl or holds null for it.
        return "http://localhost:8080/client/check";
    }

    public string GetSwitchScraft()
    {
        return str;
    }

    /// <summary>
    /// 开放排行榜服务,默认服务器(审核服)排行榜服务关闭,外部服务器可开启.
    /// </summary>
    /// <returns><c>true</c>, if rank flag was gotten, <c>false</c> otherwise.</returns>
    public bool GetRankFlag()
    {
        if (m_craftCfg != null && m_craftCfg.ContainsKey("rankFlag"))
        {
            return (bool)m_craftCfg["rankFlag"];
        }
        return false;
    }

    public bool GetGuildFlag()
    {
        if (m_craftCfg != null && m_craftCfg.ContainsKey("guildFlag"))
        {
            return (bool)m_craftCfg["guildFlag"];
        }

        // Unlike the rank flag, the guild flag defaults to on when the key or the config is
        // missing.
        return true;
    }
}
