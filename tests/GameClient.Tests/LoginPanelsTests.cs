/*
 * Drives the login scene's panels through their button handlers, typed input fields and alert
 * dialog against the servers in ServerFixture. Each test then checks the panels shown, the
 * PlayerPrefs account records, the logged-in main role and the funnel events. Every test builds a
 * new LoginScene, which gives it an empty PlayerPrefs folder. Dispose copies the engine errors,
 * ends the scene and then fails the test if any error was logged. Tests in the "server" collection
 * run one at a time under xUnit, and they need to, because LoginScene keeps its device folder in
 * static state.
 */
using System;
using System.Linq;
using System.Threading;
using NorvaBex.GameClient.Network;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameClient.Tests.LoginScene;

namespace GameClient.Tests
{
    // Issue 6: the login scene's panels, driven through their own handlers as a player's clicks (or the Lua UI) would, against the stand-in servers.
    [Collection("server")]
    public sealed class LoginPanelsTests : IDisposable
    {
        /// <summary>
        /// Shared by the collection: Main serves the successful flows, while Strict answers with
        /// the registration-limit, expired-code and failure alerts the tests expect.
        /// </summary>
        readonly ServerFixture m_servers;

        /// <summary>
        /// xUnit injects the collection's fixture instance.
        /// </summary>
        public LoginPanelsTests(ServerFixture servers)
        {
            m_servers = servers;
        }

        public void Dispose()
        {
            // The errors are copied before End resets the host, and the assertion comes after End,
            // so a failing test still deletes its device folder and restores the environment
            // variable.
            var errors = EngineHost.Errors.ToList();
            LoginScene.End();
            Assert.Empty(errors);
        }

        static string Phone()
        {
            // "13" plus eight random digits from 10000000 to 99999999 gives an eleven-digit
            // number, so repeated runs rarely reuse a phone already registered on the shared
            // server.
            return Uniq("13");
        }

        // ---- LoginPanel ----

        [Fact]
        public void LoginPanel_ShowsSavedLogin_ChecksFields_LogsInAndHides()
        {
            var scene = new LoginScene(m_servers.Main);
            string user = Uniq("acc");
            m_servers.Main.RegisterPhone(Phone(), user, "secret1");
            // The saved login is written before the panel is activated, because activation is what
            // fills the two fields, as the next asserts show.
            PlayerPrefs.SetString("userName", "saved");
            PlayerPrefs.SetString("password", "savedpw");
            var login = scene.Login;
            login.gameObject.SetActive(true);
            Assert.Equal("saved", Field(login, "Content/Account/InputField"));
            Assert.Equal("savedpw", Field(login, "Content/Password/InputField"));

            Type(login, "Content/Password/InputField", "");
            Click(login, "Content/Login");
            scene.Answer("密码不能为空");
            // The password is still empty here, yet the account alert appears, so the account is
            // checked before the password.
            Type(login, "Content/Account/InputField", "");
            Click(login, "Content/Login");
            scene.Answer("用户名不能为空");

            Type(login, "Content/Account/InputField", user);
            Type(login, "Content/Password/InputField", "secret1");
            // These are the credentials registered on the Main server above.
            Click(login, "Content/Login");
            // This is checked at once with no wait, so the panel hides at the click, before the
            // server's answer brings the role.
            Assert.False(login.gameObject.activeSelf);
            Assert.Equal(user, scene.LoggedIn(scene.MainRole, n => n == user).GetString("Name"));
            Assert.Equal(user, PlayerPrefs.GetString("userName"));
            // the password is kept encrypted, and shown again when the panel reopens
            Assert.NotEqual("secret1", PlayerPrefs.GetString("password"));
            // Account records are numbered from 1, each key being the prefix followed by the
            // index; after one login the count is 1.
            Assert.NotEqual("secret1", PlayerPrefs.GetString(LoginPanel.ACCOUNTRECORD_PWD + 1));
            Assert.Equal(1, PlayerPrefs.GetInt(LoginPanel.ACCOUNTRECORD_COUNT));
            Assert.Equal(user, PlayerPrefs.GetString(LoginPanel.ACCOUNTRECORD_NAME + 1));
            // Reopening the panel shows the stored password in plain text again, although
            // PlayerPrefs hold it in another form.
            login.gameObject.SetActive(true);
            Assert.Equal("secret1", Field(login, "Content/Password/InputField"));
            Assert.Equal(1, PlayerPrefs.GetInt("t_dianjilogin"));
            // Funnel events are posted asynchronously, so the test waits for the first one and
            // then requires that exactly one arrived.
            Until(() => scene.Notified("LoginPanel.OnClickLoginBtn") == 1);
            Assert.Equal(1, scene.Notified("LoginPanel.OnClickLoginBtn"));
        }

        [Fact]
        public void LoginAndLandPanels_WithoutNetwork_AlertAndReportItOnce()
        {
            var scene = new LoginScene(m_servers.Main);
            // Reachability is set after the scene is built, because the LoginScene constructor
            // resets EngineHost.
            EngineHost.SetReachability(NetworkReachability.NotReachable);
            var login = scene.Login;
            login.gameObject.SetActive(true);
            Type(login, "Content/Account/InputField", "someone");
            Type(login, "Content/Password/InputField", "secret1");
            Click(login, "Content/Login");
            scene.Answer("网络已中断，检查您的网络是否已连接上！");
            // A failed network check leaves the login panel open.
            Assert.True(login.gameObject.activeSelf);

            // The agreement is accepted first so that quick start reaches the network check
            // instead of the agreement alert.
            scene.Land.OnAgreeToggleChanged(true);
            // Two clicks show the alert twice, but the CheckConnection event and the no-network
            // funnel step are each reported only once.
            for (int twice = 0; twice < 2; twice++)
            {
                scene.Land.OnClickQuickStartGame();
                scene.Answer("网络已中断，检查您的网络是否已连接上！");
            }
            Until(() => scene.Notified("LandPanel.CheckConnection") == 1);
            Assert.Equal(1, scene.Notified("登录流程3-无网路链接"));
        }

        [Fact]
        public void LoginPanel_RecordList_SelectFillsFields_DeleteAsksThenClosesGap()
        {
            var scene = new LoginScene(m_servers.Main);
            // Three records are seeded directly, as slots 1 to 3 with count 3.
            PlayerPrefs.SetInt(LoginPanel.ACCOUNTRECORD_COUNT, 3);
            foreach (int i in new[] { 1, 2, 3 })
            {
                PlayerPrefs.SetString(LoginPanel.ACCOUNTRECORD_NAME + i, "user" + i);
                PlayerPrefs.SetString(LoginPanel.ACCOUNTRECORD_PWD + i, "pw" + i);
            }
            var login = scene.Login;
            login.gameObject.SetActive(true);
            // The grid under ViewPort/Content receives the listed items, while the RecordItem
            // template sits under the inactive ViewPort/Go.
            Transform records = login.transform.Find("Content/AccountRecords"), grid = records.Find("ViewPort/Content");
            // Only active children count, so the list holds just the items currently shown, in
            // grid order.
            Func<string[]> shown = () => Enumerable.Range(0, grid.childCount).Select(grid.GetChild)
                .Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<Text>().text).ToArray();

            Click(login, "Content/Account/SwitchRecords");
            Assert.True(records.gameObject.activeSelf);
            Assert.Equal(new[] { "user1", "user2", "user3" }, shown());
            // Picking the second item fills both fields from record 2 and closes the list.
            Click(grid.GetChild(1));
            Assert.False(records.gameObject.activeSelf);
            Assert.Equal("user2", Field(login, "Content/Account/InputField"));
            Assert.Equal("pw2", Field(login, "Content/Password/InputField"));

            Click(login, "Content/Account/SwitchRecords");
            Click(grid.GetChild(0), "Delete");
            // Cancelling the delete confirmation leaves all three items.
            scene.Answer("确定要删除账号[user1]吗？", "btnCancel");
            Assert.Equal(3, shown().Length);
            Click(grid.GetChild(0), "Delete");
            scene.Answer("确定要删除账号[user1]吗？", "btnSure");
            Assert.Equal(new[] { "user2", "user3" }, shown());
            Assert.Equal(2, PlayerPrefs.GetInt(LoginPanel.ACCOUNTRECORD_COUNT));
            // After deleting record 1 the later records move down one slot: slot 2 now holds
            // user3's password and the count drops to 2.
            Assert.Equal("pw3", PlayerPrefs.GetString(LoginPanel.ACCOUNTRECORD_PWD + 2));
            // SwitchRecords toggles the list, so a second click closes it.
            Click(login, "Content/Account/SwitchRecords");
            Assert.False(records.gameObject.activeSelf);

            // An account registered meanwhile through the Lua UI is listed when the panel opens again.
            Click(login, "Baseplate/Close");
            string phone = Phone(), user = Uniq("acc");
            scene.Net.GetSmsCode(phone, NotifyType.PHONE_REGIST);
            Until(() => m_servers.Main.SmsCode(phone) != null);
            // Registering through LandPanel, the path the Lua UI uses, appends a record as slot 3.
            scene.Land.StartRequestPhoneRegister(user, phone, "secret1", m_servers.Main.SmsCode(phone));
            Until(() => PlayerPrefs.GetInt(LoginPanel.ACCOUNTRECORD_COUNT) == 3);
            login.gameObject.SetActive(true);
            Click(login, "Content/Account/SwitchRecords");
            // The new account is listed last, after the two surviving records.
            Assert.Equal(new[] { "user2", "user3", user }, shown());
        }

        [Fact]
        public void LoginPanel_OpensPhoneRegisterAndRetrieve_CancelsReturn()
        {
            var scene = new LoginScene(m_servers.Main);
            var login = scene.Login.gameObject;
            login.SetActive(true);
            // Register and ForgetPwd swap the login panel for the other panel, and that panel's
            // cancel or close button swaps it back.
            Click(scene.Login, "Content/Register");
            Assert.True(scene.PhoneRegister.gameObject.activeSelf && !login.activeSelf);
            Click(scene.PhoneRegister, "Content/CancelButton");
            Assert.True(login.activeSelf && !scene.PhoneRegister.gameObject.activeSelf);

            Click(scene.Login, "Content/ForgetPwd");
            Assert.True(scene.Retrieve.gameObject.activeSelf && !login.activeSelf);
            Click(scene.Retrieve, "Baseplate/Close");
            Assert.True(login.activeSelf && !scene.Retrieve.gameObject.activeSelf);

            Click(scene.Login, "Baseplate/Close");
            Assert.False(login.activeSelf);
        }

        // ---- LandPanel ----

        [Fact]
        public void LandPanel_LoginTypesFromServer_ReachTheLuaUI()
        {
            var scene = new LoginScene(m_servers.Main);
            // The login types arrive through the loginBtnBck callback, which LoginScene stores in
            // LoginTypes.
            scene.Land.tryToInitLoginType();
            Until(() => scene.LoginTypes != null);
            Assert.True(scene.LoginTypes.account && scene.LoginTypes.quick && scene.LoginTypes.qq && scene.LoginTypes.wx);
        }

        [Fact]
        public void LandPanel_AccountQuickQQAndWeChatLogins_NeedTheAgreement_FunnelEventsOnce()
        {
            var scene = new LoginScene(m_servers.Main);
            var land = scene.Land;
            // With the agreement off, quick start only alerts, and PlayerPrefs_AgreeMent stays 0.
            land.OnAgreeToggleChanged(false);
            land.OnClickQuickStartGame();
            scene.Answer("请阅读并同意用户协议");
            Assert.Equal(0, PlayerPrefs.GetInt("PlayerPrefs_AgreeMent"));
            land.OnAgreeToggleChanged(true);

            // Parallel arrays by index: the handler to click, the prefix the new role's name must
            // have, and the funnel source it reports.
            Action[] clicks = { land.OnClickQuickStartGame, land.OnClickQQBtn, land.OnClickWXBtn, land.OnClickAcountBtn };
            string[] names = { "游客", "qq:", "wx:", "sdk:" };
            string[] sources = { "OnClickQuickStartGame", "OnClickQQBtn", "OnClickWXBtn", "OnClickAcountBtn" };
            for (int i = 0; i < clicks.Length; i++)
            {
                // Each way is clicked twice, and each click must bring a new main role, because
                // LoggedIn is passed the current role as the one to move past.
                for (int twice = 0; twice < 2; twice++)
                {
                    clicks[i]();
                    Assert.StartsWith(names[i], scene.LoggedIn(scene.MainRole, n => n.StartsWith(names[i])).GetString("Name"));
                }
                Until(() => scene.Notified("LandPanel." + sources[i]) == 1);
            }
            // The pause leaves time for any late duplicate event to arrive before the final check
            // that each source reported once.
            Thread.Sleep(200);
            Assert.All(sources, s => Assert.Equal(1, scene.Notified("LandPanel." + s)));

            // With this server name, the account button asks the Lua UI to open LoginPanel instead
            // of logging in.
            SDKManager.Instance().GAME_SERVER_NAME = "wanmei";
            land.OnClickAcountBtn();
            Assert.Equal(new[] { "LoginPanel" }, scene.Opened);
        }

        [Fact]
        public void LandPanel_CheckNextLogin_FallsBackToTheNextMethod()
        {
            var scene = new LoginScene(m_servers.Main);
            scene.Land.tryToInitLoginType();
            Until(() => scene.LoginTypes != null);
            // Starting from a stored account method, CheckNextLogin logs in by qq and stores "qq";
            // called again, it moves on to a guest login and stores "quick".
            PlayerPrefs.SetString("LoginType", "account");
            scene.Land.CheckNextLogin(true, false);
            scene.LoggedIn(scene.MainRole, n => n.StartsWith("qq:"));
            Assert.Equal("qq", PlayerPrefs.GetString("LoginType"));
            scene.Land.CheckNextLogin(false, false);
            scene.LoggedIn(scene.MainRole, n => n.StartsWith("游客"));
            Assert.Equal("quick", PlayerPrefs.GetString("LoginType"));
        }

        // Also issue 5's GetSmsCode then /phoneRegByAuthCode.
        [Fact]
        public void LandPanel_PhoneRegisterAndPasswordRetrieveForLuaUI_AnswerTheirResultCodes()
        {
            // The second argument becomes SDKManager's GAME_SERVER_NAME for this scene.
            var scene = new LoginScene(m_servers.Main, "wanmei");
            string phone = Phone(), user = Uniq("acc");
            scene.Net.GetSmsCode(phone, NotifyType.PHONE_REGIST);
            Until(() => m_servers.Main.SmsCode(phone) != null);
            string code = m_servers.Main.SmsCode(phone);
            // The wrong code is chosen so that it never equals the real one: 111111 if the real
            // code is 000000, otherwise 000000.
            scene.Land.StartRequestPhoneRegister(user, phone, "secret1", code == "000000" ? "111111" : "000000");
            scene.Answer("验证码错误");
            scene.Land.StartRequestPhoneRegister(user, phone, "secret1", code);
            scene.LoggedIn(scene.MainRole, n => n == user);
            Assert.Equal(user, PlayerPrefs.GetString("userName"));
            // The newest record sits at the slot equal to the record count.
            Assert.Equal(user, PlayerPrefs.GetString(LandPanel.ACCOUNTRECORD_NAME + PlayerPrefs.GetInt(LandPanel.ACCOUNTRECORD_COUNT)));
            // Both saved password copies are checked together, and neither may contain the plain
            // password.
            Assert.DoesNotContain("secret1", PlayerPrefs.GetString("password") + PlayerPrefs.GetString(LandPanel.ACCOUNTRECORD_PWD + PlayerPrefs.GetInt(LandPanel.ACCOUNTRECORD_COUNT)));
            scene.Land.StartRequestPhoneRegister(user, phone, "secret1", code);
            scene.Answer("该账号已被注册");

            scene.Net.GetSmsCode(phone, NotifyType.PHONE_RESETPASSWORD);
            // The reset code is awaited until it differs from the registration code, so the
            // retrieve call gets the new one.
            Until(() => m_servers.Main.SmsCode(phone) != code);
            scene.Land.StartRequestPasswordRetrieve(phone, "secret2", m_servers.Main.SmsCode(phone));
            scene.Answer("找回密码成功");
            // A successful retrieve asks the Lua UI to close RetrievePanel.
            Assert.Equal(new[] { "RetrievePanel" }, scene.Closed);
            // A phone never registered is refused whatever code is sent.
            scene.Land.StartRequestPasswordRetrieve(Phone(), "secret2", code);
            scene.Answer("手机号未绑定");
        }

        // ---- RegisterPanel, RetrievePanel, PhoneRegisterPanel ----

        [Fact]
        public void RegisterPanel_CountsDownTheResend_RegistersThePhone_ThenRefusesItAgain()
        {
            var scene = new LoginScene(m_servers.Main);
            var panel = scene.Register;
            panel.gameObject.SetActive(true);
            Text send = panel.transform.Find("Content/VerificationCode/GetCode/Send").GetComponent<Text>();
            Text cutdown = panel.transform.Find("Content/VerificationCode/GetCode/Cutdown").GetComponent<Text>();
            Click(panel, "Content/VerificationCode/GetCode");
            scene.Answer("请输入手机号");

            string phone = Phone();
            Type(panel, "Content/PhoneNumber", phone);
            Click(panel, "Content/VerificationCode/GetCode");
            // Requesting a code swaps the Send label for a countdown starting at 60.
            Assert.True(cutdown.gameObject.activeSelf && !send.gameObject.activeSelf);
            Assert.Equal("重发(60)", cutdown.text);
            // Each one-second engine step lowers the countdown by one, from 60 after the click to
            // 0 after sixty steps; the sixty-first step restores Send.
            EngineHost.Step(1f);
            Assert.Equal("重发(59)", cutdown.text);
            for (int i = 0; i < 59; i++)
            {
                EngineHost.Step(1f);
            }
            Assert.Equal("重发(0)", cutdown.text);
            EngineHost.Step(1f);
            Assert.True(send.gameObject.activeSelf && !cutdown.gameObject.activeSelf);

            // The SMS code arrives from the server in wall-clock time, independent of the stepped
            // engine time.
            Until(() => m_servers.Main.SmsCode(phone) != null);
            // A five-character password is refused and a six-character one is accepted, matching
            // the 6 to 16 range in the alert.
            Type(panel, "Content/Password", "abc12");
            Type(panel, "Content/VerificationCode", m_servers.Main.SmsCode(phone));
            Click(panel, "Content/Confirm");
            scene.Answer("请输入6~16位新密码");
            Type(panel, "Content/Password", "abc123");
            Click(panel, "Content/Confirm");
            // Success returns to the login panel with the phone and password filled in, while the
            // saved password is not plain text.
            Until(() => scene.Login.gameObject.activeSelf);
            Assert.False(panel.gameObject.activeSelf);
            Assert.Equal(phone, Field(scene.Login, "Content/Account/InputField"));
            Assert.Equal("abc123", Field(scene.Login, "Content/Password/InputField"));
            Assert.NotEqual("abc123", PlayerPrefs.GetString("password"));

            panel.gameObject.SetActive(true);
            Type(panel, "Content/PhoneNumber", phone);
            Type(panel, "Content/Password", "abc123");
            // A phone already registered is refused even with an arbitrary code.
            Type(panel, "Content/VerificationCode", "123456");
            Click(panel, "Content/Confirm");
            scene.Answer("该手机号已被注册");
        }

        // Requests a code for phone on the panel, waits wait seconds, then confirms with the code (or a wrong one); the alert given.
        static string Confirm(StandInServer server, Func<LoginScene, MonoBehaviour> pick, string getCode, string phone, string pw, bool rightCode, int wait = 0)
        {
            // Each call builds its own scene, so every refusal starts on a fresh device.
            var scene = new LoginScene(server);
            var panel = pick(scene);
            panel.gameObject.SetActive(true);
            // The previous code is remembered so that the wait below sees a newly issued one, or
            // an alert raised at request time, which is dismissed whatever its text.
            string old = server.SmsCode(phone);
            Type(panel, "Content/PhoneNumber", phone);
            Click(panel, getCode);
            Until(() => server.SmsCode(phone) != old || scene.Alert != null);
            if (scene.Alert != null)
            {
                scene.Answer(scene.Alert);
            }
            // A wait of a few seconds lets a Strict server's code expire before confirming.
            Thread.Sleep(wait * 1000);
            // If no code was ever issued, 000000 is used, so the wrong-code choice below still
            // differs from it.
            string code = server.SmsCode(phone) ?? "000000";
            Type(panel, "Content/Password", pw);
            // RegisterPanel names its code field VerificationCode; RetrievePanel names it SmsCode.
            Type(panel, panel is RegisterPanel ? "Content/VerificationCode" : "Content/SmsCode", rightCode ? code : code == "000000" ? "111111" : "000000");
            Click(panel, "Content/Confirm");
            // The final alert is returned without being answered; the next scene built, or
            // Dispose, ends this one.
            Until(() => scene.Alert != null);
            return scene.Alert;
        }

        [Fact]
        public void RegisterPanel_AnswersEachRefusalWithItsAlert()
        {
            Func<LoginScene, MonoBehaviour> register = s => s.Register;
            const string getCode = "Content/VerificationCode/GetCode";
            Assert.Equal("验证码错误", Confirm(m_servers.Main, register, getCode, Phone(), "secret1", false));
            Assert.Equal("您注册账号数量已达到上限", Confirm(m_servers.Strict, register, getCode, Phone(), "secret1", true));
            // The three-second wait makes Strict report the code as expired.
            Assert.Equal("验证码过期", Confirm(m_servers.Strict, register, getCode, Phone(), "secret1", true, 3));
            // ServerFixture.StrictPhone draws the generic registration failure.
            Assert.Equal("注册失败，请稍后重试", Confirm(m_servers.Strict, register, getCode, ServerFixture.StrictPhone, "secret1", true));
        }

        [Fact]
        public void RetrievePanel_ResetsThePassword_AndAnswersEachRefusal()
        {
            Func<LoginScene, MonoBehaviour> retrieve = s => s.Retrieve;
            string phone = Phone(), user = Uniq("acc");
            m_servers.Main.RegisterPhone(phone, user, "secret1");
            Assert.Equal("验证码错误", Confirm(m_servers.Main, retrieve, "Content/GetSmsCode", phone, "secret2", false));
            // The Chinese-character password is refused with the generic retrieve failure.
            Assert.Equal("找回密码失败，请稍后重试", Confirm(m_servers.Main, retrieve, "Content/GetSmsCode", phone, "密码密码密码", true));
            Assert.Equal("手机号未绑定", Confirm(m_servers.Main, retrieve, "Content/GetSmsCode", Phone(), "secret2", true));
            Assert.Equal("验证码过期", Confirm(m_servers.Strict, retrieve, "Content/GetSmsCode", ServerFixture.StrictPhone, "secret2", true, 3));

            // After a successful reset, a fresh scene logs in with the new password.
            Assert.Equal("找回密码成功", Confirm(m_servers.Main, retrieve, "Content/GetSmsCode", phone, "secret2", true));
            var scene = new LoginScene(m_servers.Main);
            scene.Net.Login(user, "secret2");
            scene.LoggedIn(scene.MainRole, n => n == user);
        }

        [Fact]
        public void PhoneRegisterPanel_RegistersUser_BackToLoginWithItSaved_RefusesTakenAndOverLimit()
        {
            var scene = new LoginScene(m_servers.Main);
            string user = Uniq("acc");
            scene.Login.gameObject.SetActive(true);
            Click(scene.Login, "Content/Register");
            var panel = scene.PhoneRegister;
            // With empty fields, the panel asks for a user name.
            Click(panel, "Content/LoginButton");
            scene.Answer("请输入用户名");
            Type(panel, "Content/Account/InputField", user);
            Type(panel, "Content/Password/InputField", "secret1");
            Click(panel, "Content/LoginButton");
            Until(() => scene.Login.gameObject.activeSelf);
            Assert.False(panel.gameObject.activeSelf);
            // Success fills the login fields with the new name and password, and the saved copy of
            // the password is not plain text.
            Assert.Equal(user + "|secret1", Field(scene.Login, "Content/Account/InputField") + "|" + Field(scene.Login, "Content/Password/InputField"));
            Assert.NotEqual("secret1", PlayerPrefs.GetString("password"));

            Click(scene.Login, "Content/Register");
            // The reopened panel still holds the same name, so the server reports it as taken.
            Click(panel, "Content/LoginButton");
            scene.Answer("该用户名已被注册，请重新输入！");

            // On the Strict server any new name hits the account limit.
            scene = new LoginScene(m_servers.Strict);
            scene.PhoneRegister.gameObject.SetActive(true);
            Type(scene.PhoneRegister, "Content/Account/InputField", Uniq("acc"));
            Type(scene.PhoneRegister, "Content/Password/InputField", "secret1");
            Click(scene.PhoneRegister, "Content/LoginButton");
            scene.Answer("您注册账号数量已达到上限!");
        }

        // ---- UserProtocolPanel, ContactCustomerPanel ----

        [Fact]
        public void UserProtocolPanel_ShowsTheAgreementPageInTheWebView_AndHidesIt()
        {
            var scene = new LoginScene(m_servers.Main);
            var web = UserProtocolPanel.Get().transform.Find("Scroll View/Viewport/UniWebView").GetComponent<UniWebView>();
            UserProtocolPanel.Get().Show();
            // One frame step is needed before the web view reports that it is showing.
            EngineHost.Step(0.02f);
            Assert.True(web.IsShowing);
            // The agreement page is loaded from the content server's proto path, followed by a
            // query string.
            Assert.StartsWith(m_servers.Main.Url + "proto/proto.html?", web.Url);
            Click(UserProtocolPanel.Get(), "CloseButton");
            Assert.False(web.IsShowing || UserProtocolPanel.Get().gameObject.activeSelf);
        }

        [Fact]
        public void ContactCustomerPanel_ShowsTheContactTextFromTheContentServer()
        {
            var scene = new LoginScene(m_servers.Main);
            ContactCustomerPanel.Get().gameObject.SetActive(true);
            // The contact text comes from the content server and begins with the expected prefix.
            Assert.StartsWith("客服:", ContactCustomerPanel.Get().transform.Find("BG/Content/Text").GetComponent<Text>().text);
            Click(ContactCustomerPanel.Get(), "BG/Closebutton");
            Assert.False(ContactCustomerPanel.Get().gameObject.activeSelf);
        }
    }
}
