/*
 * Downloads JSON files from App.resUrl in WWW coroutines and hands each parsed object to a
 * callback. LoadCDNData also keeps the server list. The URL getters read the ChannelName entry
 * from that list, so they return an empty string until the load has finished and ChannelName is
 * set.
 */
using System;
using System.Collections;
using SimpleJson;
using UnityEngine;

namespace NorvaBex.GameClient
{
    /// <summary>
    /// 从内容服务器读取登录服务器列表和登录方式; ChannelName选定的服务器给出登录服地址和游戏服地址
    /// </summary>
    public class URLManager : MB_Singleton<URLManager>
    {
        // 相对App.resUrl的路径
        public string serverListPath = "server/serverlist.json";
        public string loginTypePath = "server/logintype.json";

        private JsonObject m_servers;

        public string ChannelName { get; set; }

        void Awake()
        {
            SetInstance(this);
        }

        // 回调得到以服务器名为键的列表, 失败时为null
        public void LoadCDNData(Action<JsonObject> callback)
        {
            StartCoroutine(IE_Load(serverListPath, json =>
            {
                // This is stored even when it is null, so a failed reload clears the old list.
                m_servers = json;
                callback(json);
            }));
        }

        // 回调得到 {account, quick, qq, wx}, 失败时为null
        public void GetLoginType(Action<JsonObject> callback)
        {
            StartCoroutine(IE_Load(loginTypePath, callback));
        }

        public string GetLoginUrl()
        {
            return GetServerValue("loginUrl");
        }

        // 游戏服地址 "host:port"
        public string GetGameServer()
        {
            return GetServerValue("gameServer");
        }

        private string GetServerValue(string key)
        {
            // Each missing piece (no list, no channel, unknown channel, or no key) gives "" rather
            // than null. With ChannelName "s1" and {"s1":{"gameServer":"h:9000"}}, gameServer
            // gives "h:9000" and loginUrl gives "".
            if (m_servers == null || ChannelName == null || !m_servers.ContainsKey(ChannelName))
            {
                return string.Empty;
            }
            JsonObject server = (JsonObject)m_servers[ChannelName];
            return server.ContainsKey(key) ? server[key].ToString() : string.Empty;
        }

        private IEnumerator IE_Load(string path, Action<JsonObject> callback)
        {
            // The Ticks value makes every request URL different, so a cached copy is not returned.
            string _url = App.Get().resUrl + path + "?" + DateTime.Now.Ticks;
            WWW www = new WWW(_url);
            yield return www;
            JsonObject json = null;
            if (www.error != null)
            {
                Debug.LogError("URLManager.Load " + _url + " www.error = " + www.error);
            }
            else
            {
                json = SimpleJson.SimpleJson.DeserializeObject(www.text) as JsonObject;
            }
            // This runs once per load, with null on a network error or when the top-level JSON is
            // not an object.
            callback(json);
        }
    }
}
