/*
 * GunWorld builds a playable game panel for the tests. Build resets the engine and routes the Lua
 * UI and audio callbacks into FishWorld.Heard. It then logs this client in as a guest through
 * URLManager and NetManager, creates the cannon, buff and skill prefabs, the pools, the managers
 * and four seats, and seats the main role. Sit, Other, Push and PushBool then drive seating and
 * property changes, while Sent and Last read the server's receive log to check what the client
 * sent. Each GunTests case builds afresh, and Close shuts the extra sockets and resets the engine
 * between cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using GameClient.Tests;
using Google.Protobuf;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;
using NorvaBex.GameClient.Network;
using NorvaBex.GameClient.Protobuf3;
using PathologicalGames;
using SimpleJson;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The game panel as its prefab holds it, on the fish layer (FishWorld), with this client logged in as a guest at the stand-in
// game server: four seats (GunN at screen slot N, the far row turned round), the GunFire button, the guide, the lock lines,
// the aim; the bullet, muzzle flash, net and banner pools with their managers; cannon and buff prefabs in the asset table.
static class GunWorld
{
    /// <summary>
    /// Shared by every test in the collection; each test constructor resets it to the fixture's
    /// main server, and Build overwrites it with whatever server it is given.
    /// </summary>
    public static StandInServer Server;
    /// <summary>
    /// Sockets opened by Other for extra players, kept so Close can shut them between tests.
    /// </summary>
    static readonly List<TcpClient> s_others = new List<TcpClient>();

    public static NetObject Me
    {
        get { return NetObjMgr.Instance.GetMainRole(); }
    }

    public static GunBehaviour Build(StandInServer server)
    {
        // Tears down any previous world first, so each test can call Build without leftovers from
        // the last one.
        Close();
        Server = server;
        FishWorld.Build();
        GlobalCSharpCallLua lua = GlobalCSharpCallLua.Get();
        // The Lua callbacks only record strings in FishWorld.Heard, such as "open BackPackPanel"
        // or "stop daojishi", which the tests then search for.
        lua.openUI = (name, mask) => FishWorld.Heard.Add("open " + name);
        // The async open receives a JSON string; only its uiName field is recorded, so both open
        // paths log the same "open <name>" form.
        lua.clOpenUIAsyncOfS = info => FishWorld.Heard.Add("open " + ((JsonObject)SimpleJson.SimpleJson.DeserializeObject(info))["uiName"]);
        lua.stopAudio = s => FishWorld.Heard.Add("stop " + s);
        lua.clickChatBtn = () => FishWorld.Heard.Add("chat");
        GameObject appGo = new GameObject("App");
        // Unity defers Awake on an inactive GameObject, so resUrl is set before App's own Awake
        // code can run.
        appGo.SetActive(false);
        App app = appGo.AddComponent<App>();
        app.resUrl = server.Url;
        MB_Singleton<App>.SetInstance(app, false);
        JsonObject servers = null;
        URLManager urls = new GameObject("URLManager").AddComponent<URLManager>();
        // The CDN data arrives through a callback; Until keeps pumping until that callback has
        // stored the server list.
        urls.LoadCDNData(json => servers = json);
        LoginScene.Until(() => servers != null);
        urls.ChannelName = "local";
        // Starts the guest login; the main role's Uid stays 0 until the server's answer is synced,
        // which is what the next line waits for.
        new GameObject("NetManager").AddComponent<NetManager>().StartLogin(true, false);
        LoginScene.Until(() => Me.GetInt("Uid") != 0);

        // Cannon prefabs 1 to 3 receive the spine graphic and the skill effects the gun later
        // finds by path, with every effect starting hidden.
        for (int n = 1; n <= 3; n++)
        {
            GameObject cannon = EngineHost.CreatePrefab("Assets/DevHere/Prefabs/UI/Cannon/Cannon_" + n + ".prefab");
            Node(cannon.transform, "State_1/SpineAni", typeof(SkeletonGraphic));
            foreach (string vfx in new[] { "State_1/VFX_cannon_jiNeng", "State_1/VFX_cannon_jiNeng1", "State_1/VFX_cannon_jiNeng3",
                "State_1/VFX_cannon_jiNeng_Boom", "State_2/VFX_cannon_jiNeng", "State_3/VFX_cannon_jiNeng" })
            {
                Node(cannon.transform, vfx, typeof(ParticleSystem)).SetActive(false);
            }
        }
        foreach (string buff in new[] { "Lock", "Speed", "Rage", "Double" })
        {
            EngineHost.CreatePrefab("Assets/DevHere/ZZPrefabs/Skills/" + buff + "Buff.prefab");
        }
        for (int n = 1; n <= 6; n++)
        {
            // Skill prefabs 01 to 06 each need a SkeletonGraphic to play their animation.
            EngineHost.CreatePrefab("Assets/DevHere/Prefabs/UI/Skill/SkillSpine_0" + n + ".prefab").AddComponent<SkeletonGraphic>();
        }
        // The bullet, muzzle flash and net prefabs are registered as the pools "Bullet",
        // "ShootFire" and "FishNet" below, which the managers spawn from.
        GameObject bullet = EngineHost.CreatePrefab("Normal_Bullet");
        Node(bullet.transform, "VFX_Normal_Bullet");
        bullet.AddComponent<SpriteRenderer>();
        bullet.AddComponent<BulletBehaviour>();
        GameObject flash = EngineHost.CreatePrefab("VFX_paoKouParent");
        Node(flash.transform, "VFX_paoKou", typeof(ParticleSystem));
        GameObject net = EngineHost.CreatePrefab("AnimatedFishNet");
        // The net gets sixteen burst effects, numbered 1 to 16.
        for (int n = 1; n <= 16; n++)
        {
            Node(net.transform, "VFX_cannon_bulletBoom_" + n);
        }
        net.AddComponent<FishNetBehaviour>();
        FishWorld.Pool("Bullet", bullet);
        FishWorld.Pool("ShootFire", flash);
        FishWorld.Pool("FishNet", net);
        FishWorld.Pool("Effect");
        FishWorld.Pool("FishAction");
        new GameObject("BulletMgr").AddComponent<BulletMgr>();
        new GameObject("ShootFireMgr").AddComponent<ShootFireMgr>();
        new GameObject("FishNetMgr").AddComponent<FishNetMgr>();
        new GameObject("FishActionMgr").AddComponent<FishActionMgr>();
        new GameObject("PropMgr").AddComponent<PropMgr>().aim = new GameObject("Aim");
        GameObject skins = new GameObject("SkinIndexMgr");
        // SkinIndexMgr stays inactive while skinIds is assigned, so the table is already in place
        // when SetActive(true) runs its enable-time code.
        skins.SetActive(false);
        skins.AddComponent<SkinIndexMgr>().skinIds = new[] { 3, 1, 2 };
        skins.SetActive(true);

        // Node creates any missing part of this path, so the panel exists under CanvasGS even
        // though no panel prefab is loaded.
        Transform panel = Node(GameObject.Find("CanvasGS").transform, "BottomUIRoot/BottomUI/PanelGame(Clone)").transform;
        Node(panel, "UpUI/GunFire/mask");
        Node(panel, "UpUI/GunFire/GunFireBtn/img");
        Node(panel, "UpUI/GunFire/GunFireBtn/img2");
        Node(panel, "UpUI/GunFire/GunFireBtn", typeof(Button), typeof(Animator));
        GunMgr mgr = Node(panel, "GunMgr", typeof(GunMgr)).GetComponent<GunMgr>();
        mgr.theWay = Node(panel, "TheWay").transform;
        foreach (string n in new[] { "bg", "guide1", "guide2" })
        {
            Node(mgr.theWay, "TheWay2/" + n).SetActive(false);
        }
        // The guide starts hidden; PositionZhiYin shows it, and the panel-buttons test watches it
        // go away again.
        mgr.theWay.gameObject.SetActive(false);
        LineMgr lines = new GameObject("LineMgr").AddComponent<LineMgr>();
        // Lock lines are added in slot order, so lines[slot - 1] belongs to GunN; the lock test
        // relies on this when it finds its line through indexList.
        for (int slot = 1; slot <= 4; slot++)
        {
            Seat(panel, slot);
            lines.lines.Add(Node(panel, "Gun" + slot + "/Gun/Line", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>());
        }
        // Seat numbers 0 to 3 map to screen slots through indexList. Each gun's index is its seat
        // number plus one, and panelGunList is filled in seat order so that Sit can index it by
        // SeatID.
        for (int seat = 0; seat < 4; seat++)
        {
            GunBehaviour gun = panel.Find("Gun" + mgr.indexList[seat]).GetComponent<GunBehaviour>();
            gun.index = seat + 1;
            mgr.panelGunList.Add(gun);
            // Every seat but the main role's is emptied with Set(0, null), which hides that gun;
            // Sit fills the main role's seat just below.
            if (seat != Me.GetShort("SeatID"))
            {
                gun.Set(0, null);
            }
        }
        GunBehaviour mine = Sit(Me);
        // A single 0.02-second engine step lets the new components run their first frame before
        // the gun is returned.
        EngineHost.Step(0.02f);
        return mine;
    }

    // One seat: the gun with its score, cannon mount, muzzle, buttons, menu, lucky disk; the user panel beside it.
    static void Seat(Transform panel, int slot)
    {
        Transform gun = Node(panel, "Gun" + slot).transform;
        // Slots 1 and 4 sit on the left at x -2.7 and slots 2 and 3 on the right. Slots 1 and 2
        // form the near row at y -3.4. Slots 3 and 4 form the far row at y 3.4 and are turned 180
        // degrees, so their cannons point down the screen.
        gun.position = new Vector3(slot == 1 || slot == 4 ? -2.7f : 2.7f, slot <= 2 ? -3.4f : 3.4f, 0);
        gun.localEulerAngles = new Vector3(0, 0, slot <= 2 ? 0 : 180);
        Node(gun, "Gun/Score/TextGunValue", typeof(Text));
        Node(gun, "Gun/Score/SurTime", typeof(Text)).SetActive(false);
        Node(gun, "Gun/GunObj/SkillAnNiu");
        // FirePosition sits one unit along the gun's local up; the aiming tests compare its
        // direction from gunObj with the direction to the target.
        Node(gun, "Gun/GunObj/FirePosition").transform.localPosition = new Vector3(0, 1, 0);
        Node(gun, "Gun/VFX_DaoJu_KuangBao", typeof(ParticleSystem));
        Node(gun, "Gun/Layout", typeof(SkillName));
        Node(gun, "Gun/EffectRoot");
        Node(gun, "GunMallBtn", typeof(Button));
        foreach (string b in new[] { "Chat", "Pack", "Battery" })
        {
            Node(gun, "Btn/" + b, typeof(Button));
        }
        Node(gun, "OverGunUI/ButtonIncrease/Icon", typeof(Button));
        Node(gun, "OverGunUI/ButtonDecrease/Icon/zidongliuguangeffect_01");
        Node(gun, "OverGunUI/ButtonDecrease/Icon", typeof(Button));
        Node(gun, "OverGunUI/ButtonDecrease/Text", typeof(Text));
        Node(gun, "Pochan");
        // UserInfo is created as the parent of DiceText, and .parent returns the UserInfo
        // transform itself.
        Transform user = Node(gun, "UserInfo/DiceText").transform.parent;
        Node(user, "Currency/gold/icon", typeof(Image));
        Node(user, "Currency/gold/UserGold", typeof(Text));
        Node(user, "Currency/crystal/icon");
        Node(user, "Currency/crystal/score");
        Node(user, "Currency/crystal/UserDiamond", typeof(Text));
        Node(user, "Name", typeof(Text));
        Node(user, "Frame", typeof(Button));
        foreach (string t in new[] { "Name", "ID", "Level" })
        {
            Node(user, "PlayerInfo/" + t, typeof(Text));
        }
        Node(user, "VIP/Text", typeof(Text));
        // Bg1 and Bg2 are the two background styles the user panel switches between when
        // InfoBgInUse changes.
        user.gameObject.AddComponent<GunUserBehaviour>().userInfoStyleBgs = new List<GameObject> { Node(user, "Bg1"), Node(user, "Bg2") };
        // Two parent hops lead from Font/Image back up to the LuckyDisk node.
        Transform disk = Node(gun, "LuckyDisk/Font/Image").transform.parent.parent;
        GunBehaviour g = gun.gameObject.AddComponent<GunBehaviour>();
        g.luckyDisk = disk.gameObject;
        g.baoji = Node(disk, "Baoji");
        g.luckyDiskScore = Node(disk, "Score", typeof(Text)).GetComponent<Text>();
        g.luckyDiskDes = new List<GameObject> { Node(disk, "Des0"), Node(disk, "Des1") };
        // The disk stays hidden until ShowLuckyDisk opens it.
        disk.gameObject.SetActive(false);
    }

    // A player taking its seat, as the panel's seat setup does it.
    public static GunBehaviour Sit(NetObject player)
    {
        // Picks the gun by the player's SeatID, so Build must already have filled panelGunList in
        // seat order.
        GunBehaviour gun = GunMgr.Get().panelGunList[player.GetShort("SeatID")];
        gun.gunUserInfo = gun.transform.Find("UserInfo").GetComponent<GunUserBehaviour>();
        // isSelf is set before Set and InitHandle run; the tests show it decides whether the bet
        // buttons and the skill button appear on the seat.
        gun.isSelf = player.IsMain();
        gun.Set(player.GetInt("Uid"), player);
        gun.InitHandle();
        gun.gunUserInfo.InitHandle();
        gun.gunUserInfo.SetGunUserInfo(player.GetInt("Uid"), player);
        return gun;
    }

    // Another guest joining the table on its own socket; the server tells this client about it.
    public static NetObject Other()
    {
        NetObject other = null;
        // Keeps the last non-main object whose Uid changes; changes on the main role leave other
        // untouched.
        Action<NetObject, string> seen = (obj, key) => other = obj.IsMain() ? other : obj;
        NetObjMgr.Instance.RegProChanged("Uid", seen);
        TcpClient client = new TcpClient("127.0.0.1", Server.GamePort);
        s_others.Add(client);
        byte[] body = new Login { Kind = 1, Account = LoginScene.Uniq("other") }.ToByteArray();
        // The frame is written by hand. It starts with a 4-byte length covering the message id
        // plus the body, then the 4-byte C2S_LOGIN id, then the protobuf Login body, all in
        // BitConverter's byte order. For example, a 20-byte body gives a length of 24.
        client.GetStream().Write(BitConverter.GetBytes(4 + body.Length).Concat(BitConverter.GetBytes(NetManager.C2S_LOGIN)).Concat(body).ToArray());
        LoginScene.Until(() => other != null);
        // The handler is removed once the player has been seen, so later Uid changes cannot
        // overwrite the returned object.
        NetObjMgr.Instance.UnReg("Uid", seen);
        return other;
    }

    // A property change as the game server pushes it (S2C_OBJ_PROPS).
    public static void Push(NetObject obj, string key, long value)
    {
        // The change is applied locally through NetObjMgr.Sync, as if it had arrived from the
        // server, without a round trip over the socket.
        NetObjMgr.Instance.Sync(new NetObj { ObjId = obj.m_objid, Kind = 1, Props = { new Property { Key = key, Int = value } } });
    }

    public static void PushBool(NetObject obj, string key, bool value)
    {
        NetObjMgr.Instance.Sync(new NetObj { ObjId = obj.m_objid, Kind = 1, Props = { new Property { Key = key, Bool = value } } });
    }

    // How many messages of this kind ("3 FIRE") the game server has logged.
    public static int Sent(string what)
    {
        // Counts log lines that contain "GAME recv " followed by the message id and name, for
        // example "3 FIRE".
        return Server.Log().Count(l => l.Contains("GAME recv " + what));
    }

    public static string Last(string what)
    {
        // LINQ's Last throws when no line matches, so a call to Last fails the test if the message
        // was never received.
        return Server.Log().Last(l => l.Contains("GAME recv " + what));
    }

    public static PointerEventData Pointer(Vector3 world)
    {
        // Converts a world point into the screen position that a real pointer event would carry,
        // using the UI camera.
        return new PointerEventData(null) { position = CanvasGSRoot.Get().UICamera.WorldToScreenPoint(world) };
    }

    /// <summary>
    /// Walks the path one segment at a time, reusing an existing child or creating one with
    /// worldPositionStays false. The components are added to the final node on every call.
    /// </summary>
    public static GameObject Node(Transform parent, string path, params Type[] components)
    {
        foreach (string name in path.Split('/'))
        {
            Transform child = parent.Find(name);
            if (child == null)
            {
                child = new GameObject(name).transform;
                child.SetParent(parent, false);
            }
            parent = child;
        }
        foreach (Type c in components)
        {
            parent.gameObject.AddComponent(c);
        }
        return parent.gameObject;
    }

    public static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.02f)
    {
        // Passes when the two points are less than the tolerance apart (0.02 by default) and
        // prints both points when they are not.
        Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + ", got " + actual);
    }

    public static void Close()
    {
        foreach (TcpClient c in s_others)
        {
            c.Close();
        }
        s_others.Clear();
        EngineHost.Reset();
    }
}

// Issue 11: the seats, aiming, firing, the bet, the battery skill, the panel's buttons and the lock, through GunBehaviour on
// the panel's seats, with the players' and table's properties from the stand-in game server.
[Collection("server")]
public sealed class GunTests : IDisposable
{
    /// <summary>
    /// Resets the shared server for each test, because the arena test builds against a server of
    /// its own.
    /// </summary>
    public GunTests(ServerFixture servers)
    {
        GunWorld.Server = servers.Main;
    }

    public void Dispose()
    {
        GunWorld.Close();
    }

    static string Anim(GunBehaviour gun)
    {
        // Reads the current animation on track 0; its ToString is compared with names such as
        // "idle" and "attack".
        return gun.m_spineAni.AnimationState.GetCurrent(0).ToString();
    }

    [Fact]
    public void Set_ShowsBetAndSkin_ServerChangesRefresh_NullEmptiesTheSeat()
    {
        GunBehaviour gun = GunWorld.Build(GunWorld.Server);
        NetObject me = GunWorld.Me;
        GunBehaviour other = GunWorld.Sit(GunWorld.Other());
        // A tenth of a second lets the other player's properties reach its seat.
        FishWorld.Run(0.1f);
        Assert.Equal(me.GetInt("BulletValue").ToString(), gun.textGunValue.text);
        // BatteryInUse 1 is the second cannon in SkinIndexMgr's table
        Assert.NotNull(gun.gunObj.transform.Find("Cannon_2"));
        Assert.Equal("idle", Anim(gun));
        Assert.True(gun.objIncrease.activeSelf && gun.objDecrease.activeSelf);
        Assert.True(other.gameObject.activeSelf);
        Assert.False(other.skillAnNiu.activeSelf || other.objIncrease.activeSelf || other.objDecrease.activeSelf);

        // The increase button only opens the bet panel; AddValue is what sends ADD_VALUE (id 5) to
        // the server.
        LoginScene.Click(gun.btnIncrease);
        Assert.Contains("open PanelGame_PaoBei", FishWorld.Heard);
        int bet = me.GetInt("BulletValue");
        gun.AddValue();
        // The displayed bet is checked only after the server's new BulletValue has been synced
        // back.
        LoginScene.Until(() => me.GetInt("BulletValue") != bet);
        Assert.Equal(me.GetInt("BulletValue").ToString(), gun.textGunValue.text);
        Assert.Equal(other.uidObj.GetInt("BulletValue").ToString(), other.textGunValue.text);
        gun.SubValue();
        LoginScene.Until(() => me.GetInt("BulletValue") == bet);
        Assert.Equal(bet.ToString(), gun.textGunValue.text);
        Assert.Contains("GAME recv 5 ADD_VALUE", GunWorld.Last("5 "));
        Assert.Contains("GAME recv 6 SUB_VALUE", GunWorld.Last("6 "));
        Assert.True(FishWorld.Heard.Contains("audio btnAdd") && FishWorld.Heard.Contains("audio btnSub"));

        // the largest bet below the coin, at two bullets a shot
        gun.SetRageState(2);
        // At rage 2 a shot costs two bets. With 120 coin, 100 costs 200 and fails, while 50 costs
        // 100 and fits, so the bet becomes "50". With 15 coin even 10 costs 20, so the call
        // returns false and the text stays unchanged.
        Assert.True(gun.ChangeCurGunValue(120, "10_50_100"));
        Assert.Equal("50", gun.textGunValue.text);
        Assert.False(gun.ChangeCurGunValue(15, "10_50_100"));
        Assert.Equal("50", gun.textGunValue.text);

        // Changing BatteryInUse replaces the cannon model within 0.06 seconds, and m_spineAni is
        // re-pointed at the new cannon's spine graphic.
        GunWorld.Push(me, "BatteryInUse", 3);
        FishWorld.Run(0.06f);
        Assert.Null(gun.gunObj.transform.Find("Cannon_2"));
        Assert.NotNull(gun.gunObj.transform.Find("Cannon_1"));
        Assert.Same(gun.transform.Find("Gun/GunObj/Cannon_1/State_1/SpineAni").GetComponent<SkeletonGraphic>(), gun.m_spineAni);
        Assert.Equal("idle", Anim(gun));

        // Emptying a seat hides its gun and clears its user panel reference.
        other.Set(0, null);
        Assert.False(other.gameObject.activeSelf);
        Assert.Null(other.gunUserInfo);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void CaculateGunDirection_TurnsTheCannonToThePointer_TheFarRowTurnedRound()
    {
        GunBehaviour gun = GunWorld.Build(GunWorld.Server);
        GunWorld.Sit(GunWorld.Other());
        GunBehaviour far = GunWorld.Sit(GunWorld.Other());
        // PanDuanStatus is true only for the far-row seat, which here is the third player seated.
        Assert.True(far.PanDuanStatus());
        Assert.False(gun.PanDuanStatus());
        foreach (Vector3 ahead in new[] { new Vector3(0, 2, 0), new Vector3(1.5f, 1.5f, 0), new Vector3(-2, 0.5f, 0) })
        {
            foreach (GunBehaviour g in new[] { gun, far })
            {
                Vector3 from = g.gunObj.transform.position;
                // A far-row gun is turned 180 degrees, so the same offset is mirrored to keep both
                // guns aiming in their own forward half.
                Vector3 target = from + (g == far ? -ahead : ahead);
                float angle = g.CaculateGunDirection(GunWorld.Pointer(target));
                Assert.Equal(angle, g.rotateAngel);
                // After aiming, the direction from the cannon pivot to the muzzle must match the
                // direction to the target.
                GunWorld.Near((target - from).normalized, (g.firePosition.transform.position - from).normalized);
            }
        }
        // A target up and to the right at (1, 1) gives -45 degrees, so clockwise turns come out
        // negative.
        Assert.Equal(-45f, gun.CaculateGunDirection(GunWorld.Pointer(gun.gunObj.transform.position + new Vector3(1, 1, 0))), 2);
    }

    [Fact]
    public void DoFire_FlashesAttacksLaunchesAndSendsFire_ChargingTheOwnCoin()
    {
        GunBehaviour gun = GunWorld.Build(GunWorld.Server);
        GunBehaviour other = GunWorld.Sit(GunWorld.Other());
        NetObject me = GunWorld.Me;
        long gold = me.GetLong("Gold");
        int bet = me.GetInt("BulletValue"), fires = GunWorld.Sent("3 FIRE");
        List<BulletBehaviour> mine = BulletMgr.Get().bulletMapByPlayer[gun.index - 1];

        // The last argument true marks the player's own shot, which charges coin and sends FIRE;
        // the other player's call below passes false.
        gun.DoFire(gun.index, 30, false, true);
        Transform flash = PoolManager.Pools["ShootFire"].transform.GetChild(0);
        Assert.True(flash.gameObject.activeSelf);
        GunWorld.Near(gun.firePosition.transform.position, flash.position);
        Assert.Equal("attack", Anim(gun));
        Assert.Single(mine);
        Assert.Equal(30f, mine[0].transform.localEulerAngles.z, 2);
        // The seat charges one bet at once, shown in the "###,###" format before the server
        // replies.
        Assert.Equal((gold - bet).ToString("###,###"), gun.gunUserInfo.userGold.text);
        LoginScene.Until(() => GunWorld.Sent("3 FIRE") == fires + 1);
        // The FIRE body carries the bullet's own id and the angle it was fired at.
        Assert.Contains("{ \"Bulletid\": " + mine[0].bulletIndex + ", \"Angle\": 30 }", GunWorld.Last("3 FIRE"));
        // After 1.1 seconds the muzzle flash has gone back to its pool and the cannon is back to
        // idle.
        FishWorld.Run(1.1f);
        Assert.False(flash.gameObject.activeSelf);
        Assert.Equal("idle", Anim(gun));

        // rage: one bullet a level, fanned 10 degrees apart, each costing a bet
        gun.SetRageState(3);
        gun.DoFire(gun.index, 0, false, true);
        // At rage 3 one call fires three bullets at -10, 0 and 10 degrees; DeltaAngle turns a
        // stored 350 into -10. Skip(1) leaves out the earlier shot.
        Assert.Equal(new[] { -10f, 0f, 10f }, mine.Skip(1).Select(b => Mathf.Round(Mathf.DeltaAngle(0, b.transform.localEulerAngles.z))));
        // Four bets in all: one for the first shot plus three for the fanned shot.
        Assert.Equal((gold - 4 * bet).ToString("###,###"), gun.gunUserInfo.userGold.text);
        LoginScene.Until(() => me.GetLong("Gold") == gold - 4 * bet);
        Assert.Equal(fires + 4, GunWorld.Sent("3 FIRE"));
        Assert.Equal((gold - 4 * bet).ToString("###,###"), gun.gunUserInfo.userGold.text);

        // another player's shot is only replayed here
        other.DoFire(other.index, 0, false, false);
        Assert.Single(BulletMgr.Get().bulletMapByPlayer[other.index - 1]);
        // The pause gives any stray FIRE time to reach the server, so the unchanged count proves
        // the replayed shot sent nothing.
        Thread.Sleep(200);
        FishWorld.Run(0.1f);
        Assert.Equal(fires + 4, GunWorld.Sent("3 FIRE"));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void BatterySkill_CountsDownThenFires_BuffsAndEnergyShow()
    {
        GunBehaviour gun = GunWorld.Build(GunWorld.Server);
        int skills = GunWorld.Sent("29 USE_BATTERY_SKILL");
        // Aiming at (1, 1) sets the -45-degree angle that the skill message later carries.
        gun.CaculateGunDirection(GunWorld.Pointer(gun.gunObj.transform.position + new Vector3(1, 1, 0)));
        GunWorld.PushBool(GunWorld.Me, "BatterySkill", true);
        // Setting BatterySkill starts a countdown, which reads 3 after 2.1 seconds and blocks
        // normal firing while it runs.
        FishWorld.Run(2.1f);
        Assert.True(gun.skillAnNiu.activeSelf && gun.SurTime.gameObject.activeSelf);
        Assert.Equal("3", gun.SurTime.text);
        Assert.True(GunMgr.Get().bUseSkill);
        Assert.False(GunMgr.Get().bCanFire);
        Assert.Contains("audio daojishi", FishWorld.Heard);
        // Three seconds later the countdown reads 0, and one more second lets the skill fire and
        // normal firing resume.
        FishWorld.Run(3f);
        Assert.Equal("0", gun.SurTime.text);
        FishWorld.Run(1f);
        Assert.False(gun.skillAnNiu.activeSelf || gun.SurTime.gameObject.activeSelf);
        Assert.True(GunMgr.Get().bCanFire && !GunMgr.Get().bUseSkill);
        Assert.Contains("stop daojishi", FishWorld.Heard);
        Assert.Contains("audio skill_2", FishWorld.Heard);
        // The skill effect belongs to Cannon_2, the cannon in use since Build.
        GameObject vfx = gun.transform.Find("Gun/GunObj/Cannon_2/State_1/VFX_cannon_jiNeng").gameObject;
        Assert.True(vfx.activeSelf);
        LoginScene.Until(() => GunWorld.Sent("29 USE_BATTERY_SKILL") == skills + 1);
        Assert.Contains("{ \"Angle\": -45 }", GunWorld.Last("29 USE_BATTERY_SKILL"));
        FishWorld.Run(4.5f);
        Assert.False(vfx.activeSelf);

        // Using a skill puts a banner under Layout and one effect under effectRoot. Stopping the
        // skill hides that effect, and using it again reactivates the same effect instead of
        // adding a second one.
        gun.OnUseSkill("skill_lock");
        Transform banner = gun.transform.Find("Gun/Layout").GetChild(0);
        Assert.Equal("appear", banner.GetComponent<SkeletonGraphic>().AnimationState.GetCurrent(0).ToString());
        Assert.Equal(1, gun.effectRoot.childCount);
        gun.OnStopSkill("skill_lock");
        Assert.False(gun.effectRoot.GetChild(0).gameObject.activeSelf);
        gun.OnUseSkill("skill_lock");
        Assert.Equal(1, gun.effectRoot.childCount);
        Assert.True(gun.effectRoot.GetChild(0).gameObject.activeSelf);
        FishWorld.Run(2.1f);
        // The banner is removed after about two seconds.
        Assert.Equal(0, gun.transform.Find("Gun/Layout").childCount);

        // In the energy state the bullet's effect shows and the bullet moves 7 units a second, so
        // after 0.2 seconds it has travelled about 1.4.
        gun.SetBisEnergy(true);
        Assert.True(gun.kuangbaoVFX.gameObject.activeSelf && gun.kuangbaoVFX.isPlaying);
        gun.DoFire(gun.index, 0, false, true);
        BulletBehaviour energy = BulletMgr.Get().bulletMapByPlayer[gun.index - 1][0];
        Assert.True(energy.transform.Find("VFX_Normal_Bullet").gameObject.activeSelf);
        Vector3 start = energy.transform.position;
        FishWorld.Run(0.2f);
        Assert.Equal(7 * 0.2f, (energy.transform.position - start).magnitude, 1);
        gun.StopAllAttack();
        Assert.False(gun.kuangbaoVFX.gameObject.activeSelf);
        Assert.False(PropMgr.Get().aim.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void PanelButtons_TinderMenuGuideAutoAndLuckyDisk()
    {
        GunBehaviour gun = GunWorld.Build(GunWorld.Server);
        GunBehaviour other = GunWorld.Sit(GunWorld.Other());
        int tinders = GunWorld.Sent("51 USE_TINDER");
        // USE_TINDER carries the count passed to ShowHuoZhong; the 300 ms pause confirms that one
        // click sends exactly one message.
        gun.ShowHuoZhong(5);
        Assert.True(gun.huoZhongObj.activeSelf);
        LoginScene.Click(gun.huoZhongbtn);
        Assert.False(gun.huoZhongObj.activeSelf);
        LoginScene.Until(() => GunWorld.Sent("51 USE_TINDER") > tinders);
        Thread.Sleep(300);
        Assert.Equal(tinders + 1, GunWorld.Sent("51 USE_TINDER"));
        Assert.Contains("{ \"Count\": 5 }", GunWorld.Last("51 USE_TINDER"));

        // The gun menu opens only on the player's own seat and closes by itself after about two
        // seconds; opening the pack also closes it.
        LoginScene.Click(other.gunMallBtn);
        Assert.False(other.Btn.activeSelf);
        LoginScene.Click(gun.gunMallBtn);
        Assert.True(gun.Btn.activeSelf);
        FishWorld.Run(2.04f);
        Assert.False(gun.Btn.activeSelf);
        LoginScene.Click(gun.gunMallBtn);
        LoginScene.Click(gun.packBtn);
        Assert.Contains("open BackPackPanel", FishWorld.Heard);
        Assert.False(gun.Btn.activeSelf);

        Transform way = GunMgr.Get().theWay;
        // The guide first shows its background for about one second, then guide1 for an odd gun
        // index or guide2 for an even one, and hides entirely once ten more seconds have run.
        gun.PositionZhiYin();
        Assert.True(way.gameObject.activeSelf && way.Find("TheWay2/bg").gameObject.activeSelf);
        FishWorld.Run(1.02f);
        Assert.False(way.Find("TheWay2/bg").gameObject.activeSelf);
        Assert.True(way.Find("TheWay2/guide" + (gun.index % 2 == 1 ? 1 : 2)).gameObject.activeSelf);
        FishWorld.Run(10f);
        Assert.False(way.gameObject.activeSelf);

        // The decrease button switches auto fire on; CloseAuto turns it off and hides the effect.
        LoginScene.Click(gun.btnDecrease);
        Assert.True(GunMgr.Get().isAuto && gun.autoEffect.gameObject.activeSelf);
        GunMgr.Get().CloseAuto();
        Assert.False(GunMgr.Get().isAuto || gun.autoEffect.gameObject.activeSelf);

        // Disks are queued and shown about two seconds apart: first the critical 300 with its
        // second description, then the plain 50. The disk closes after the queue has run out.
        gun.AddLuckyDisk(new LuckyDiskInfo { isBaoji = true, score = 300, desType = 1 }, 1);
        gun.AddLuckyDisk(new LuckyDiskInfo { score = 50, desType = 0 }, 1);
        gun.ShowLuckyDisk();
        Assert.True(gun.luckyDisk.activeSelf && gun.baoji.activeSelf && gun.luckyDiskDes[1].activeSelf && !gun.luckyDiskDes[0].activeSelf);
        Assert.Equal("300", gun.luckyDiskScore.text);
        Assert.Contains("audio prop_circle", FishWorld.Heard);
        FishWorld.Run(2.02f);
        Assert.Equal("50", gun.luckyDiskScore.text);
        Assert.False(gun.baoji.activeSelf);
        FishWorld.Run(2f);
        Assert.False(gun.luckyDisk.activeSelf || gun.isShowingLuckyDisk);
        gun.AddLuckyDisk(new LuckyDiskInfo { score = 70 });
        gun.ShowLuckyDisk();
        // CloseLuckyDisk hides a disk that is still showing without waiting for its time to run
        // out.
        gun.CloseLuckyDisk();
        Assert.False(gun.luckyDisk.activeSelf || gun.isShowingLuckyDisk);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void LockFish_AimsAndDrawsTheLine_ReleasedWhenTheFishDiesOrTheTimeEnds()
    {
        GunBehaviour gun = GunWorld.Build(GunWorld.Server);
        FishWorld.SpriteFish("小丑鱼");
        FishBehaviour fish = FishWorld.Spawn(5, 1, FishWorld.Info("小丑鱼"), FishWorld.Path(-3, 1, 3, 1.5f));
        fish.GetComponent<FishMovement>().SetSpeed(0.5f);
        // indexList turns the gun's seat number into its screen slot, and lines[slot - 1] is that
        // slot's line.
        SpriteRenderer line = LineMgr.Get().lines[GunMgr.Get().indexList[gun.index - 1] - 1];
        gun.LockFish(fish);
        FishWorld.Run(0.3f);
        Vector3 from = gun.gunObj.transform.position;
        // After 0.3 seconds the cannon points at the moving fish, to within 0.05.
        GunWorld.Near((fish.transform.position - from).normalized, (gun.firePosition.transform.position - from).normalized, 0.05f);
        Assert.True(line.gameObject.activeSelf);
        // The line is drawn one sorting order above the fish, and its y scale is the distance to
        // the fish.
        Assert.Equal(fish.fishOrder + 1, line.sortingOrder);
        Assert.Equal(Vector2.Distance(line.transform.position, fish.transform.position), line.transform.localScale.y, 1);
        // The fish's death releases the lock and hides the line within 0.1 seconds.
        fish.Die();
        FishWorld.Run(0.1f);
        Assert.False(gun.bIsLocking || line.gameObject.activeSelf);
        Assert.Null(gun.lockFish);

        FishBehaviour next = FishWorld.Spawn(5, 2, FishWorld.Info("小丑鱼"), FishWorld.Path(-3, 1, 3, 1.5f));
        next.GetComponent<FishMovement>().SetSpeed(0.5f);
        gun.LockFish(next);
        // A 3-second lock timer keeps the lock at 2.9 seconds and has released it by 3.1.
        GunMgr.Get().SuoDingTimer(3);
        FishWorld.Run(2.9f);
        Assert.True(gun.bIsLocking && line.gameObject.activeSelf);
        FishWorld.Run(0.2f);
        Assert.False(gun.bIsLocking || line.gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }
}
