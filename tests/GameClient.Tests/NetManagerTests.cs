using System;
using System.Linq;
using Google.Protobuf;
using NorvaBex.GameClient.Fish;
using UnityEngine;
using Xunit;
using static GameClient.Tests.LoginScene;

namespace GameClient.Tests
{
    // Issue 5: NetManager against the stand-in servers; the game server's answers fill NetObjMgr.
    [Collection("server")]
    public sealed class NetManagerTests : IDisposable
    {
        readonly ServerFixture m_servers;

        public NetManagerTests(ServerFixture servers)
        {
            m_servers = servers;
        }

        public void Dispose()
        {
            var errors = EngineHost.Errors.ToList();
            LoginScene.End();
            Assert.Empty(errors);
        }

        [Fact]
        public void Login_FillsMainRoleAndDeskFromServer_WrongPasswordIsRefused()
        {
            var scene = new LoginScene(m_servers.Main);
            string user = Uniq("acc");
            int result = -9;
            scene.Net.RequestPhoneRegister(user, "secret1", r => result = r);
            Until(() => result != -9);
            Assert.Equal(0, result);

            scene.Net.Login(user, "secret1");
            var role = scene.LoggedIn(scene.MainRole, n => n == user);
            Assert.True(role.IsMain());
            Assert.Equal(100000, role.GetLong("Gold"));
            Assert.Equal(10, role.GetInt("BulletValue"));
            Assert.InRange(role.GetShort("SeatID"), 0, 3);
            Assert.Equal(3, NetObjMgr.Instance.GetDesk().GetInt("Type"));
            Assert.Equal(1000, NetObjMgr.Instance.GetDesk().GetInt("MaxBV"));

            scene.Net.Login(user, "wrong1");
            scene.Answer("密码错误");
        }

        [Fact]
        public void StartLoginQuick_LogsInAGuest()
        {
            var scene = new LoginScene(m_servers.Main);
            scene.Net.StartLogin(true, false);
            Assert.StartsWith("游客", scene.LoggedIn(scene.MainRole, n => true).GetString("Name"));
        }

        [Fact]
        public void SendMsgFire_ReachesGameServerDecoded_AndCostsTheBet()
        {
            var scene = new LoginScene(m_servers.Main);
            scene.Net.StartLogin(true, false);
            var role = scene.LoggedIn(scene.MainRole, n => true);
            long gold = role.GetLong("Gold"), bet = role.GetLong("BulletValue");

            scene.Net.SendMsg(3, new Fire { Bulletid = 7, Angle = 30 }.ToByteArray());
            Until(() => role.GetLong("Gold") == gold - bet);
            Until(() => m_servers.Main.Log().Any(l => l.Contains("GAME recv 3 FIRE") && l.Contains("\"Bulletid\": 7") && l.Contains("\"Angle\": 30")));
        }

        [Fact]
        public void SendMsgAddValue_ChangesBulletValue_CallbackFiresUntilUnReg()
        {
            var scene = new LoginScene(m_servers.Main);
            scene.Net.StartLogin(true, false);
            var role = scene.LoggedIn(scene.MainRole, n => true);
            long bet = role.GetLong("BulletValue");
            int calls = 0;
            Action<NetObject, string> onChanged = (obj, key) =>
            {
                Assert.Same(role, obj);
                Assert.Equal("BulletValue", key);
                calls++;
            };
            NetObjMgr.Instance.RegProChanged("BulletValue", onChanged);

            scene.Net.SendMsg(5, null);
            Until(() => calls == 1);
            Assert.NotEqual(bet, role.GetLong("BulletValue"));

            NetObjMgr.Instance.UnReg("BulletValue", onChanged);
            scene.Net.SendMsg(6, null);
            Until(() => role.GetLong("BulletValue") == bet);
            Assert.Equal(1, calls);
        }
    }
}
