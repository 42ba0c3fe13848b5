using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Network;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace GameClient.Tests
{
    // Issue 4: the program's start (App → StartScene → the login scene) on the start scene as the editor holds it, against the stand-in
    // server, and the start scene's UI (loading panel, alert dialog, resolution).
    [Collection("server")]
    public class StartupTests : IDisposable
    {
        readonly ServerFixture m_servers;
        GameObject[] m_roots;
        Transform m_ui;

        public StartupTests(ServerFixture servers)
        {
            m_servers = servers;
            EngineHost.Reset();
        }

        public void Dispose()
        {
            EngineHost.Reset();
        }

        Transform Alert { get { return m_ui.Find("AlertRoot/AlertDialog"); } }
        Slider Bar { get { return m_ui.Find("CommonLoadingPanel/Slider").GetComponent<Slider>(); } }
        string Msg { get { return m_ui.Find("CommonLoadingPanel/Text").GetComponent<Text>().text; } }
        GameObject Splash { get { return m_ui.Find("CommonLoadingPanel/Splash").gameObject; } }
        GameObject Reporter { get { return m_roots[3]; } }
        string Scene { get { return SceneManager.GetActiveScene().name; } }
        bool LuaStarted { get { return Context.Game.LuaClient != null && Context.Game.LuaClient.Env != null; } }

        [Fact]
        public void OneServerKeyGoesThroughSwitchConfigHotUpdateLuaAndTheBarStepsToTheLoginScene()
        {
            string ab = Path.Combine(Application.persistentDataPath, "AB");
            if (Directory.Exists(ab))
            {
                Directory.Delete(ab, true);
            }
            Start(m_servers.Main.Url, showLog: false);
            Assert.True(Splash.activeSelf);
            Assert.False(Reporter.activeSelf);
            var texts = new List<string>();
            var bars = new List<float>();
            bool? logOn = null;
            // Frames of 0.5 s: the bar reaches each milestone within the frame after it is set, never one whose stage is not done.
            float[] milestones = { .15f, .45f, .75f, 1f };
            Run(() => Scene == "login", 0.5f, () =>
            {
                if (logOn == null && SwitchCraftMgr.Get().allOk())
                {
                    logOn = UnityEngine.Debug.unityLogger.logEnabled && Reporter.activeSelf;
                }
                if (texts.LastOrDefault() != Msg)
                {
                    texts.Add(Msg);
                }
                if (Msg == "正在准备网络")
                {
                    int done = new[] { CDNMgr.Get().allOk(), ShopSortMgr.Get().allOk(), RiskController.Get().allOk() }.TakeWhile(b => b).Count();
                    Assert.True(Bar.value <= milestones[done], Bar.value + " with " + done + " stages done");
                    bars.Add(Bar.value);
                }
            });
            Assert.Equal(new[] { "检查更新", "下载资源中    0.00MB/0.00MB", "正在准备网络" }, texts.Where(t => t != "").Distinct());
            Assert.True(File.Exists(Path.Combine(ab, "ui/common.ab")) && File.Exists(Path.Combine(ab, "fish/normal.ab")));
            Assert.False(File.Exists(Path.Combine(ab, "second/extra.ab")));
            Assert.True(LuaStarted);
            Assert.Equal("local", URLManager.Get().ChannelName);
            // the server's showLog turns the log and the reporter on over the scene's own false
            Assert.True(logOn);
            SwitchCraftMgr sw = SwitchCraftMgr.Get();
            Assert.True(sw.GetShowNotice() && !sw.GetMustUpdate() && sw.GetRankFlag() && !sw.GetVerifiedInfoFlag());
            Assert.Equal(3, sw.GetVipLevelRecruit());
            Assert.Equal("http://localhost:8080/client/check", sw.GetBackUrl());

            // the splash went 0.2 s after the start scene loaded; shown again, the login scene's load hides it 0.2 s on
            CommonLoadingPanel.Get().ShowSplash(true);
            EngineHost.Step(0.1f);
            Assert.True(Splash.activeSelf);
            EngineHost.Step(0.15f);
            Assert.False(Splash.activeSelf);
            Run(() => Bar.value == 1, 0.5f);
            Assert.Contains(.15f, bars);
        }

        [Fact]
        public void SeveralServerKeysOpenTheSelectPanelWithOneItemAKeyAndTheChoiceGoesOnToLogin()
        {
            using (HttpListener list = ServerList(out string url))
            {
                Start(url);
                var opened = new List<string>();
                var items = new List<string>();
                GlobalCSharpCallLua lua = GlobalCSharpCallLua.Get();
                lua.openUI = (name, mask) => opened.Add(name + (mask ? "+mask" : ""));
                lua.AppendLoginServerListItem = items.Add;
                Run(() => opened.Count > 0);
                Assert.Equal(new[] { "SelectLoginServerPanel+mask" }, opened);
                Assert.Equal(new[] { "s1", "s2" }, items);
                Assert.False(CommonLoadingPanel.Get().gameObject.activeSelf);
                EngineHost.Step(0.5f);
                Assert.Equal("start", Scene);

                StartScene.Get().BeginLoginAfterSelectLoginServer();
                EngineHost.Step(0.02f);
                Assert.Equal("login", Scene);
            }
        }

        [Fact]
        public void UnreachableServerListShowsTheAlertWhoseButtonQuitsAndEveryCdnGetterKeepsItsDefault()
        {
            Start("http://127.0.0.1:" + StandInServer.FreePort() + "/");
            Run(() => Alert.gameObject.activeSelf);
            Assert.Equal("获取服务器参数失败，请联系客服。", Alert.Find("Bg/InfoText").GetComponent<Text>().text);
            Assert.True(Alert.Find("Bg/btnComfirm").gameObject.activeSelf && !Alert.Find("Bg/btnSure").gameObject.activeSelf);
            Assert.True(LuaStarted);
            CDNMgr cdn = CDNMgr.Get();
            Assert.Equal("", cdn.GeContactStr() + cdn.NeedBoundAnnounce() + cdn.GetGiftCDN() + cdn.GetExchangeCount() + ShopSortMgr.Get().GetShopSort());
            Assert.Equal("0", cdn.GetBoundType("gold", "3", "2"));
            Assert.Equal(12, SwitchCraftMgr.Get().GetVipLevelRecruit());
            Assert.False(RiskController.Get().TrueIfValid(RiskModule.PHONE_VOUCHER));
            Assert.False(EngineHost.QuitRequested);

            Click(Alert, "Bg/btnComfirm");
            Assert.True(EngineHost.QuitRequested);
            Assert.False(Alert.gameObject.activeSelf);
        }

        [Fact]
        public void OnlyTheFirstLaunchSendsTheAnalyticsEventAndTheAppStartNotify()
        {
            PlayerPrefs.DeleteKey("t_IE_Start");
            Func<int> notified = () => m_servers.Main.Log().Count(l => l.Contains("POST /statistics/operation") && l.Contains("APP_START"));
            int before = notified();
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                for (int launch = 0; launch < 2; launch++)
                {
                    EngineHost.Reset();
                    Start(m_servers.Main.Url);
                    Run(() => Scene == "login");
                }
                Run(() => notified() > before);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal(before + 1, notified());
            Assert.Single(log.ToString().Split('\n'), l => l.Contains("GameAnalytics.Event 登录流程1-激活"));
        }

        [Fact]
        public void CdnTextsAndGiftBoundComeFromTheServerAndAnswerTheirDefaultsBefore()
        {
            Start(m_servers.Main.Url);
            CDNMgr cdn = CDNMgr.Get();
            Assert.Equal("", cdn.GeContactStr() + cdn.NeedBoundAnnounce() + cdn.GetGiftCDN() + cdn.GetExchangeCount() + ShopSortMgr.Get().GetShopSort());
            Assert.Equal("0", cdn.GetBoundType("gold", "3", "2"));
            Run(() => Scene == "login" && cdn.GetBoundType("gold", "3", "2") != "0");
            Assert.Equal("2", cdn.GetBoundType("gold", "3", "2"));
            Assert.Equal("0", cdn.GetBoundType("diamond", "3", "0"));
            Assert.Equal("0", cdn.GetBoundType("gold", "9", "2"));
            Assert.StartsWith("客服", cdn.GeContactStr());
            Assert.Contains("\"popup\":false", cdn.NeedBoundAnnounce());
            Assert.Contains("\"price\":30", cdn.GetGiftCDN());
            Assert.Contains("exchangeCount", cdn.GetExchangeCount());
            Assert.Contains("\"recharge\"", ShopSortMgr.Get().GetShopSort());
            Assert.True(RiskController.Get().TrueIfValid(RiskModule.PHONE_VOUCHER));
        }

        [Fact]
        public void LocalVersionIsTheNewerOfTheAppAndTheDownloadedListAndAnOlderListIsDeleted()
        {
            Start(m_servers.Main.Url);
            Run(() => LuaStarted);
            App app = App.Get();
            int deletes = 0;
            Action deleteOldAB = () => deletes++;
            Assert.Equal("1.0.1", app.GetLocalVersion(deleteOldAB));
            string list = Context.Game.Config.persistentDataPath + "ab_file_list.ftxt";
            File.WriteAllText(list, "0.9.9\n");
            Assert.Equal("1.0.0", app.GetLocalVersion(deleteOldAB));
            Assert.Equal(1, deletes);
            File.Delete(list);
            Assert.Equal("1.0.0", app.GetLocalVersion(deleteOldAB));
            Assert.Equal("win", app.GetplatForm());
        }

        [Fact]
        public void EscapeReachesLuasQuitHandlerOnceLuaHasStarted()
        {
            Start(m_servers.Main.Url);
            EngineHost.PressKey(KeyCode.Escape);
            EngineHost.Step(0.02f);
            EngineHost.ReleaseKey(KeyCode.Escape);
            Assert.False(EngineHost.QuitRequested);
            Run(() => LuaStarted);
            EngineHost.PressKey(KeyCode.Escape);
            EngineHost.Step(0.02f);
            Assert.True(EngineHost.QuitRequested);
        }

        [Fact]
        public void LoadingPanelEasesForwardOnlyCallsBackOnceAtFullAndRunsTimedProgress()
        {
            Start(null);
            CommonLoadingPanel panel = CommonLoadingPanel.Get();
            panel.ShowMsg("正在加载");
            Assert.Equal("正在加载", Msg);
            int full = 0, dropped = 0;
            panel.SetProgress(.5f);
            EngineHost.Step(0.25f);
            Assert.Equal(.25f, Bar.value, 3);
            EngineHost.Step(0.5f);
            Assert.Equal(.5f, Bar.value, 3);
            panel.SetProgress(.3f, () => dropped++);
            panel.SetProgress(1f, () => full++);
            for (int i = 0; i < 4; i++)
            {
                EngineHost.Step(0.25f);
            }
            Assert.Equal(1f, Bar.value);
            Assert.Equal(1, full);
            Assert.Equal(0, dropped);
            panel.ShowSplash(false);
            Assert.False(Splash.activeSelf);

            bool done = false;
            panel.ResetProssValue();
            panel.StartProgress(.6f, 1f, () => done = true);
            EngineHost.Step(0.25f);
            EngineHost.Step(0.25f);
            Assert.Equal(.45f, Bar.value, 3);
            Assert.False(done);
            Run(() => done, 0.25f);
            Assert.InRange(Bar.value, .6f, .76f);
        }

        [Fact]
        public void AlertDialogShowsConfirmQuestionAndTimedQuestionEachAnsweredOnceAndHides()
        {
            Start(null);
            int confirmed = 0;
            var answers = new List<bool>();
            GaussianBlur blur = CanvasGSRoot.Get().gaussianBlur;
            AlertDialog.ShowConfirm("网络断开", () => confirmed++);
            Assert.True(Alert.gameObject.activeSelf && blur.enabled);
            Assert.Equal("网络断开|确定", Texts("InfoText", "btnComfirm/Text"));
            Assert.False(Alert.Find("Bg/btnCancel").gameObject.activeSelf);
            Click(Alert, "Bg/btnComfirm");
            Assert.Equal(1, confirmed);
            Assert.False(Alert.gameObject.activeSelf || blur.enabled);

            AlertDialog.ShowCommonQuestion("退出游戏?", answers.Add);
            // a second question over the first: one click answers the second only
            AlertDialog.ShowCommonQuestion("退出游戏?", answers.Add);
            Assert.Equal("退出游戏?|确定|取消", Texts("InfoText", "btnSure/Text", "btnCancel/Text"));
            Click(Alert, "Bg/btnCancel");
            AlertDialog.ShowQuestionTimeOut("重连?", "重试", "放弃", answers.Add, 5);
            Assert.Equal("重连?|重试（5S）|放弃", Texts("InfoText", "btnSure/Text", "btnCancel/Text"));
            Click(Alert, "Bg/btnSure");
            AlertDialog.ShowQuestionTimeOut("重连?", "重试", "放弃", answers.Add);
            Assert.Equal("重试", Texts("btnSure/Text"));
            AlertDialog.Hide();
            Assert.False(Alert.gameObject.activeSelf || blur.enabled);
            Assert.Equal(new[] { false, true }, answers);
        }

        [Fact]
        public void ResolutionFollowsTheScreenSizeIntoTheRenderTextureAndTheHorizontalLimit()
        {
            EngineHost.SetScreen(1280, 720);
            Start(null);
            ResolutionMgr res = ResolutionMgr.Get();
            Assert.Equal(6.4f, res.curLimitX, 3);
            EngineHost.SetScreen(2340, 1080);
            EngineHost.Step(0.02f);
            Assert.Equal(7.8f, res.curLimitX, 3);
            RenderTexture rt = CanvasGSRoot.Get().UICamera.targetTexture;
            Assert.Equal((2340, 1080), (rt.width, rt.height));
            Assert.Same(rt, CanvasTopRoot.Get().m_RawImage.texture);
            Assert.Equal(3.6f, CanvasTopRoot.Get().UICamera.orthographicSize, 3);
        }

        // The start scene as the editor holds it (the example's builder), settings pointed at server, activated and stepped one
        // frame (App left out when server is null).
        void Start(string server, bool showLog = true)
        {
            m_roots = StartSceneBuilder.Build(server, showLog);
            m_ui = m_roots[1].transform.Find("TopUIRoot");
            foreach (GameObject root in m_roots.Skip(server == null ? 1 : 0))
            {
                root.SetActive(true);
            }
            EngineHost.Step(0.02f);
        }

        // Steps frames of dt until cond holds (the server answers in wall-clock time), calling each after every frame.
        static void Run(Func<bool> cond, float dt = 1 / 60f, Action each = null)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!cond())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 20, "timed out");
                EngineHost.Step(dt);
                each?.Invoke();
                Thread.Sleep(1);
            }
        }

        string Texts(params string[] paths)
        {
            return string.Join("|", paths.Select(p => Alert.Find("Bg/" + p).GetComponent<Text>().text));
        }

        static void Click(Transform t, string path)
        {
            t.Find(path).GetComponent<Button>().OnPointerClick(null);
        }

        // A content server holding only a server list of two login servers; everything else is missing.
        static HttpListener ServerList(out string url)
        {
            HttpListener l = new HttpListener();
            l.Prefixes.Add(url = "http://127.0.0.1:" + StandInServer.FreePort() + "/");
            l.Start();
            Task.Run(() =>
            {
                while (l.IsListening)
                {
                    HttpListenerContext c;
                    try
                    {
                        c = l.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    byte[] body = Encoding.UTF8.GetBytes("{\"s1\":{\"loginUrl\":\"\"},\"s2\":{\"loginUrl\":\"\"}}");
                    c.Response.StatusCode = c.Request.Url.AbsolutePath == "/server/serverlist.json" ? 200 : 404;
                    c.Response.OutputStream.Write(body, 0, c.Response.StatusCode == 200 ? body.Length : 0);
                    c.Response.Close();
                }
            });
            return l;
        }
    }
}
