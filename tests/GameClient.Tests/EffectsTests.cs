/*
 * Spawns each pooled effect through its manager and checks placement, which child is shown, when
 * it returns to the pool, and that a despawned instance is reused. Pool builds the named
 * SpawnPool, registers the prefabs, adds the manager and steps one frame so its start runs before
 * the first Get() call. Frames advances time in fixed 0.05 s steps; a despawned instance reads
 * inactive but stays under the pool, which is how reuse is checked with childCount. The skill
 * banner and DragonMgr load assets by path through AssetLoader, and DragonMgr is reached from a
 * Lua environment. Each test ends by asserting the engine logged no errors.
 */
using System.Collections.Generic;
using DragonBones;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;
using PathologicalGames;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The pooled effects (nets, muzzle flash, prize banner, skill banner, Effect) and DragonMgr,
// on pools and prefabs built as the scene holds them.
public class EffectsTests
{
    /// <summary>
    /// Rounded step count: 0.25 s is 5 steps of 0.05 s, so each wait is a whole number of frames.
    /// </summary>
    static void Frames(float seconds)
    {
        for (int i = 0; i < Mathf.RoundToInt(seconds / 0.05f); i++)
        {
            EngineHost.Step(0.05f);
        }
    }

    /// <summary>
    /// Parenting with worldPositionStays false keeps the child at local zero under its parent.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    // The scene's pool of that name holding these prefabs, and the manager using it, started.
    static SpawnPool Pool<TMgr>(string poolName, params GameObject[] prefabs) where TMgr : MonoBehaviour
    {
        SpawnPool pool = new GameObject(poolName).AddComponent<SpawnPool>();
        foreach (GameObject prefab in prefabs)
        {
            pool.AddPrefab(prefab.transform);
        }
        // The manager is named after its type and added only once its pool exists.
        new GameObject(typeof(TMgr).Name).AddComponent<TMgr>();
        EngineHost.Step(0.05f);
        return pool;
    }

    /// <summary>
    /// Tighter than a frame's motion: these effects are checked only where they are placed, not
    /// while moving.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + " got " + actual);
    }

    [Fact]
    public void FishNetShowsTheSkinAndGoesBackAfterThreeTenths()
    {
        EngineHost.Reset();
        GameObject prefab = EngineHost.CreatePrefab("AnimatedFishNet");
        // One skin child per index 1..16; SpawnNet shows only the child matching its second
        // argument and hides the rest.
        for (int i = 1; i <= 16; i++)
        {
            Child(prefab, "VFX_cannon_bulletBoom_" + i);
        }
        prefab.AddComponent<FishNetBehaviour>();
        SpawnPool pool = Pool<FishNetMgr>("FishNet", prefab);

        FishNetMgr.Get().SpawnNet(new Vector3(1, 2, 0), 3);
        Transform net = pool.transform.GetChild(0);
        Near(new Vector3(1, 2, 0), net.position);
        for (int i = 1; i <= 16; i++)
        {
            Assert.Equal(i == 3, net.Find("VFX_cannon_bulletBoom_" + i).gameObject.activeSelf);
        }
        // The net is still up at 0.25 s and back in the pool by 0.35 s.
        Frames(0.25f);
        Assert.True(net.gameObject.activeSelf);
        Frames(0.1f);
        Assert.False(net.gameObject.activeSelf);

        // Cleared early and spawned again, the reused net keeps its own 0.3 s.
        FishNetMgr.Get().SpawnNet(Vector3.zero, 1);
        Frames(0.1f);
        // DespawnAll at 0.1 s; the respawn 0.1 s later reuses the net and still lasts a full 0.3
        // s, so the cleared timer does not cut it short.
        FishNetMgr.Get().DespawnAll();
        Assert.False(net.gameObject.activeSelf);
        Frames(0.1f);
        FishNetMgr.Get().SpawnNet(Vector3.zero, 16);
        Assert.Equal(1, pool.transform.childCount);
        Frames(0.25f);
        Assert.True(net.gameObject.activeSelf);
        Assert.True(net.Find("VFX_cannon_bulletBoom_16").gameObject.activeSelf);
        Frames(0.1f);
        Assert.False(net.gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ShootFirePlaysTheFlashTurnedAndGoesBack()
    {
        EngineHost.Reset();
        GameObject prefab = EngineHost.CreatePrefab("VFX_paoKouParent");
        Child(prefab, "VFX_paoKou").AddComponent<ParticleSystem>();
        SpawnPool pool = Pool<ShootFireMgr>("ShootFire", prefab);

        // An angle of 90 turns the flash so its right axis points up; it returns to the pool
        // between 0.1 and 0.2 s.
        ShootFireMgr.Get().SpawnShootFire(new Vector3(0, -3, 0), 90);
        Transform flash = pool.transform.GetChild(0);
        Near(new Vector3(0, -3, 0), flash.position);
        Near(Vector3.up, flash.right);
        Assert.True(flash.Find("VFX_paoKou").GetComponent<ParticleSystem>().isPlaying);
        Frames(0.1f);
        Assert.True(flash.gameObject.activeSelf);
        Frames(0.1f);
        Assert.False(flash.gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    /// <summary>
    /// Builds the banner prefab with its titles in index order title_0, title_1, title_boss, a
    /// RectTransform child and the score text, and routes played sounds into audios.
    /// </summary>
    static SpawnPool PrizeFontScene(List<string> audios)
    {
        GameObject prefab = EngineHost.CreatePrefab("jiesuantexiao");
        GameObject rect = new GameObject("rect", typeof(RectTransform));
        rect.transform.SetParent(prefab.transform, false);
        GameObject[] titles = { Child(prefab, "title_0"), Child(prefab, "title_1"), Child(prefab, "title_boss") };
        Text score = Child(prefab, "score").AddComponent<Text>();
        PrizeFont font = prefab.AddComponent<PrizeFont>();
        font.titles.AddRange(titles);
        font.rectTransform = (RectTransform)rect.transform;
        font.scoreText = score;
        new GameObject("GlobalCSharpCallLua").AddComponent<GlobalCSharpCallLua>().playAudio = audios.Add;
        return Pool<PrizeFontMgr>("PrizeFont", prefab);
    }

    [Fact]
    public void PrizeFontCountsUpToTheScoreThenHidesAndGoesBack()
    {
        EngineHost.Reset();
        List<string> audios = new List<string>();
        SpawnPool pool = PrizeFontScene(audios);

        // A 300 start with no boss shows title_1; a 10 start shows title_0.
        PrizeFontMgr.Get().CreatePrizeFont(300, false, 1000);
        Transform banner = pool.transform.GetChild(0);
        Text text = banner.Find("score").GetComponent<Text>();
        Assert.Equal(new[] { "prizeFont" }, audios);
        Assert.False(banner.Find("title_0").gameObject.activeSelf);
        Assert.True(banner.Find("title_1").gameObject.activeSelf);
        Assert.False(banner.Find("title_boss").gameObject.activeSelf);
        // The first shown value lies within 200..300; each later change rises by 200..300 or lands
        // on 1000, so the count reaches 1000 in 3 or 4 steps.
        long shown = long.Parse(text.text);
        Assert.InRange(shown, 200, 300);
        int steps = 0;
        for (int frame = 0; frame < 40 && shown < 1000; frame++) // a step each 0.3 s
        {
            EngineHost.Step(0.05f);
            long next = long.Parse(text.text);
            if (next != shown)
            {
                Assert.True(next == 1000 || next - shown >= 200 && next - shown <= 300, shown + " to " + next);
                shown = next;
                steps++;
            }
        }
        Assert.InRange(steps, 3, 4);
        Assert.Equal("1000", text.text);
        Frames(2.4f); // hidden 2.5 s and gone 3 s after the last step
        Assert.True(text.gameObject.activeSelf);
        Frames(0.2f);
        Assert.False(text.gameObject.activeSelf);
        Assert.True(banner.gameObject.activeSelf);
        Frames(0.5f);
        Assert.False(banner.gameObject.activeSelf);

        // Two at once, a boss one and a small one, cleared together; they count no more.
        PrizeFontMgr.Get().CreatePrizeFont(10, true, 5000);
        PrizeFontMgr.Get().CreatePrizeFont(10, false, 5000);
        Assert.True(banner.gameObject.activeSelf && banner.Find("title_boss").gameObject.activeSelf);
        // The first banner is still active, so a second instance is made as child 1.
        Transform other = pool.transform.GetChild(1);
        Assert.True(other.Find("title_0").gameObject.activeSelf);
        PrizeFontMgr.Get().DespawnAllPrizeFont();
        Assert.False(banner.gameObject.activeSelf || other.gameObject.activeSelf);
        // After DespawnAll neither banner counts on.
        string frozen = text.text;
        Frames(1);
        Assert.Equal(frozen, text.text);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void PrizeFontCountsAScoreBeyondIntInAsFewSteps()
    {
        EngineHost.Reset();
        SpawnPool pool = PrizeFontScene(new List<string>());
        // A target of 100000000000 exceeds int yet is reached within 1.6 s.
        PrizeFontMgr.Get().CreatePrizeFont(1000, false, 100000000000L);
        Frames(1.6f); // four 0.3 s steps at most
        Assert.Equal("100000000000", pool.transform.GetChild(0).Find("score").GetComponent<Text>().text);
    }

    [Fact]
    public void SkillNamePlaysTheBannerHidesItWhenDoneAndReturnsItAfterTwoSeconds()
    {
        EngineHost.Reset();
        Context.Game.Loader = new AssetLoader(Context.Game);
        GameObject prefab = EngineHost.CreatePrefab("Assets/DevHere/Prefabs/UI/Skill/SkillSpine_04.prefab");
        prefab.AddComponent<SkeletonGraphic>();
        prefab.AddComponent<SkillSpineItem>();
        // The pool gets no prefab registered; it is where the banner ends up 2 s after Play.
        SpawnPool pool = new GameObject("Effect").AddComponent<SpawnPool>();
        GameObject layout = new GameObject("SkillTipLayout");
        SkillName skillName = Child(layout, "tip").AddComponent<SkillName>();
        Child(layout, "other");

        // A second round shows the same banner reused.
        for (int round = 0; round < 2; round++)
        {
            skillName.Play("skill_rage", null);
            // Play moves the tip to the last sibling, drawn above "other".
            Assert.Equal(skillName.transform, layout.transform.GetChild(1)); // drawn on top
            Transform banner = skillName.transform.GetChild(0);
            Assert.Equal("SkillSpine_04", banner.name.Replace("(Clone)", ""));
            Assert.True(banner.gameObject.activeSelf);
            Near(new Vector3(0.9f, 0.9f, 1), banner.localScale);
            // Track 0 plays "appear" once, not looping; the banner hides when it ends but stays
            // under the tip until it is moved to the pool 2 s after Play.
            Spine.TrackEntry entry = banner.GetComponent<SkeletonGraphic>().AnimationState.GetCurrent(0);
            Assert.Equal("appear", entry.ToString());
            Assert.False(entry.Loop);
            Frames(0.9f);
            Assert.True(banner.gameObject.activeSelf);
            Frames(0.2f); // "appear" lasts 1 s
            Assert.False(banner.gameObject.activeSelf);
            Assert.Equal(skillName.transform, banner.parent);
            Frames(1f);
            Assert.Equal(pool.transform, banner.parent);
            Assert.Equal(0, skillName.transform.childCount);
        }
        Assert.Equal(1, pool.transform.childCount); // the one banner, reused
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void EffectIsPlacedAndReturnsToEffectMgrAfterTwoSeconds()
    {
        EngineHost.Reset();
        GameObject prefab = EngineHost.CreatePrefab("TongBaoGuiHitFish");
        prefab.AddComponent<Effect>();
        SpawnPool pool = Pool<EffectMgr>("Effect", prefab);

        // The effect is placed at the given point and returns to the pool between 1.9 and 2.05 s.
        EffectMgr.Get().CreateEffect(new Vector3(2, 1, 0), EffectType.EFFECT_TONGBAOGUI_HITFISH);
        Transform effect = pool.transform.GetChild(0);
        Assert.True(effect.gameObject.activeSelf);
        Near(new Vector3(2, 1, 0), effect.position);
        Frames(1.9f);
        Assert.True(effect.gameObject.activeSelf);
        Frames(0.15f);
        Assert.False(effect.gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void DragonMgrFromLuaThroughItsWrapBuildsANewArmatureEachCall()
    {
        EngineHost.Reset();
        Context.Game.Loader = new AssetLoader(Context.Game);
        // The data asset is registered under the path its name maps to, with a JSON naming the
        // armature to build.
        UnityDragonBonesData data = new UnityDragonBonesData { dataName = "dragon_gold" };
        data.dragonBonesJSON = new TextAsset("{\"name\":\"JinLong\",\"armature\":[{\"name\":\"Armature\"}]}");
        EngineHost.Assets["Assets/DevHere/Arts/NewFish/dragon_gold.asset"] = data;
        new GameObject("GlobalCSharpCallLua").AddComponent<GlobalCSharpCallLua>();
        XLuaMain lua = new GameObject("App").AddComponent<XLuaMain>();
        lua.Init(Context.Game);

        // Both fish come from Lua through DragonMgr; playing on b must reach its own armature, and
        // a and b must be separate objects.
        object[] fish = lua.Env.DoString(@"
            local a, b = CS.DragonMgr.GetDragonFish('dragon_gold'), CS.DragonMgr.GetDragonFish('dragon_gold')
            b.animation:Play('swim', 0)
            return a, b");
        UnityArmatureComponent a = Assert.IsType<UnityArmatureComponent>(fish[0]);
        UnityArmatureComponent b = Assert.IsType<UnityArmatureComponent>(fish[1]);
        Assert.NotSame(a.gameObject, b.gameObject);
        Assert.Equal("JinLong", b.dragonBonesData.name);
        Assert.Equal("Armature", b.armatureName);
        Assert.Equal("swim", b.animation.lastAnimationName);
        Assert.Empty(EngineHost.Errors);
    }
}
