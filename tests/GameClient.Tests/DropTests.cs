/*
 * Runs each catch reward through its manager's public entry on a hand-built scene and checks it
 * frame by frame. World resets the engine host, clears the shared static Heard and Seats, loads
 * the main role and desk objects, records Lua's audio calls, and builds four seats, so every test
 * must call it first. Each test then builds its prefab, registers it in a SpawnPool with Pool,
 * adds the manager and steps one frame so the manager starts before its first spawn. Time is then
 * advanced with Frames in fixed 0.05 s steps, positions are checked with Near, and every test ends
 * by asserting the engine logged no errors.
 */
using System;
using System.Collections.Generic;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;
using NorvaBex.GameClient.Protobuf3;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Issue 10: what a catch brings (drops, score popups, capture bet, red-envelope rain, award burst), each run through
// its public entry on the pools and prefabs the game scene holds, with the main role and desk from the server's
// messages, Lua's handlers recorded in Heard and the four seats of the table.
public class DropTests
{
    /// <summary>
    /// Every sound name passed to Lua's playAudio, in call order; World clears it, so the checks on
    /// its whole content or its last entry only see the current test's sounds.
    /// </summary>
    static readonly List<string> Heard = new List<string>();
    /// <summary>
    /// The four seats in panel order; the main role's SeatID 0 makes Seats[0] the own seat, and
    /// Seats[1] is the seat the award tests pass as 1.
    /// </summary>
    static readonly List<GunBehaviour> Seats = new List<GunBehaviour>();

    static void World()
    {
        // Start from a reset engine host so nothing built by an earlier test is found by the
        // managers.
        EngineHost.Reset();
        Heard.Clear();
        Seats.Clear();
        // The sprite-name checks below compare against the asset paths the code under test loads
        // through this loader.
        Context.Game.Loader = new AssetLoader(Context.Game);
        // The first argument, 1, matches the id of the first object, which carries SeatID 0 and
        // 5000 Gold; GetMainRole returns this object in the capture-bet test.
        NetObjMgr.Instance.Reset(1, new[] { Obj(1, 1, "SeatID", 0, "Gold", 5000), Obj(2, 2, "Type", 3) });
        GlobalCSharpCallLua lua = new GameObject("GlobalCSharpCallLua").AddComponent<GlobalCSharpCallLua>();
        // Sounds are only recorded, which lets the tests assert which effect played and in what
        // order.
        lua.playAudio = s => Heard.Add(s);
        // The stub answers with "id.info", so the award tip's text shows exactly which item and
        // field were looked up, e.g. "item_diamond_1.itemName".
        lua.getItemConfig = (id, info) => id + "." + info;

        // Each seat as the panel holds it: the cannon, the lucky disk above it and the player's info.
        GunMgr mgr = new GameObject("GunMgr").AddComponent<GunMgr>();
        // Seats sit 4 apart along y = -3: i = 0..3 gives x = -6, -2, 2, 6.
        for (int i = 0; i < 4; i++)
        {
            GameObject seat = new GameObject("Gun" + (i + 1));
            seat.transform.position = new Vector3(-6 + 4 * i, -3, 0);
            // Plain nodes the seat code looks up by path; they need no component.
            foreach (string path in new[] { "Gun/GunObj/SkillAnNiu", "Gun/GunObj/FirePosition", "Gun/EffectRoot", "Pochan", "UserInfo/Currency/crystal/icon", "UserInfo/VIP" })
            {
                Node(seat, path);
            }
            // Nodes that need a component, added at the paths where the seat code expects a
            // particle system, an image, a button and texts.
            Node(seat, "Gun/VFX_DaoJu_KuangBao", typeof(ParticleSystem));
            Node(seat, "UserInfo/Currency/gold/icon", typeof(Image));
            Node(seat, "UserInfo/Frame", typeof(Button));
            foreach (string path in new[] { "Gun/Score/TextGunValue", "Gun/Score/SurTime", "UserInfo/Currency/gold/UserGold", "UserInfo/Currency/crystal/UserDiamond",
                "UserInfo/Name", "UserInfo/PlayerInfo/Name", "UserInfo/PlayerInfo/ID", "UserInfo/PlayerInfo/Level", "UserInfo/VIP/Text" })
            {
                Node(seat, path, typeof(Text));
            }
            // The lucky disk sits 1.5 above its seat, so an award tip that starts on it is at the
            // seat's y + 1.5.
            Node(seat, "LuckyDisk").transform.localPosition = new Vector3(0, 1.5f, 0);
            GunBehaviour gun = seat.AddComponent<GunBehaviour>();
            gun.luckyDisk = seat.transform.Find("LuckyDisk").gameObject;
            gun.gunUserInfo = seat.transform.Find("UserInfo").gameObject.AddComponent<GunUserBehaviour>();
            // Added to the panel list in the same order as Seats, so list index and seat number
            // agree.
            mgr.panelGunList.Add(gun);
            Seats.Add(gun);
        }
    }

    /// <summary>
    /// The props alternate key and value, and each value goes through Convert.ToInt64, so
    /// ("SeatID", 0, "Gold", 5000) gives two long properties; an odd count would throw on the
    /// missing value.
    /// </summary>
    static NetObj Obj(long id, int kind, params object[] props)
    {
        NetObj o = new NetObj { ObjId = id, Kind = kind };
        for (int i = 0; i < props.Length; i += 2)
        {
            o.Props.Add(new Property { Key = (string)props[i], Int = Convert.ToInt64(props[i + 1]) });
        }
        return o;
    }

    // The object at path under root (made as needed), with the given components added.
    static GameObject Node(GameObject root, string path, params Type[] components)
    {
        return GunWorld.Node(root.transform, path, components);
    }

    /// <summary>
    /// Instances spawned from this pool become children of its transform, which is where the tests
    /// find them with GetChild and Find.
    /// </summary>
    static SpawnPool Pool(string name, params GameObject[] prefabs)
    {
        SpawnPool pool = new GameObject(name).AddComponent<SpawnPool>();
        foreach (GameObject p in prefabs)
        {
            pool.AddPrefab(p.transform);
        }
        return pool;
    }

    /// <summary>
    /// The step count is rounded, so 0.15 s gives 3 steps of 0.05 s; every time a test waits for is
    /// therefore a whole number of 0.05 s frames.
    /// </summary>
    static void Frames(float seconds)
    {
        for (int i = 0; i < Mathf.RoundToInt(seconds / 0.05f); i++)
        {
            EngineHost.Step(0.05f);
        }
    }

    /// <summary>
    /// The default tolerance of 0.02 absorbs the last partial frame of motion; callers pass a wider
    /// one for positions still moving.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.02f)
    {
        Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + " got " + actual);
    }

    [Fact]
    public void DropItemScattersBouncesHoldsAndFliesToTheSeatsCannonThenGoesBack()
    {
        World();
        GameObject prefab = EngineHost.CreatePrefab("DropItem");
        GameObject[] nums = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            nums[i] = Node(prefab, "Nums/num" + (i + 1), typeof(SpriteRenderer));
        }
        GameObject icon = Node(prefab, "Icon", typeof(SpriteRenderer));
        GameObject chenghao = Node(prefab, "chenghao", typeof(SpriteRenderer));
        GameObject bgLight = Node(prefab, "bgLight");
        DropItem item = prefab.AddComponent<DropItem>();
        item.ani = prefab.AddComponent<Animator>();
        item.iconSprite = icon.GetComponent<SpriteRenderer>();
        item.nums = nums[0].transform.parent.gameObject;
        item.num1 = nums[0];
        item.num2 = nums[1];
        item.num3 = nums[2];
        item.num4 = nums[3];
        item.chenghao = chenghao;
        item.bgLight = bgLight;
        SpawnPool pool = Pool("DropItem", prefab);
        new GameObject("DropItemMgr").AddComponent<DropItemMgr>();
        // One frame lets DropItemMgr start before CreateDropItem, which is reached through
        // DropItemMgr.Get.
        EngineHost.Step(0.05f);

        // A coin of the own seat, held 1 s: scattered 0..2 up-right of the catch, bounced down 0.8 and 0.6 (away from
        // the cannon below), held, then flown to the seat's coin spot (-3.9, -3) in 0.18 s a unit.
        DropItemMgr.Get().CreateDropItem(0, Vector3.zero, 1, 0, 1f);
        // The first spawn is child 0; the second drop reuses this same instance, which the
        // childCount check below proves.
        Transform coin = pool.transform.GetChild(0);
        // A coin plays only its appearance sound when spawned.
        Assert.Equal(new[] { "goldicon_appear" }, Heard);
        // The own seat's coin is spawned at 0.6 scale with its digits at 0.4 and without the
        // chenghao node.
        Near(new Vector3(0.6f, 0.6f, 0.6f), coin.localScale);
        Near(new Vector3(0.4f, 0.4f, 0.4f), coin.Find("Nums/num1").localScale);
        Assert.False(coin.Find("chenghao").gameObject.activeSelf);
        Frames(0.5f);
        // The scatter is over after 0.5 s, so this position is the point the bounces and the hold
        // are measured from.
        Vector3 spot = coin.position;
        Assert.InRange(spot.x, 0f, 2f);
        Assert.InRange(spot.y, 0f, 2f);
        // Each check is absolute against that point: after 0.4 s the coin is 0.8 lower, after 0.3
        // s more back on it, after 0.2 s more 0.6 lower, then back on it and held through the last
        // 1.5 s.
        float[] steps = { 0.4f, 0.3f, 0.2f, 0.2f, 0.3f, 1f };
        float[] drops = { 0.8f, 0f, 0.6f, 0f, 0f, 0f };
        for (int i = 0; i < steps.Length; i++)
        {
            Frames(steps[i]);
            Near(spot - new Vector3(0, drops[i], 0), coin.position);
        }
        Frames(0.15f);
        // Already 0.15 s into the flight the coin has moved more than 0.4 down and left, towards
        // the seat below.
        Assert.True(coin.position.x < spot.x - 0.4f && coin.position.y < spot.y - 0.4f);
        Frames(0.6f);
        // Still flying 0.75 s after leaving and gone by 0.9 s, landed on the coin spot.
        Assert.True(coin.gameObject.activeSelf);
        Frames(0.15f);
        Assert.False(coin.gameObject.activeSelf);
        Near(new Vector3(-3.9f, -3, 0), coin.position);
        Assert.Equal("goldicon_disappear", Heard[Heard.Count - 1]);

        // 305 vouchers for seat 1 reuse the item: icon, digits 3 0 5 above it, half size with the light, grown to 1
        // in 0.4 s, held 1 s where it fell, then shrinking on the way to that seat's item spot (2.5, -3).
        DropItemMgr.Get().CreateDropItem(1, new Vector3(1, 1, 0), 3, 305);
        // One child only: the despawned coin is reused rather than a new instance made.
        Assert.Equal(1, pool.transform.childCount);
        Assert.Equal("diamondicon_appear", Heard[Heard.Count - 1]);
        Assert.Equal("Assets/Art/ZZTextures/icon/icon_currency_voucher_00.png", coin.Find("Icon").GetComponent<SpriteRenderer>().sprite.name);
        // One digit sprite per node in order; with three digits the fourth node is hidden.
        string[] digits = { "3", "0", "5" };
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal("Assets/Art/ZZTextures/DropItem/text_VIP_" + digits[i] + ".png", coin.Find("Nums/num" + (i + 1)).GetComponent<SpriteRenderer>().sprite.name);
        }
        Assert.False(coin.Find("Nums/num4").gameObject.activeSelf);
        Assert.True(coin.Find("chenghao").gameObject.activeSelf && coin.Find("bgLight").gameObject.activeSelf);
        // With three digits the Nums row sits at x = -0.17.
        Near(new Vector3(-0.17f, 0, 0), coin.Find("Nums").localPosition);
        Near(new Vector3(0.5f, 0.5f, 0.5f), coin.localScale);
        Near(new Vector3(0.3f, 0.3f, 0.3f), coin.Find("Nums/num1").localScale);
        Frames(0.4f);
        Near(Vector3.one, coin.localScale);
        Frames(1f);
        // After growing for 0.4 s and holding for 1 s it has not moved from where it was dropped.
        Near(new Vector3(1, 1, 0), coin.position);
        Frames(0.4f);
        // Shrinking during the flight: below 0.7 scale 0.4 s into it, gone and on seat 1's item
        // spot by 0.8 s.
        Assert.True(coin.localScale.x < 0.7f);
        Frames(0.4f);
        Assert.False(coin.gameObject.activeSelf);
        Near(new Vector3(2.5f, -3, 0), coin.position);
        Assert.Equal("prop_disappear", Heard[Heard.Count - 1]);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void FishScoreGrowsThenRisesThirtyAndGoesBack()
    {
        World();
        GameObject prefab = EngineHost.CreatePrefab("FishScore");
        foreach (string name in new[] { "scoreText", "scoreTextOther" })
        {
            Node(prefab, name, typeof(Text));
        }
        RectTransform rect = prefab.AddComponent<RectTransform>();
        FishScore score = prefab.AddComponent<FishScore>();
        score.rectTransform = rect;
        score.scoreText = prefab.transform.Find("scoreText").GetComponent<Text>();
        score.scoreTextOther = prefab.transform.Find("scoreTextOther").GetComponent<Text>();
        score.add = Node(prefab, "add");
        score.baoji = Node(prefab, "baoji");
        SpawnPool pool = Pool("FishScore", prefab);
        new GameObject("FishScoreMgr").AddComponent<FishScoreMgr>();
        EngineHost.Step(0.05f);

        // Seat 0 is the own seat, so the own text shows with the add and baoji nodes, starting at
        // half size.
        FishScoreMgr.Get().CreateFishScore(0, new Vector3(100, 50, 0), 1234, true);
        Transform popup = pool.transform.GetChild(0);
        Assert.Equal("1234", popup.Find("scoreText").GetComponent<Text>().text);
        Assert.False(popup.Find("scoreTextOther").gameObject.activeSelf);
        Assert.True(popup.Find("add").gameObject.activeSelf && popup.Find("baoji").gameObject.activeSelf);
        Near(Vector3.one * 0.5f, popup.localScale);
        // 0.4 s later it has reached full size without moving; over the next second it rises 30
        // local units, then is despawned within 0.15 s.
        Frames(0.4f);
        Near(new Vector3(100, 50, 0), popup.localPosition);
        Near(Vector3.one, popup.localScale);
        Frames(1f);
        Near(new Vector3(100, 80, 0), popup.localPosition);
        Assert.True(popup.gameObject.activeSelf);
        Frames(0.15f);
        Assert.False(popup.gameObject.activeSelf);

        // Another seat's catch reuses the popup with the other text, no sign and no crit mark.
        FishScoreMgr.Get().CreateFishScore(2, Vector3.zero, 99, false);
        // The reused popup switches everything the own-seat popup showed.
        Assert.Equal("99", popup.Find("scoreTextOther").GetComponent<Text>().text);
        Assert.False(popup.Find("scoreText").gameObject.activeSelf || popup.Find("add").gameObject.activeSelf || popup.Find("baoji").gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void CaptureBetReelsStopLeftToRightOnTheBetThenRedrawTheGoldAndCallBack()
    {
        World();
        GameObject prefab = EngineHost.CreatePrefab("CaptureBetPanel");
        for (int col = 0; col < 4; col++)
        {
            for (int row = 0; row < 10; row++)
            {
                Node(prefab, "UIFrame/BG_1/Group/Col" + col + "/Num" + row + "/Text", typeof(Text));
            }
        }
        prefab.AddComponent<FishCaptureBet>();
        // The capture-bet panel is registered in the pool named FishAction, which FishActionMgr
        // spawns from.
        SpawnPool pool = Pool("FishAction", prefab);
        FishActionMgr mgr = new GameObject("FishActionMgr").AddComponent<FishActionMgr>();
        EngineHost.Step(0.05f);
        GunUserBehaviour user = Seats[0].gunUserInfo;
        // The own seat's user holds the main role and 5000 gold; with GoldDiff 200 the redrawn
        // gold must read 4,800, formatted with a thousands separator.
        user.uidObj = NetObjMgr.Instance.GetMainRole();
        user.curGoldNum = 5000;
        mgr.GoldDiff = 200;

        // Counts callback calls, to check it runs exactly once and only after the reels stop.
        int done = 0;
        mgr.CreateCaptureBet(307, () => done++);
        Transform group = pool.transform.GetChild(0).Find("UIFrame/BG_1/Group");
        // The digit whose row sits at local y 0 in a column, i.e. the one the reel shows; null
        // while the column is spinning between rows.
        Func<int, string> shown = col =>
        {
            foreach (Transform number in group.GetChild(col))
            {
                if (Mathf.Abs(number.localPosition.y) < 0.01f)
                {
                    return number.Find("Text").GetComponent<Text>().text;
                }
            }
            return null;
        };
        // Columns stop left to right: column 0 by 1.5 s, column 1 by 3 s, while column 3 still
        // spins, and all four by 5 s.
        Frames(1.5f);
        Assert.Equal("0", shown(0));
        Assert.Null(shown(3));
        Frames(1.5f);
        Assert.Equal("3", shown(1));
        Assert.Null(shown(3));
        Frames(2f);
        // 307 is shown zero-padded to four reels.
        Assert.Equal("0307", shown(0) + shown(1) + shown(2) + shown(3));
        Assert.Equal(0, done);
        // About a second after the last reel stops, the panel hides, the callback runs once and
        // the seat's gold is redrawn.
        Frames(1.05f);
        Assert.False(group.gameObject.activeInHierarchy);
        Assert.Equal(1, done);
        Assert.Equal("4,800", user.transform.Find("Currency/gold/UserGold").GetComponent<Text>().text);

        // A bet above four digits stops on 9999, and a null callback must log no error.
        mgr.CreateCaptureBet(12345, null);
        Frames(5.5f);
        Assert.Equal("9999", shown(0) + shown(1) + shown(2) + shown(3));
        Assert.Empty(EngineHost.Errors);
    }

    // The red-envelope pool with its prefabs, the scene's tally icon and RedPageMgr.
    static SpawnPool RedPagePool()
    {
        // A falling page carries a bg image and a Multiple node; the award panel, its icon item
        // and its tip share this pool.
        GameObject page = EngineHost.CreatePrefab("RedPage");
        Node(page, "bg", typeof(Image));
        Node(page, "Multiple");
        RedPageBehaviour falling = page.AddComponent<RedPageBehaviour>();
        falling.bg = page.transform.Find("bg").GetComponent<Image>();
        falling.Multiple = page.transform.Find("Multiple").gameObject;
        GameObject panel = EngineHost.CreatePrefab("DropAwardPanel");
        Node(panel, "Grid", typeof(GridLayoutGroup));
        Node(panel, "EndEffect");
        Node(panel, "OthenGrid");
        panel.AddComponent<DropAwardPanel>();
        GameObject item = EngineHost.CreatePrefab("DropAwardItem");
        Node(item, "UIFrame/icon", typeof(Image));
        GameObject tip = EngineHost.CreatePrefab("DropAwardTip");
        Node(tip, "Text", typeof(Text));
        SpawnPool pool = Pool("RedPagePool", page, panel, item, tip);

        // The tally icon lives under the manager at (0, 160), hidden with its count text; it gets
        // a RedPageBehaviour too, but is not under the pool, so the falling-page count never
        // includes it.
        GameObject root = new GameObject("RedPageMgr");
        GameObject tally = Node(root, "RedPage", typeof(Image));
        tally.transform.localPosition = new Vector3(0, 160, 0);
        Node(tally, "redText", typeof(Text)).SetActive(false);
        tally.SetActive(false);
        RedPageMgr mgr = root.AddComponent<RedPageMgr>();
        mgr.redPage = tally;
        mgr.multipleObj = Node(root, "Multiple");
        tally.AddComponent<RedPageBehaviour>().bg = tally.GetComponent<Image>();
        EngineHost.Step(0.05f);
        return pool;
    }

    [Fact]
    public void RedPageRainsFiveWavesCountsUpFliesToThePlayerAndResets()
    {
        World();
        SpawnPool pool = RedPagePool();
        RedPageMgr mgr = RedPageMgr.Get();
        Transform tally = mgr.redPage.transform;
        Text count = tally.Find("redText").GetComponent<Text>();
        int spawns = 0;
        Dictionary<Transform, float> lastY = new Dictionary<Transform, float>();
        // Counts active pages under the pool each frame; a page counts as a new spawn when it
        // first shows or when its y is higher than the frame before, since pages only fall and a
        // respawned one starts back at the top. An inactive page is stored at negative infinity so
        // its next showing counts; run samples every frame so no respawn is missed.
        Func<int> falling = () =>
        {
            int active = 0;
            foreach (Transform page in pool.transform)
            {
                float y;
                bool on = page.gameObject.activeSelf && page.GetComponent<RedPageBehaviour>() != null;
                if (on && (!lastY.TryGetValue(page, out y) || page.localPosition.y > y))
                {
                    spawns++;
                }
                lastY[page] = on ? page.localPosition.y : float.NegativeInfinity;
                active += on ? 1 : 0;
            }
            return active;
        };
        Action<float> run = seconds =>
        {
            for (int i = 0; i < Mathf.RoundToInt(seconds / 0.05f); i++)
            {
                EngineHost.Step(0.05f);
                falling();
            }
        };

        // The first wave of 5 pages drops on the first frame, the tally shows x1, and at
        // multiplier 1 the mark stays hidden.
        mgr.SpawnRedPage(10, "item_diamond_1", 5, 1);
        run(0.05f);
        Assert.Equal(5, falling());
        Assert.Equal("x1", count.text);
        Assert.True(tally.gameObject.activeSelf);
        Assert.False(mgr.multipleObj.activeSelf);
        Assert.Equal("Assets/Art/ZZTextures/icon/icon_hall_zs.png", pool.transform.GetChild(0).Find("bg").GetComponent<Image>().sprite.name);
        // A second call during the rain: 1.05 s later 10 pages fall and the tally reads x7, then
        // x10, still with the first call's diamond sprite.
        mgr.SpawnRedPage(3, "ico_gold_1", 5, 1);
        run(1.05f);
        Assert.Equal(10, falling());
        Assert.Equal("x7", count.text);
        run(0.5f);
        Assert.Equal("x10", count.text);
        Assert.Equal("Assets/Art/ZZTextures/icon/icon_hall_zs.png", tally.GetComponent<Image>().sprite.name);

        // A second after the last tick the icon flies 2 s to the own (first) seat's side, then all is reset.
        run(0.85f);
        // Still on its start spot 0.85 s after; 1.95 s later it is far down-left by the own seat,
        // and 0.3 s after that it is hidden and back on its start spot.
        Near(new Vector3(0, 160, 0), tally.localPosition);
        run(1.95f);
        Assert.True(tally.gameObject.activeSelf);
        Assert.True(tally.localPosition.x < -590 && tally.localPosition.y < -620, "at " + tally.localPosition);
        run(0.3f);
        Assert.False(tally.gameObject.activeSelf || count.gameObject.activeSelf);
        Near(new Vector3(0, 160, 0), tally.localPosition);
        // 25 spawns in all: five waves of five pages.
        Assert.Equal(25, spawns);

        // The next rain, started before the last one's wave timer ran out at 5 s, drops its 25 pages too.
        // Type 24 at double: the tally counts half, with the multiplier mark.
        mgr.SpawnRedPage(20, "ico_gold_1", 24, 2);
        run(1.6f);
        Assert.Equal("x10", count.text);
        Assert.True(mgr.multipleObj.activeSelf);
        // After 8 s the second rain's 25 pages have all dropped and none is left falling.
        run(8f);
        Assert.Equal(50, spawns);
        Assert.Equal(0, falling());

        // DespawnAll clears a falling rain.
        mgr.SpawnRedPage(3, "ico_gold_1", 5, 1);
        run(1.05f);
        Assert.Equal(10, falling());
        // DespawnAll takes every falling page off at once, without a frame step.
        mgr.DespawnAll();
        Assert.Equal(0, falling());
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void DropAwardPanelRevealsIconsFliesThemToTheCannonThenTips()
    {
        World();
        SpawnPool pool = RedPagePool();
        // 50 of the item for seat 1: the grid holds only 40 icons in rows of 10 and plays the
        // display sound once.
        RedPageMgr.Get().SpawnDropAwardPanel(50, "item_diamond_1", 1);
        Transform panel = pool.transform.Find("DropAwardPanel(Clone)");
        Transform grid = panel.Find("Grid");
        Assert.Equal(40, grid.childCount);
        Assert.Equal(10, grid.GetComponent<GridLayoutGroup>().constraintCount);
        Assert.Equal(new[] { "propdisplay" }, Heard);
        Assert.Equal("Assets/Art/ZZTextures/icon/icon_hall_zs.png", grid.GetChild(39).Find("UIFrame/icon").GetComponent<Image>().sprite.name);
        // 2.05 s in, icons 0 to 20 are revealed and the rest still hidden.
        Frames(2.05f);
        for (int i = 0; i < 40; i++)
        {
            Assert.Equal(i <= 20, grid.GetChild(i).Find("UIFrame").gameObject.activeSelf);
        }

        // All 40 leave together 0.4 s after the last shows, plus 2 s, and land on seat 1's cannon in 0.8 s.
        Vector3 end = Seats[1].gunObj.transform.position;
        Frames(4.3f);
        // 6.35 s in the last icon still sits on the grid; 0.45 s later the first and last are both
        // about halfway, so they move together.
        Near(grid.position, grid.GetChild(39).position);
        Frames(0.45f);
        Near((grid.position + end) / 2, grid.GetChild(0).position, 0.2f);
        Near((grid.position + end) / 2, grid.GetChild(39).position, 0.2f);
        Frames(0.45f);
        // Landed icons are removed from the grid, and the end effect plays on the cannon.
        Assert.Equal(0, grid.childCount);
        Transform effect = panel.Find("EndEffect");
        Assert.True(effect.gameObject.activeSelf);
        Near(end, effect.position);
        Transform tip = pool.transform.Find("DropAwardTip(Clone)");
        // The tip text is the item name from the getItemConfig stub followed by "*50", placed on
        // seat 1's lucky disk.
        Assert.Equal("item_diamond_1.itemName*50", tip.Find("Text").GetComponent<Text>().text);
        Near(Seats[1].luckyDisk.transform.position, tip.position);
        Frames(2.4f);
        // 2.4 s later the panel still shows; within 0.15 s more panel, tip and effect are all
        // hidden, the tip having risen 1.5.
        Assert.True(panel.gameObject.activeSelf);
        Frames(0.15f);
        Assert.False(panel.gameObject.activeSelf || tip.gameObject.activeSelf || effect.gameObject.activeSelf);
        Near(Seats[1].luckyDisk.transform.position + new Vector3(0, 1.5f, 0), tip.position);

        // In a rookie room the colour ticket flies to its own place instead.
        NetObjMgr.Instance.Sync(new NetObj { ObjId = 1, Props = { new Property { Key = "RookieActLeftTime", Int = 5 } } });
        RedPageMgr.Get().SpawnDropAwardPanel(3, "item_color_ticket_1", 1);
        // Three items make a grid of 2 columns.
        Assert.Equal(2, grid.GetComponent<GridLayoutGroup>().constraintCount);
        Frames(3.55f);
        Near(new Vector3(0, 2.35f, 0), effect.position);
        Assert.Empty(EngineHost.Errors);
    }
}
