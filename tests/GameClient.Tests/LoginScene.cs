/*
 * Builds in code the object tree the login panels look up by path: App and URLManager aimed at one
 * server, NetManager, top canvas with alert dialog, progress circle, a GlobalCSharpCallLua whose
 * Lua callbacks are recorded, and the panels with their buttons and fields. Each construction
 * first ends the previous scene, gives the engine a new persistent data folder and resets
 * EngineHost, so PlayerPrefs start empty. It then waits for the CDN data, wires the panels
 * together and steps one frame. Static helpers click, type and read fields by child path, and
 * Until steps frames while the servers answer in wall-clock time. End must follow the last scene,
 * and test Dispose calls it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Network;
using SimpleJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace GameClient.Tests
{
    // The login scene as the editor would hold it: App's settings pointing at a stand-in server, the managers, the canvases with the
    // alert dialog, the progress circle, GlobalCSharpCallLua (its Lua handlers recorded) and the login panels with their children.
    public sealed class LoginScene
    {
        /// <summary>
        /// Shared by all tests; Uniq locks it because System.Random is not safe to use from several
        /// threads at once.
        /// </summary>
        static readonly System.Random s_random = new System.Random();
        public readonly StandInServer Server;
        public readonly NetManager Net;
        public readonly GlobalCSharpCallLua Lua;
        public readonly LandPanel Land;
        public readonly LoginPanel Login;
        public readonly RegisterPanel Register;
        public readonly RetrievePanel Retrieve;
        public readonly PhoneRegisterPanel PhoneRegister;
        /// <summary>
        /// Names passed to the Lua openUI and closeUI callbacks, in call order.
        /// </summary>
        public readonly List<string> Opened = new List<string>(), Closed = new List<string>();
        /// <summary>
        /// Null until the loginBtnBck callback delivers the login types.
        /// </summary>
        public LoginTypeInfo LoginTypes;
        readonly Transform m_alert;
        /// <summary>
        /// Server log length when the scene was built, so Notified counts only this scene's events.
        /// </summary>
        readonly int m_logMark;

        /// <summary>
        /// Captured once, before any scene replaces the variable, so End can restore the host's
        /// folder.
        /// </summary>
        static readonly string s_hostData = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
        /// <summary>
        /// Only one device folder exists at a time; End deletes it and clears this field.
        /// </summary>
        static string s_device;

        public LoginScene(StandInServer server, string serverName = "default")
        {
            // A fresh device: its own persistent data (PlayerPrefs) folder.
            End();
            s_device = Directory.CreateTempSubdirectory("login-scene-").FullName;
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", s_device);
            EngineHost.Reset();
            Server = server;
            // Taken after End and Reset, so events from earlier scenes on the same server are
            // skipped.
            m_logMark = server.Log().Count;
            SDKManager.Instance().GAME_SERVER_NAME = serverName;
            App app = Node(null, "App", false).AddComponent<App>();
            app.resUrl = server.Url;
            // Funnel events go to this path, which is the path Notified counts.
            app.NotifyServerUrl = server.Url + "statistics/operation";
            MB_Singleton<App>.SetInstance(app, false);
            URLManager urls = Node(null, "URLManager").AddComponent<URLManager>();
            JsonObject servers = null;
            // The CDN data loads asynchronously, so construction blocks until the callback has
            // run.
            urls.LoadCDNData(json => servers = json);
            Until(() => servers != null);
            urls.ChannelName = "local";
            Net = Node(null, "NetManager").AddComponent<NetManager>();

            Transform top = Node(null, "CanvasTopRoot").transform;
            GameObject topUi = Node(top, "TopUIRoot");
            topUi.AddComponent<RectTransform>();
            // The dialog starts inactive; Alert treats it as shown only while it is active.
            m_alert = Node(topUi.transform, "AlertRoot/AlertDialog", false).AddComponent<RectTransform>();
            foreach (string b in new[] { "btnSure", "btnCancel", "btnComfirm" })
            {
                Node(m_alert, "Bg/" + b).AddComponent<Button>();
                Node(m_alert, "Bg/" + b + "/Text").AddComponent<Text>();
            }
            Node(m_alert, "Bg/InfoText").AddComponent<Text>();
            top.gameObject.AddComponent<CanvasTopRoot>().TopUIRoot = topUi.AddComponent<CanvasNode>();
            CanvasGSRoot gs = Node(null, "CanvasGSRoot").AddComponent<CanvasGSRoot>();
            gs.gaussianBlur = gs.gameObject.AddComponent<GaussianBlur>();
            Node(null, "PanelProgressCircle").AddComponent<PanelProgressCircle>();
            Lua = Node(null, "GlobalCSharpCallLua").AddComponent<GlobalCSharpCallLua>();
            Lua.openUI = (name, mask) => Opened.Add(name);
            Lua.closeUI = name => Closed.Add(name);
            Lua.loginBtnBck = info => LoginTypes = info;

            Transform canvas = Node(null, "Canvas").transform;
            Land = Node(canvas, "LandPanel").AddComponent<LandPanel>();
            Login = Panel<LoginPanel>(canvas, "LoginPanel", "Content/Login", "Baseplate/Close", "Content/Register", "Content/ForgetPwd",
                "Content/Account/SwitchRecords");
            Inputs(Login.transform, "Content/Account/InputField", "Content/Password/InputField");
            // Node only sets the active state of a path's last segment and reuses existing
            // segments, so the Delete path also creates RecordItem, and the parents are
            // deactivated afterwards.
            Node(Login.transform, "Content/AccountRecords/ViewPort/Content");
            Node(Login.transform, "Content/AccountRecords/ViewPort/Go/RecordItem/Delete").AddComponent<Button>();
            GameObject item = Node(Login.transform, "Content/AccountRecords/ViewPort/Go/RecordItem");
            item.AddComponent<Text>();
            item.AddComponent<Button>();
            Node(Login.transform, "Content/AccountRecords/ViewPort/Go", false);
            Node(Login.transform, "Content/AccountRecords", false);
            Register = Panel<RegisterPanel>(canvas, "RegisterPanel", "Content/VerificationCode/GetCode", "Content/Confirm", "Close");
            Inputs(Register.transform, "Content/PhoneNumber", "Content/Password", "Content/VerificationCode");
            Texts(Register.transform, "Content/VerificationCode/GetCode/Send", "Content/VerificationCode/GetCode/Cutdown");
            Retrieve = Panel<RetrievePanel>(canvas, "RetrievePanel", "Content/GetSmsCode", "Content/Confirm", "Baseplate/Close");
            Inputs(Retrieve.transform, "Content/PhoneNumber", "Content/Password", "Content/SmsCode");
            Texts(Retrieve.transform, "Content/GetSmsCode/Text", "Content/GetSmsCode/Resend");
            PhoneRegister = Panel<PhoneRegisterPanel>(canvas, "PhoneRegisterPanel", "Content/LoginButton", "Content/CancelButton");
            Inputs(PhoneRegister.transform, "Content/Account/InputField", "Content/Password/InputField");
            // The panels switch by toggling these objects, which is how Register, ForgetPwd and
            // the cancel buttons return to the login panel.
            Login.phoneRegister = PhoneRegister.gameObject;
            Login.RetrievePassword = Retrieve.gameObject;
            Register.loginPanel = Retrieve.loginPanel = PhoneRegister.loginPanel = Login.gameObject;

            GameObject protocol = Node(canvas, "UserProtocolPanel");
            Node(protocol.transform, "Scroll View/Viewport/UniWebView").AddComponent<UniWebView>();
            Node(protocol.transform, "CloseButton").AddComponent<Button>();
            protocol.AddComponent<UserProtocolPanel>();
            GameObject contact = Node(canvas, "ContactCustomerPanel");
            Node(contact.transform, "BG/Content/Text").AddComponent<Text>();
            Node(contact.transform, "BG/Closebutton").AddComponent<Button>();
            contact.AddComponent<ContactCustomerPanel>();
            EngineHost.Step(0.02f);
        }

        // The scene and its device go; the engine's persistent data is the host's again.
        public static void End()
        {
            // Also safe before the first scene exists: with no device folder, only the reset and
            // the restored variable apply.
            EngineHost.Reset();
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", s_hostData);
            if (s_device != null)
            {
                Directory.Delete(s_device, true);
                s_device = null;
            }
        }

        // An inactive panel (the scene shows it when asked) whose buttons are at the given paths.
        static T Panel<T>(Transform canvas, string name, params string[] buttons) where T : Component
        {
            // Panels start inactive, and tests activate them as the scene would.
            GameObject panel = Node(canvas, name, false);
            foreach (string b in buttons)
            {
                Node(panel.transform, b).AddComponent<Button>();
            }
            return panel.AddComponent<T>();
        }

        static void Inputs(Transform panel, params string[] paths)
        {
            foreach (string p in paths)
            {
                Node(panel, p).AddComponent<InputField>();
            }
        }

        static void Texts(Transform panel, params string[] paths)
        {
            foreach (string p in paths)
            {
                Node(panel, p).AddComponent<Text>();
            }
        }

        /// <summary>
        /// Walks the slash-separated path, reusing children that already exist and creating missing
        /// ones; with a null parent the first segment is always a new root object.
        /// </summary>
        static GameObject Node(Transform parent, string path, bool active = true)
        {
            GameObject go = null;
            foreach (string name in path.Split('/'))
            {
                Transform child = parent == null ? null : parent.Find(name);
                if (child == null)
                {
                    child = new GameObject(name).transform;
                    child.SetParent(parent, false);
                }
                go = child.gameObject;
                parent = child;
            }
            go.SetActive(active);
            return go;
        }

        // Steps frames until cond holds (the servers answer in wall-clock time).
        public static void Until(Func<bool> cond, float seconds = 15)
        {
            // Fails with "timed out" after 15 seconds by default, stepping 1/60 s of engine time
            // with a 2 ms sleep on each pass.
            Stopwatch watch = Stopwatch.StartNew();
            while (!cond())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                EngineHost.Step(1 / 60f);
                Thread.Sleep(2);
            }
        }

        public static string Uniq(string prefix)
        {
            lock (s_random)
            {
                // Eight random digits, from 10000000 to 99999999, follow the prefix.
                return prefix + s_random.Next(10000000, 99999999);
            }
        }

        /// <summary>
        /// With no path, this clicks the button on the component's own object; the click goes
        /// through the Button's pointer handler with no event data.
        /// </summary>
        public static void Click(Component c, string path = null)
        {
            (path == null ? c.transform : c.transform.Find(path)).GetComponent<Button>().OnPointerClick(null);
        }

        public static void Type(Component c, string path, string text)
        {
            c.transform.Find(path).GetComponent<InputField>().text = text;
        }

        public static string Field(Component c, string path)
        {
            return c.transform.Find(path).GetComponent<InputField>().text;
        }

        // The alert dialog's text while it is shown, else null.
        public string Alert
        {
            get { return m_alert.gameObject.activeSelf ? m_alert.Find("Bg/InfoText").GetComponent<Text>().text : null; }
        }

        // Waits for the alert with this text and answers it with a button (btnComfirm, btnSure or btnCancel).
        public void Answer(string text, string button = "btnComfirm")
        {
            // Fails if the text differs, and after the click requires the dialog to be closed.
            Until(() => Alert != null);
            Assert.Equal(text, Alert);
            Click(m_alert, "Bg/" + button);
            Assert.Null(Alert);
        }

        public NetObject MainRole
        {
            get { return NetObjMgr.Instance.GetMainRole(); }
        }

        // Waits for a new login's main role (whose name passes the test) and returns it.
        public NetObject LoggedIn(NetObject before, Func<string, bool> name)
        {
            // A new login must replace the role passed in as before, and the new role must be
            // non-null with a name the test accepts.
            Until(() => MainRole != before && MainRole != null && name(MainRole.GetString("Name")));
            return MainRole;
        }

        // How many funnel events from this source the notify server has had since the scene was built.
        public int Notified(string source)
        {
            // Only POST lines to the operation endpoint that mention the source are counted.
            return Server.Log().Skip(m_logMark).Count(l => l.Contains("POST /statistics/operation") && l.Contains(source));
        }
    }
}
