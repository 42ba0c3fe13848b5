/*
 * Init downloads the shop sort string from the CDN, and GetShopSort returns it. The URL joins the
 * resource base, CDN path, platform and app version. The current tick count is appended as a
 * query, so each request URL differs. If the request fails, the string stays empty.
 */
using UnityEngine;
using System.Collections;
using SimpleJson;
using NorvaBex.GameClient;

public class ShopSortMgr : MB_Singleton<ShopSortMgr>
{
    JsonObject m_ssCfg = null;
    int ready  = 0;
    string ss = string.Empty;
    void Awake()
    {
        SetInstance(this);
    }
    public void Init()
    {
        StartCoroutine(IE_GetCDNShopSort());
    }
    public bool allOk()
    {
        return ready==1;
    }
    IEnumerator IE_GetCDNShopSort()
    {
        string platForm = App.Get().GetplatForm();
        string shopUrl = App.Get().resUrl
                             + SDKManager.Instance().GAME_CDN_URL + "/"
                            + platForm + "/"
                            + Application.version + "/shopsort.txt?" + System.DateTime.Now.Ticks;
        Debug.Log("ShopSortURL: " + shopUrl);

        WWW www = new WWW(shopUrl);
        yield return www;
        // ready is raised before the error check, so allOk means the request finished, not that it
        // succeeded; calling Init twice would make it 2 and allOk false.
        ready++;
        if (www.error != null)
        {
            Debug.LogError("GetShopSort: www.error " + www.error);
        }
        else
        {
            ss = www.text;
            Debug.Log("IE_GetCDNShopSort: " + www.text);
            m_ssCfg = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(www.text);;
        }

    }
    /// <summary>
    /// 充值和商店页面商品的排序字符串
    /// </summary>
    /// <returns>The shop sort.</returns>
    public string GetShopSort()
    {
        return ss;
    }
}
