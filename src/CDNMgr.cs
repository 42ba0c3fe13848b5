/*
 * Downloads several text and JSON resources from the resource server given by App and keeps them
 * for later lookup through simple getters. Init starts five independent coroutines that run in
 * parallel. Each one stores its result only on success, so the getters return an empty string (or
 * "0" for GetBoundType) until their download completes. allOk reports whether four of them have
 * finished.
 */
using UnityEngine;
using System;
using System.Collections;
using SimpleJson;
using NorvaBex.GameClient;

public class CDNMgr : MB_Singleton<CDNMgr>
{
    string giftCDN = string.Empty;
    string exchangeCount = string.Empty;
    string contactCDN = string.Empty;
    string boundAnnounce = string.Empty;
    JsonObject m_cdnGiftBound;
    /// <summary>
    /// Counts finished downloads, whether they succeeded or not. The contact, announce, gift and
    /// exchange-count coroutines increment it, while the gift bound coroutine does not.
    /// </summary>
    int ready = 0;
    void Awake()
    {
        SetInstance(this);
    }
    public void Init()
    {
        StartCoroutine(IE_GetCDNBoundAnnounce());
        StartCoroutine(IE_GetGiftCDN());
        StartCoroutine(IE_GetExchangeCount());
        StartCoroutine(IE_GetCDNContactStr());
        StartCoroutine(IE_GetCDNGiftBound());
    }

    public bool allOk()
    {
        return ready == 4;
    }
    
	#region gift bound
	/// <summary>
	/// Walks the gift bound JSON as condition, then roomType, then VipLevel, and returns that value
	/// as text. If the data hasn't loaded, a key is missing or a level isn't an object, the
	/// exception is swallowed and "0" is returned.
	/// </summary>
	public string GetBoundType(string condition, string roomType, string VipLevel)
	{
        string ret = "0";
        try
        {
            ret = ((JsonObject)((JsonObject)m_cdnGiftBound[condition])[roomType])[VipLevel].ToString();
        }
        catch { }
        return ret;
	}
	#endregion

	#region contact
	public string GeContactStr()
	{
		return contactCDN;
	}

	private IEnumerator IE_GetCDNContactStr()
	{
		// Appending the current tick count makes each request URL unique, so a cached copy is not
		// reused.
		string _url = App.Get().resUrl + "contact/contact.txt?" + DateTime.Now.Ticks;

        WWW www = new WWW(_url);
        Debug.Log("IE_GetCDNContactStr url = " + _url);
		yield return www;
        // Incremented before the error check, so a failed download still counts as finished for
        // allOk.
        ready++;
		if (www.error != null)
		{
			Debug.LogError("IE_GetCDNContactStr www.error = " + www.error);
		}
		else
		{
            Debug.Log("IE_GetCDNContactStr content = " + www.text);
			contactCDN = www.text ;

		}
	}
	#endregion
	#region gift bound
	private IEnumerator IE_GetCDNGiftBound()
	{
		string _url = App.Get().resUrl + "gift/giftBound.json?" + DateTime.Now.Ticks;

		WWW www = new WWW(_url);
        Debug.Log("IE_GetCDNGiftBound url = " + _url);
		yield return www;
		if (www.error != null)
		{
			Debug.LogError("IE_GetCDNGiftBound www.error = " + www.error);
		}
		else
		{
            Debug.Log("IE_GetCDNGiftBound content = " + www.text);
            JsonObject jo = (JsonObject)(SimpleJson.SimpleJson.DeserializeObject(www.text));
            // Only the "condition" object of the JSON is kept. A parse or cast exception here ends
            // the coroutine and leaves m_cdnGiftBound unchanged.
            m_cdnGiftBound = (JsonObject)jo["condition"];
		}
	}
	#endregion

	#region notice
	public string NeedBoundAnnounce()
	{
		return boundAnnounce;
	}

	private IEnumerator IE_GetCDNBoundAnnounce()
	{
		string _url = App.Get().resUrl + "notice/auto.popup.json?" + DateTime.Now.Ticks;

		WWW www = new WWW(_url);

		yield return www;
        ready++;
		if (www.error != null)
		{
			Debug.LogError("IE_GetCDNBoundAnnounce www.error = " + www.error);
		}
		else
		{
            Debug.Log("IE_GetCDNBoundAnnounce content = " + www.text);
			boundAnnounce = www.text ;

		}
	}
	#endregion

	#region gift

	private IEnumerator IE_GetGiftCDN()
	{
		string platForm = App.Get().GetplatForm();
		// The path adds the SDK's CDN folder, the platform name and the app version, so each
		// platform and version reads its own GiftCDN.txt.
		string _url = App.Get().resUrl + SDKManager.Instance().GAME_CDN_URL + "/" + platForm + "/" + Application.version + "/GiftCDN.txt?" + DateTime.Now.Ticks;
        Debug.Log("GiftCDNURL url = " + _url);
		WWW www = new WWW(_url);

		yield return www;
        ready++;
		if (www.error != null)
		{
			Debug.LogError("GetGiftCDN www.error = " + www.error);
		}
		else
		{
			this.giftCDN = www.text;
            Debug.Log("IE_GetGiftCDN content = " + www.text);
		}
	}
	public string GetGiftCDN()
	{
		return this.giftCDN;
	}
	#endregion

	#region exchangeCount
	private IEnumerator IE_GetExchangeCount()
	{
		string platForm = App.Get().GetplatForm();
		string _url = App.Get().resUrl + SDKManager.Instance().GAME_CDN_URL + "/" + platForm + "/" + Application.version + "/exchangeCount.txt?" + DateTime.Now.Ticks;
        Debug.Log("ExchangeCount url = " + _url);
		WWW www = new WWW(_url);

		yield return www;
        ready++;
		if (www.error != null)
		{
			Debug.LogError("IE_GetExchangeCount www.error = " + www.error);
		}
		else
		{
			this.exchangeCount = www.text;
            Debug.Log("IE_GetExchangeCount content = " + www.text);
		}
	}
	public string GetExchangeCount()
	{
		return this.exchangeCount;
	}
	#endregion
}
