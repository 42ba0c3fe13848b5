/*
 * Handles login-server HTTP posts and the game-server socket. Connect closes any current socket;
 * then a background thread connects, sends the login frame and queues every received frame tagged
 * with its TcpClient. Update drains that queue on the main thread and dispatches login results,
 * object syncs and the close marker. Tagging by client lets frames from a replaced connection be
 * dropped. When a logged-in connection closes, a dialog offers to reconnect or quit while a
 * countdown reconnects on its own; a failure before login only shows an error. HTTP calls post
 * their arguments as JSON in the form field data and read back an integer result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using NorvaBex.GameClient.Protobuf3;
using SimpleJson;
using UnityEngine;

namespace NorvaBex.GameClient.Network
{
    /// <summary>
    /// 与服务器的通信: 登录服HTTP(表单字段data为JSON, 回复带result), 统计上报, 游戏服socket.
    /// socket的帧: [int32 小端 长度(消息号+消息体)][int32 小端 消息号][protobuf 消息体], 收到的帧在主线程Update里处理.
    /// </summary>
    public class NetManager : MB_Singleton<NetManager>
    {
        /// <summary>
        /// Request and reply share an id; they never travel in the same direction.
        /// </summary>
        public const int C2S_LOGIN = 1000;
        public const int S2C_LOGIN = 1000;
        public const int S2C_OBJ_PROPS = 1001;
        /// <summary>
        /// Values for Login.Kind: account and password, guest, channel.
        /// </summary>
        private const int LOGIN_ACCOUNT = 0, LOGIN_GUEST = 1, LOGIN_CHANNEL = 2;
        /// <summary>
        /// Pseudo message id that the receive thread queues when its connection ends.
        /// </summary>
        private const int MSG_CLOSED = -1;
        // 断线后自动重连的倒计时(秒)
        public int reconnectSeconds = 5;

        private TcpClient m_client;
        /// <summary>
        /// Filled by receive threads and drained by Update, always under a lock on the queue
        /// itself; each entry keeps the client that received it.
        /// </summary>
        private readonly Queue<KeyValuePair<TcpClient, KeyValuePair<int, byte[]>>> m_received = new Queue<KeyValuePair<TcpClient, KeyValuePair<int, byte[]>>>();
        private Login m_login;
        /// <summary>
        /// True only between a successful login reply and the next Close; it decides whether a
        /// closed socket offers reconnecting.
        /// </summary>
        private bool m_loggedIn;
        private Coroutine m_reconnectCount;

        void Awake()
        {
            // The default argument keeps this object across scene loads.
            SetInstance(this);
        }

        void OnDestroy()
        {
            Close();
        }

        #region 登录
        public void Login(string user, string pwd)
        {
            Connect(new Login { Kind = LOGIN_ACCOUNT, Account = user, Password = pwd });
        }

        // isQuick: 游客登录; 否则用渠道SDK的账号登录
        public void StartLogin(bool isQuick, bool isReconnect)
        {
            if (isQuick)
            {
                Connect(new Login { Kind = LOGIN_GUEST, Account = SuperUtils.getMacAdress() });
            }
            else
            {
                StartLoginEx(0, isReconnect, false);
            }
        }

        // channel: 0 渠道SDK账号, 1 QQ, 2 微信; 渠道授权没有原生SDK, 渠道用户ID取本机标识
        public void StartLoginEx(int channel, bool isReconnect, bool isSwitch)
        {
            Connect(new Login { Kind = LOGIN_CHANNEL, Channel = channel, Account = SuperUtils.getMacAdress() });
        }

        private void OnLoginResult(LoginResult result)
        {
            if (PanelProgressCircle.Get() != null)
            {
                PanelProgressCircle.Get().Hide();
            }
            // A non-zero result closes the socket, so the old client's later close marker is
            // skipped, and maps 1, 2 and 3 to their messages and anything else to a generic
            // failure.
            if (result.Result != 0)
            {
                Debug.LogWarning("NetManager login refused: " + result.Result);
                Close();
                AlertDialog.ShowConfirm(result.Result == 1 ? "密码错误" : result.Result == 2 ? "账号不存在" : result.Result == 3 ? "房间已满" : "登录失败");
                return;
            }
            m_loggedIn = true;
            // Objects are replaced only on success; first values count as changes, so registered
            // property handlers fire during this reset.
            NetObjMgr.Instance.Reset(result.MainObjId, result.Objs);
            Debug.Log("NetManager login ok, objid = " + result.MainObjId);
        }
        #endregion

        #region socket
        private void Connect(Login login)
        {
            // Closing first retires any old client, so its remaining frames and close marker are
            // skipped in Update.
            Close();
            m_login = login;
            // The address is host:port; with no port part the port is 0.
            string[] addr = URLManager.Get().GetGameServer().Split(':');
            TcpClient client = new TcpClient();
            // m_client is set before the thread starts, so Update accepts this client's frames
            // from the first one.
            m_client = client;
            // Connecting and reading block, so they run on a background thread; IsBackground keeps
            // it from holding the process open.
            new Thread(() => Receive(client, addr[0], addr.Length > 1 ? int.Parse(addr[1]) : 0, login.ToByteArray())) { IsBackground = true }.Start();
        }

        private void Close()
        {
            m_loggedIn = false;
            if (m_client != null)
            {
                // Closing the client makes a blocked read on its thread fail or end, and that
                // thread then queues its close marker.
                m_client.Close();
                m_client = null;
            }
        }

        // 后台线程: 连接, 发登录, 收帧入队
        private void Receive(TcpClient client, string host, int port, byte[] login)
        {
            try
            {
                client.Connect(host, port);
                NetworkStream stream = client.GetStream();
                Write(stream, C2S_LOGIN, login);
                byte[] head = new byte[4];
                // Reads a 4-byte length and then that many bytes, whose first 4 are the message
                // id; e.g. a length of 10 gives the id and a 6-byte body.
                while (ReadAll(stream, head))
                {
                    byte[] frame = new byte[BitConverter.ToInt32(head, 0)];
                    // A length under 4 cannot hold the id and ends the loop like a closed stream.
                    if (frame.Length < 4 || !ReadAll(stream, frame))
                    {
                        break;
                    }
                    byte[] body = new byte[frame.Length - 4];
                    Array.Copy(frame, 4, body, 0, body.Length);
                    Enqueue(client, BitConverter.ToInt32(frame, 0), body);
                }
            }
            catch (Exception e)
            {
                // 主动关闭的连接不报错
                if (client == m_client)
                {
                    // Only the current client's errors are printed; Close or a newer Connect
                    // clears or replaces m_client first.
                    Console.WriteLine("NetManager socket " + host + ":" + port + ": " + e.Message);
                }
            }
            // Runs after a normal end and after an exception, so Update always learns that the
            // connection ended.
            Enqueue(client, MSG_CLOSED, null);
        }

        private void Enqueue(TcpClient client, int id, byte[] body)
        {
            lock (m_received)
            {
                m_received.Enqueue(new KeyValuePair<TcpClient, KeyValuePair<int, byte[]>>(client, new KeyValuePair<int, byte[]>(id, body)));
            }
        }

        private static bool ReadAll(NetworkStream stream, byte[] buf)
        {
            int got = 0;
            while (got < buf.Length)
            {
                // Read may return fewer bytes than asked, and 0 means the peer closed, so a
                // partial frame returns false.
                int n = stream.Read(buf, got, buf.Length - got);
                if (n <= 0)
                {
                    return false;
                }
                got += n;
            }
            return true;
        }

        private static void Write(NetworkStream stream, int msgId, byte[] body)
        {
            int len = body == null ? 0 : body.Length;
            byte[] frame = new byte[8 + len];
            // The length counts the id and body but not itself; e.g. a 6-byte body gives length 10
            // in a 14-byte frame.
            BitConverter.GetBytes(4 + len).CopyTo(frame, 0);
            BitConverter.GetBytes(msgId).CopyTo(frame, 4);
            if (len > 0)
            {
                body.CopyTo(frame, 8);
            }
            stream.Write(frame, 0, frame.Length);
        }

        public void SendMsg(int msgId, byte[] body)
        {
            // Messages sent before connecting or after a drop are dropped with a warning, not
            // queued.
            if (m_client == null || !m_client.Connected)
            {
                Debug.LogWarning("NetManager.SendMsg " + msgId + ": not connected");
                return;
            }
            try
            {
                Write(m_client.GetStream(), msgId, body);
            }
            catch (Exception e)
            {
                Debug.LogWarning("NetManager.SendMsg " + msgId + ": " + e.Message);
            }
        }

        void Update()
        {
            while (true)
            {
                KeyValuePair<TcpClient, KeyValuePair<int, byte[]>> item;
                // The lock is held only to dequeue, so handlers run unlocked and may call Connect
                // or Close, which changes m_client for the entries after it.
                lock (m_received)
                {
                    if (m_received.Count == 0)
                    {
                        return;
                    }
                    item = m_received.Dequeue();
                }
                // 已关闭的旧连接的消息不再处理
                if (item.Key != m_client)
                {
                    continue;
                }
                int msgId = item.Value.Key;
                byte[] body = item.Value.Value;
                if (msgId == MSG_CLOSED)
                {
                    OnClosed();
                }
                else if (msgId == S2C_LOGIN)
                {
                    OnLoginResult(LoginResult.Parser.ParseFrom(body));
                }
                else if (msgId == S2C_OBJ_PROPS)
                {
                    NetObjMgr.Instance.Sync(NetObj.Parser.ParseFrom(body));
                }
                else
                {
                    Debug.Log("NetManager: message " + msgId + " (" + body.Length + " bytes) has no handler");
                }
            }
        }
        #endregion

        #region 断线重连
        private void OnClosed()
        {
            // Read before Close, which clears the flag.
            bool wasLoggedIn = m_loggedIn;
            Close();
            if (PanelProgressCircle.Get() != null)
            {
                PanelProgressCircle.Get().Hide();
            }
            if (!wasLoggedIn)
            {
                AlertDialog.ShowConfirm("连接服务器失败，请稍后重试");
                return;
            }
            // Choosing reconnect calls Connect with the saved login; the dialog's timeout uses the
            // same reconnectSeconds as the countdown.
            AlertDialog.ShowQuestionTimeOut("网络连接已断开", "重新连接", "退出游戏", (isReconnect) =>
            {
                if (isReconnect)
                {
                    Connect(m_login);
                }
                else
                {
                    Application.Quit();
                }
            }, reconnectSeconds);
            m_reconnectCount = StartCoroutine(IE_ReconnectCount());
        }

        // 对话框上倒计时, 到0自动重连
        private IEnumerator IE_ReconnectCount()
        {
            // With 5 seconds the button shows 4, 3, 2, 1, 0 one second apart, and Connect runs
            // about 5 s after the drop.
            for (int left = reconnectSeconds - 1; left >= 0; left--)
            {
                yield return new WaitForSeconds(1f);
                AlertDialog.updateBtnInfo(true, left);
            }
            // Cleared before reconnecting, so StopReconnectCount no longer refers to a finished
            // coroutine.
            m_reconnectCount = null;
            Connect(m_login);
            AlertDialog.Hide();
        }

        public void StopReconnectCount()
        {
            if (m_reconnectCount != null)
            {
                StopCoroutine(m_reconnectCount);
                m_reconnectCount = null;
            }
        }
        #endregion

        #region HTTP
        public void GetSmsCode(string phone, NotifyType purpose)
        {
            JsonObject args = new JsonObject();
            args["phone"] = phone;
            args["type"] = purpose.ToString();
            StartCoroutine(IE_Post(URLManager.Get().GetLoginUrl() + "/getSmsCode", args, (result) =>
            {
                // The server answers -1 for a phone with no binding; any other non-zero result,
                // including 1 for a network error, shows the generic failure.
                if (result == -1)
                {
                    AlertDialog.ShowConfirm("手机号未绑定");
                }
                else if (result != 0)
                {
                    AlertDialog.ShowConfirm("获取验证码失败，请稍后重试");
                }
            }));
        }

        // 用户名密码注册, 回调 0 成功, 2 用户名已被注册, 6 注册数量达到上限, 其余失败
        public void RequestPhoneRegister(string user, string pwd, Action<int> callback)
        {
            JsonObject args = new JsonObject();
            args["account"] = user;
            args["PW"] = pwd;
            args["CH"] = SDKManager.Instance().GAME_SDK_TYPE;
            StartCoroutine(IE_Post(URLManager.Get().GetLoginUrl() + "/register", args, callback));
        }

        public void PostNotifyToServer(string notifyType, string label, string source)
        {
            JsonObject args = new JsonObject();
            args["type"] = notifyType;
            args["label"] = label;
            args["source"] = source;
            args["device"] = SuperUtils.getMacAdress();
            // No callback is given, so the outcome of this report only shows up in the log on a
            // network error.
            StartCoroutine(IE_Post(App.Get().NotifyServerUrl, args, null));
        }

        // 网络错误时result为1
        private IEnumerator IE_Post(string url, JsonObject args, Action<int> callback)
        {
            WWWForm form = new WWWForm();
            form.AddField("data", SimpleJson.SimpleJson.SerializeObject(args));
            WWW www = new WWW(url, form);
            yield return www;
            // Starts at 1 so a network error reports failure; the reply's result is parsed from
            // its text form, so it may be a JSON number or a numeric string.
            int result = 1;
            if (www.error != null)
            {
                Debug.LogError("NetManager post " + url + " www.error = " + www.error);
            }
            else
            {
                JsonObject json = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(www.text);
                result = int.Parse(json["result"].ToString());
            }
            if (callback != null)
            {
                callback(result);
            }
        }
        #endregion
    }
}
