/*
 * FishWorld builds the fish scene for each test. Build resets EngineHost, sets a 1280×720 screen,
 * loads the main role and the desk into NetObjMgr, and wires the GlobalCSharpCallLua callbacks to
 * record into Heard. It also creates the canvas roots, the resolution and risk objects, the pools
 * and the managers, then steps one frame. SpriteFish and DragonFish register prefabs in the Fish
 * pool. Spawn, At, Run, Active and Alive spawn fish, advance time and read the scene back.
 * FishTests drive FishBehaviour, FishDragonBehaviour and the managers, then check positions,
 * sorting orders, tints, recorded sounds, pool returns and an empty EngineHost.Errors. Build must
 * come first, because every helper relies on the pools and managers it creates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using BansheeGz.BGSpline.Curve;
using DragonBones;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;
using NorvaBex.GameClient.Protobuf3;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The fish layer of the game scene as the tests build it: the main role and desk from the server, Lua's
// handlers (recorded in Heard), the screen limits, the pools with their prefabs and the fish managers.
static class FishWorld
{
    public const string Marker = "Assets/Art/Effect/Particles/VFX_DaoJu_SuoDing.prefab";
    /// <summary>
    /// Every wired Lua handler appends one line here, so tests can assert the order and count of
    /// sounds and events. Build clears it.
    /// </summary>
    public static readonly List<string> Heard = new List<string>();

    /// <summary>
    /// The defaults are seat 0, LockEnd 0 and desk type 3. Tests turn locking on with lockEnd 100
    /// and pick the room through deskType.
    /// </summary>
    public static void Build(int seat = 0, long lockEnd = 0, int deskType = 3)
    {
        EngineHost.Reset();
        EngineHost.SetScreen(1280, 720);
        Heard.Clear();
        Context.Game.Loader = new AssetLoader(Context.Game);
        EngineHost.CreatePrefab(Marker).AddComponent<SpriteRenderer>();
        // Object 1 (kind 1) carries SeatID and LockEnd, and object 2 (kind 2) carries the desk
        // Type.
        NetObjMgr.Instance.Reset(1, new[] { Obj(1, 1, "SeatID", seat, "LockEnd", lockEnd), Obj(2, 2, "Type", deskType) });

        // Each handler turns its arguments into one Heard line by concatenation. For example,
        // playLongFishAudio("yu_hit", 1) records "long yu_hit 1".
        GlobalCSharpCallLua lua = new GameObject("GlobalCSharpCallLua").AddComponent<GlobalCSharpCallLua>();
        lua.playAudio = s => Heard.Add("audio " + s);
        lua.playLongFishAudio = (s, t) => Heard.Add("long " + s + " " + t);
        lua.playHitFishAudio = b => Heard.Add("hit " + b);
        lua.playCatchFishAudio = b => Heard.Add("catch " + b);
        lua.dragonCome = t => Heard.Add("dragon " + t);
        lua.showFuncFishAppear = t => Heard.Add("appear " + t);
        lua.shakeScene = s => Heard.Add("shake " + s);

        new GameObject("CanvasGS").AddComponent<CanvasGSRoot>().UICamera = new GameObject("UICamera").AddComponent<Camera>();
        CanvasTopRoot top = new GameObject("CanvasTop").AddComponent<CanvasTopRoot>();
        top.UICamera = new GameObject("TopCamera").AddComponent<Camera>();
        top.m_RawImage = new GameObject("RawImage").AddComponent<RawImage>();
        ResolutionMgr res = new GameObject("ResolutionMgr").AddComponent<ResolutionMgr>();
        // m_RenderTexture is non-public, so reflection sets a texture matching the 1280×720 screen
        // set above.
        typeof(ResolutionMgr).GetField("m_RenderTexture", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(res, new RenderTexture(1280, 720, 24));
        new GameObject("RiskController").AddComponent<RiskController>();

        // The Fish pool starts empty; SpriteFish and DragonFish add prefabs to it later.
        Pool("Fish");
        Pool("Transporter", EngineHost.CreatePrefab("Transporter"));
        // The bubble prefab nests bg (with a Canvas) holding Text and Image. The bubble tests read
        // these through QiPaoBehaviour's bg, txt and img.
        GameObject qipao = EngineHost.CreatePrefab("Qipao");
        GameObject bg = Child(qipao, "bg", typeof(Canvas));
        Child(bg, "Text", typeof(Text));
        Child(bg, "Image", typeof(Image));
        qipao.AddComponent<QiPaoBehaviour>();
        Pool("QiPaoPool", qipao);
        // SameBomb goes onto the prefab the pool registered, found by its name, after AddPrefab
        // has taken it.
        Pool("SameBomb", EngineHost.CreatePrefab("TongleiEffect")).prefabs["TongleiEffect"].gameObject.AddComponent<SameBomb>();
        new GameObject("NetManager").AddComponent<NorvaBex.GameClient.Network.NetManager>();
        new GameObject("GunMgr").AddComponent<GunMgr>();
        new GameObject("FishMgr").AddComponent<FishMgr>();
        new GameObject("QiPaoMgr").AddComponent<QiPaoMgr>();
        new GameObject("SameBombMgr").AddComponent<SameBombMgr>();
        EngineHost.Step(0.02f);
    }

    /// <summary>
    /// props alternate key and value. Each value passes through Convert.ToInt64 into Property.Int,
    /// so both int and long arguments work. An odd count fails on the missing value.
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

    public static SpawnPool Pool(string name, params GameObject[] prefabs)
    {
        SpawnPool pool = new GameObject(name).AddComponent<SpawnPool>();
        foreach (GameObject p in prefabs)
        {
            pool.AddPrefab(p.transform);
        }
        return pool;
    }

    /// <summary>
    /// worldPositionStays is false, so each child keeps a zero local offset under its parent.
    /// </summary>
    public static GameObject Child(GameObject parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        foreach (Type t in components)
        {
            go.AddComponent(t);
        }
        return go;
    }

    // A sprite fish as its prefab holds it: an animated body, a shadow circle, a ParticleUp glow, a root collider
    // and its movement, in the fish pool under its resource name.
    public static GameObject SpriteFish(string name)
    {
        GameObject fish = EngineHost.CreatePrefab("Fish/" + name);
        Child(fish, "fish_body", typeof(SpriteRenderer), typeof(Animator));
        Child(fish, "circle", typeof(SpriteRenderer));
        Child(Child(fish, "ParticleUp"), "glow", typeof(TrailRenderer));
        fish.AddComponent<BoxCollider2D>();
        // The prefab speed of 8 is not what spawned fish use: SetInfoResetsAReusedFish checks that
        // each fish moves at its FishInfo speed.
        fish.AddComponent<FishMovement>().SetSpeed(8f);
        fish.AddComponent<FishBehaviour>();
        PoolManager.Pools["Fish"].AddPrefab(fish.transform);
        return fish;
    }

    // A DragonBones fish as its prefab holds it: its armature, a mesh, a shadow circle, the root animator,
    // collider and movement.
    public static GameObject DragonFish(string name)
    {
        GameObject fish = EngineHost.CreatePrefab("Fish/" + name);
        // A summoned dragon fish grows back to this 1.5 scale.
        fish.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        Child(fish, "Armature", typeof(UnityArmatureComponent));
        Child(fish, "body", typeof(MeshRenderer));
        Child(fish, "circle", typeof(SpriteRenderer));
        fish.AddComponent<Animator>();
        fish.AddComponent<BoxCollider2D>();
        fish.AddComponent<FishMovement>().SetSpeed(8f);
        fish.AddComponent<FishDragonBehaviour>();
        PoolManager.Pools["Fish"].AddPrefab(fish.transform);
        return fish;
    }

    public static BGCurve Path(float x0, float y0, float x1, float y1)
    {
        BGCurve curve = new GameObject("path").AddComponent<BGCurve>();
        curve.AddPoint(new BGCurvePoint(curve, new Vector3(x0, y0, 0), true));
        curve.AddPoint(new BGCurvePoint(curve, new Vector3(x1, y1, 0), true));
        return curve;
    }

    /// <summary>
    /// Fills FishInfo with FishType.Unknown, size (6, 3.6) and a fixed 20. Tests vary rate,
    /// belongType, the two audio names and speed.
    /// </summary>
    public static FishInfo Info(string name, int rate = 40, int belongType = 1, string attackAudio = "", string dieAudio = "", float speed = 8)
    {
        return new FishInfo(name, FishType.Unknown, 0, belongType, 20, rate, new Vector2(6, 3.6f), speed, attackAudio, dieAudio);
    }

    public static FishBehaviour Spawn(int type, int index, FishInfo info, BGCurve path)
    {
        // Steps one 0.02 s frame after spawning, so the fish has taken up its path before the test
        // looks at it.
        FishBehaviour fish = FishMgr.Get().SpawnFish(type, index, info, path);
        EngineHost.Step(0.02f);
        return fish;
    }

    /// <summary>
    /// Steps in equal slices while less than seconds - 0.001 has run. The margin stops float drift
    /// from adding a step: Run(1f) is 50 frames of 0.02, Run(0.1f) is 5, and Run(50, 1) is 50.
    /// </summary>
    public static void Run(float seconds, float step = 0.02f)
    {
        for (float t = 0; t < seconds - 0.001f; t += step)
        {
            EngineHost.Step(step);
        }
    }

    // A fish standing at (x, y).
    public static FishBehaviour At(int type, int index, FishInfo info, float x, float y)
    {
        // The path is one unit long to the right. Speed 0 and one more frame leave the fish
        // standing at (x, y).
        FishBehaviour fish = Spawn(type, index, info, Path(x, y, x + 1, y));
        fish.fishMovement.SetSpeed(0f);
        EngineHost.Step(0.02f);
        return fish;
    }

    /// <summary>
    /// Pooled clones are named like "Transporter(Clone)". A prefix ending in "(" therefore counts
    /// active clones, but not the prefab itself.
    /// </summary>
    public static int Active(string prefix)
    {
        int n = 0;
        foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            if (t.name.StartsWith(prefix) && t.gameObject.activeInHierarchy)
            {
                n++;
            }
        }
        return n;
    }

    /// <summary>
    /// A fish counts as alive only if it is active and FishMgr still maps its index to this very
    /// object. A pooled object reused under another index fails the first check.
    /// </summary>
    public static bool Alive(FishBehaviour fish)
    {
        return FishMgr.Get().GetFishById(fish.fishIndex) == fish && fish.gameObject.activeSelf;
    }
}

public class FishTests
{
    /// <summary>
    /// The tint the tests expect on a hit fish's body.
    /// </summary>
    static readonly Color Tint = new Color(206 / 255.0f, 89 / 255.0f, 89 / 255.0f);

    [Fact]
    public void SetInfoResetsAReusedFish()
    {
        FishWorld.Build(lockEnd: 100);
        FishWorld.SpriteFish("小丑鱼");
        FishBehaviour fish = FishWorld.Spawn(5, 1, FishWorld.Info("小丑鱼", rate: 30), FishWorld.Path(0, 0, 1, 0));
        // The hit and the death give the object the tint and the dying and dead flags that reuse
        // must clear.
        fish.TakeDamage(true);
        fish.Die();
        // 0.7 s covers the type 5 death, which despawns after about 0.6 s.
        FishWorld.Run(0.7f);
        Assert.False(FishWorld.Alive(fish));

        FishBehaviour again = FishWorld.Spawn(5, 2, FishWorld.Info("小丑鱼", rate: 60), FishWorld.Path(0, 0, 1, 0));
        // The pool hands back the same object, so everything below must have been reset by the new
        // spawn. The marker shows because the rate is 60 and LockEnd is 100.
        Assert.Same(fish, again);
        Assert.True(!again.isDead && !again.isDying && again.rate == 60 && again.fishIndex == 2);
        Assert.Equal(20, again.transform.Find("fish_body").GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal(Color.white, again.transform.Find("fish_body").GetComponent<SpriteRenderer>().color);
        Assert.Equal(1f, again.transform.Find("fish_body").GetComponent<Animator>().speed);
        Assert.Equal(19, again.transform.Find("circle").GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal(19, again.transform.Find("ParticleUp/glow").GetComponent<TrailRenderer>().sortingOrder);
        Assert.True(again.GetComponent<BoxCollider2D>().enabled);
        Assert.True(again.suodingObj.activeSelf);
        Assert.Equal(21, again.suodingObj.GetComponent<SpriteRenderer>().sortingOrder);

        // Each fish swims at its FishInfo's speed, not its prefab's.
        FishBehaviour fast = FishWorld.Spawn(5, 3, FishWorld.Info("小丑鱼", speed: 12), FishWorld.Path(-6, 1, 20, 1));
        FishBehaviour slow = FishWorld.Spawn(5, 4, FishWorld.Info("小丑鱼", speed: 2), FishWorld.Path(-6, 2, 20, 2));
        float fastX = fast.transform.position.x, slowX = slow.transform.position.x;
        // One second at speeds 12 and 2 moves the fish 12 and 2 units along level paths, checked
        // to one decimal.
        FishWorld.Run(1f);
        Assert.Equal(12f, fast.transform.position.x - fastX, 1);
        Assert.Equal(2f, slow.transform.position.x - slowX, 1);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void PathMirrorsForSeatAndSideThenDespawnsOutsideOrAtTheEnd()
    {
        FishWorld.Build(seat: 0, deskType: 8);
        FishWorld.SpriteFish("美人鱼");
        FishWorld.SpriteFish("小丑鱼");
        FishWorld.SpriteFish("安康鱼");
        FishBehaviour fromLeft = FishWorld.Spawn(18, 1, FishWorld.Info("美人鱼"), FishWorld.Path(-12, 0, 12, 0));
        FishBehaviour plain = FishWorld.Spawn(5, 2, FishWorld.Info("小丑鱼"), FishWorld.Path(-12, 1, 12, 1));
        FishBehaviour boss = FishWorld.Spawn(21, 3, FishWorld.Info("安康鱼"), FishWorld.Path(-12, -1, 12, -1));
        FishBehaviour fromRight = FishWorld.Spawn(18, 4, FishWorld.Info("美人鱼"), FishWorld.Path(12, 2, -12, 2));
        // The type 18 fish entering from the left is flipped on y. The same type entering from the
        // right and the type 5 fish are not.
        Assert.True(fromLeft.transform.localScale.y < 0 && fromRight.transform.localScale.y > 0 && plain.transform.localScale.y > 0);
        Assert.True(!fromLeft.hasShowed && FishWorld.Alive(fromLeft));

        // At speed 8 the left starters cover 12 units in 1.5 s, reaching x = 0 and counting as
        // shown.
        FishWorld.Run(1.5f);
        Assert.True(fromLeft.hasShowed && plain.hasShowed && boss.hasShowed);
        // Near 2.7 s the fish are around x = 9.6. The plain fish and the left type 18 fish are
        // gone, but the type 21 fish stays until its 24-unit path ends after 3 s.
        FishWorld.Run(1.2f);
        Assert.True(plain.transform.localPosition.x > 8.4f || !plain.gameObject.activeSelf);
        Assert.False(FishWorld.Alive(fromLeft));
        Assert.False(FishWorld.Alive(plain));
        Assert.True(FishWorld.Alive(boss));
        FishWorld.Run(0.5f);
        Assert.False(FishWorld.Alive(boss));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void OwnHitsTintAndSoundThenTheTintGoesBack()
    {
        FishWorld.Build();
        FishWorld.SpriteFish("小丑鱼");
        FishBehaviour loud = FishWorld.At(5, 1, FishWorld.Info("小丑鱼", attackAudio: "yu_hit"), 0, 0);
        FishBehaviour quiet = FishWorld.At(5, 2, FishWorld.Info("小丑鱼", belongType: 3), 1, 1);
        SpriteRenderer body = loud.transform.Find("fish_body").GetComponent<SpriteRenderer>();
        // A hit passed false leaves the body white and plays nothing.
        loud.TakeDamage(false);
        Assert.Equal(Color.white, body.color);
        Assert.Empty(FishWorld.Heard);
        loud.TakeDamage(true);
        quiet.TakeDamage(true);
        Assert.Equal(Tint, body.color);
        Assert.Equal(Color.white, loud.transform.Find("circle").GetComponent<SpriteRenderer>().color);
        // loud has attackAudio "yu_hit" and sounds through the long handler. quiet has none and
        // belongType 3, and sounds through the hit handler with 3.
        Assert.Equal(new[] { "long yu_hit 1", "hit 3" }, FishWorld.Heard);
        // Frames alone over 0.1 s do not clear the tint.
        FishWorld.Run(0.1f);
        Assert.Equal(Tint, body.color);
        // The tint clears only after real time has passed, so the thread sleeps 240 ms before the
        // next frames run.
        Thread.Sleep(240);
        FishWorld.Run(0.04f);
        Assert.Equal(Color.white, body.color);
    }

    /// <summary>
    /// Each row gives the fish type, the prefab name, and the swim and die state names where the
    /// fish has them. The last value is the time until despawn, with 0 meaning the fish is gone at
    /// once.
    /// </summary>
    [Theory]
    [InlineData(5, "小丑鱼", null, null, 0.6f)]
    [InlineData(25, "螃蟹", null, null, 0f)]
    [InlineData(145, "通宝龟", "tongbaoguiyou", "tongbaoguizhuan", 1.9f)]
    [InlineData(146, "虚空之眼", "xukongzhiyan", "xukongdie", 1.4f)]
    public void DieAnimatesSoundsAndDespawns(int type, string name, string swim, string die, float despawn)
    {
        FishWorld.Build();
        FishWorld.SpriteFish(name);
        FishBehaviour fish = FishWorld.At(type, 1, FishWorld.Info(name, dieAudio: "yu_die"), 0, 0);
        Animator anim = fish.transform.Find("fish_body").GetComponent<Animator>();
        if (swim != null)
        {
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName(swim));
        }
        // Die at once disables the collider, drops the movement's rotate target and plays dieAudio
        // through the long handler with 2.
        fish.Die();
        Assert.False(fish.GetComponent<BoxCollider2D>().enabled);
        Assert.Null(fish.fishMovement.rotate.ObjectToManipulate);
        Assert.Contains("long yu_die 2", FishWorld.Heard);
        if (despawn > 0)
        {
            FishWorld.Run(0.1f);
            // 0.1 s into dying, only type 5 has turned on z.
            Assert.Equal(type == 5, fish.transform.localEulerAngles.z != 0);
            // Just before despawn the fish is still dying and registered, and only type 146 has
            // shrunk below 0.9.
            FishWorld.Run(despawn - 0.2f);
            Assert.True(fish.isDying && FishWorld.Alive(fish));
            Assert.Equal(type == 146, fish.transform.localScale.x < 0.9f);
            // The total run is 0.1 + (despawn - 0.2) + 0.14 = despawn + 0.04, just past the
            // despawn time.
            FishWorld.Run(0.14f);
        }
        Assert.True(fish.isDead && !FishWorld.Alive(fish));
        if (die != null)
        {
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName(die));
            // Only type 145 also plays tongbao02 alongside its die state.
            Assert.Equal(type == 145, FishWorld.Heard.Contains("audio tongbao02"));
        }
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void SameBombBeamThenTheFishDiesLikeALowRateOne()
    {
        FishWorld.Build();
        FishWorld.DragonFish("金猪");
        // The fish stands at (3,4), 5 units from the origin where the beam starts.
        FishBehaviour fish = FishWorld.At(101, 1, FishWorld.Info("金猪", rate: 30), 3, 4);
        SameBombMgr.Get().CreateSameBomb(Vector3.zero, fish);
        fish.DieBySameBomb();
        Transform beam = PoolManager.Pools["SameBomb"].transform.GetChild(0);
        // The beam is placed midway at (1.5, 2), stretched to the distance 5 on x, and turned by
        // atan2(4,3), about 53.13 degrees.
        Assert.Equal(new Vector3(1.5f, 2, 0), beam.position);
        Assert.Equal(5f, beam.localScale.x, 3);
        Assert.Equal(Mathf.Atan2(4, 3) * Mathf.Rad2Deg, beam.eulerAngles.z, 2);
        Assert.False(fish.GetComponent<BoxCollider2D>().enabled);
        // By 1.56 s the beam is back in the pool and the still-living fish animates at speed 3. It
        // is dead within another 0.6 s.
        FishWorld.Run(1.56f);
        Assert.False(beam.gameObject.activeSelf);
        Assert.Equal(3f, fish.GetComponent<Animator>().speed);
        Assert.True(FishWorld.Alive(fish));
        FishWorld.Run(0.6f);
        Assert.True(fish.isDead && !FishWorld.Alive(fish));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void TransporterOpensOncePerCallAsTheFishComesIn()
    {
        FishWorld.Build();
        FishWorld.SpriteFish("雷龙");
        FishBehaviour fish = FishWorld.Spawn(140, 1, FishWorld.Info("雷龙"), FishWorld.Path(-12, 2, 12, 2));
        fish.showTransporter(true);
        // No gate is open through the first 0.5 s. One opens between 0.5 and 1 s and plays
        // bossCome once.
        FishWorld.Run(0.5f);
        Assert.Equal(0, FishWorld.Active("Transporter("));
        FishWorld.Run(0.5f);
        Assert.Equal(1, FishWorld.Active("Transporter("));
        Transform gate = PoolManager.Pools["Fish"].transform.Find("Transporter(Clone)");
        // The gate stands at local (-6.4, 2), at the height of the fish's path.
        Assert.True(new Vector3(-6.4f, 2, 0) == gate.localPosition);
        Assert.Single(FishWorld.Heard, "audio bossCome");
        FishWorld.Run(0.5f);
        Assert.Equal(1, FishWorld.Active("Transporter("));
        // A second call opens a second gate within two frames. Twenty 0.5 s steps later both have
        // closed.
        fish.showTransporter(true);
        FishWorld.Run(0.04f);
        Assert.Equal(2, FishWorld.Active("Transporter("));
        FishWorld.Run(10f, 0.5f);
        Assert.Equal(0, FishWorld.Active("Transporter("));
    }

    [Fact]
    public void SummonedFishGrowsInOverThreeSecondsFacingItsPath()
    {
        FishWorld.Build();
        FishWorld.DragonFish("金龙");
        FishBehaviour fish = FishWorld.Spawn(104, 1, FishWorld.Info("金龙"), FishWorld.Path(0, 0, 40, 40));
        // OnSummon shrinks the fish to 0.2 at once and faces it along the 45 degree path from
        // (0,0) to (40,40).
        fish.OnSummon();
        Assert.Equal(new Vector3(0.2f, 0.2f, 0.2f), fish.transform.localScale);
        Assert.Equal(45f, fish.transform.eulerAngles.z, 2);
        FishWorld.Run(1.5f);
        Assert.InRange(fish.transform.localScale.x, 0.5f, 1.2f);
        // Partway grown at 1.5 s, by 3.1 s it is back at the prefab's scale of 1.5, 1.5, 1.
        FishWorld.Run(1.6f);
        Assert.Equal(new Vector3(1.5f, 1.5f, 1), fish.transform.localScale);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void LockMarkerOnlyWhileLockingNoFishLockedAndRateAtLeast60()
    {
        FishWorld.Build(lockEnd: 100);
        FishWorld.SpriteFish("小丑鱼");
        FishBehaviour big = FishWorld.At(5, 1, FishWorld.Info("小丑鱼", rate: 60), 0, 0);
        FishBehaviour small = FishWorld.At(5, 2, FishWorld.Info("小丑鱼", rate: 50), 1, 0);
        // Only the rate 60 fish shows the marker, not the rate 50 one. The marker hangs directly
        // under the fish root.
        Assert.True(big.suodingObj.activeSelf && !small.suodingObj.activeSelf);
        Assert.Same(big.transform, big.suodingObj.transform.parent);
        // NoSuoDing hides markers. SetSuoDing(true) shows them again only while GunMgr has no
        // locked fish and LockEnd is nonzero.
        FishMgr.Get().NoSuoDing();
        Assert.False(big.suodingObj.activeSelf);
        FishMgr.Get().SetSuoDing(true);
        Assert.True(big.suodingObj.activeSelf);
        GunMgr.Get().lockFish = small;
        FishMgr.Get().SetSuoDing(true);
        Assert.False(big.suodingObj.activeSelf);
        GunMgr.Get().lockFish = null;
        // Syncing LockEnd 0 onto object 1 ends locking, so SetSuoDing(true) no longer shows the
        // marker.
        NetObjMgr.Instance.Sync(new NetObj { ObjId = 1, Props = { new Property { Key = "LockEnd", Int = 0 } } });
        FishMgr.Get().SetSuoDing(true);
        Assert.False(big.suodingObj.activeSelf);
    }

    [Fact]
    public void HitTestsAnswerFromTheLivingFishOnScreen()
    {
        FishWorld.Build();
        FishWorld.SpriteFish("小丑鱼");
        FishBehaviour inBeam = FishWorld.At(5, 1, FishWorld.Info("小丑鱼"), 0.5f, 1);
        FishBehaviour beside = FishWorld.At(5, 2, FishWorld.Info("小丑鱼"), 2, 1);
        FishBehaviour dying = FishWorld.At(5, 3, FishWorld.Info("小丑鱼"), -0.5f, 2);
        dying.Die();
        Assert.Same(beside, FishMgr.Get().GetFishByObj(beside.gameObject));
        // Only a fish's root object maps back to it; a child such as circle gives null.
        Assert.Null(FishMgr.Get().GetFishByObj(beside.transform.Find("circle").gameObject));
        // Only index 1 comes back: the fish at x = 2 lies off the line, and the dying fish is left
        // out.
        Assert.Equal(new List<int> { 1 }, FishMgr.Get().RectangleCollider(0, new Vector3(0, -3, 0), new Vector3(0, 3, 0), 1));
        FishWorld.Heard.Clear();
        // The centre is passed as an "x,y" string. The two living fish each give one hit line, and
        // beside is tinted.
        FishMgr.Get().CircleCollider("1.5,1", 1);
        Assert.Equal(new[] { "hit 1", "hit 1" }, FishWorld.Heard);
        Assert.Equal(Tint, beside.transform.Find("fish_body").GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void DragonFishOrdersBubblesTintsAndDies()
    {
        FishWorld.Build(deskType: (int)RoomType.MGRoom);
        FishWorld.DragonFish("金龙");
        FishWorld.DragonFish("奖券鱼");
        // The cast holds because FishMgr spawns this prefab with FishDragonBehaviour.
        FishDragonBehaviour boss = (FishDragonBehaviour)FishWorld.At(104, 1, FishWorld.Info("金龙", belongType: (int)BelongType.GOLD_BOSS), 0, 0);
        FishBehaviour voucher = FishWorld.At((int)FishType.HJ_YXLH, 2, FishWorld.Info("奖券鱼"), 2, 0);
        UnityArmatureComponent armature = boss.GetComponentInChildren<UnityArmatureComponent>();
        // The armature sorts at 20 and idles in daiji, with the circle one order below it.
        Assert.Equal(20, armature.sortingOrder);
        Assert.Equal("daiji", armature.animation.lastAnimationName);
        Assert.Equal(19, boss.transform.Find("circle").GetComponent<SpriteRenderer>().sortingOrder);
        // One bubble per fish, in spawn order. The first hides its image, and the second shows the
        // currency icon sprite.
        QiPaoBehaviour[] bubbles = UnityEngine.Object.FindObjectsOfType<QiPaoBehaviour>();
        Assert.Equal(new[] { "打中我就可以使用炮台技能哦！", "打中我就会获得奖券哦！" }, Array.ConvertAll(bubbles, b => b.txt.text));
        Assert.Equal(21, bubbles[0].bg.GetComponent<Canvas>().sortingOrder);
        Assert.False(bubbles[0].img.gameObject.activeSelf);
        Assert.Equal("Assets/Art/Textures/Common/icon_currency_fish_00.png", bubbles[1].img.sprite.name);

        MeshRenderer body = boss.transform.Find("body").GetComponent<MeshRenderer>();
        // A hit passed false tints the mesh material but plays no sound. A hit passed true adds
        // exactly one hit line.
        boss.TakeDamage(false);
        Assert.Equal(Tint, body.material.color);
        Assert.DoesNotContain("hit 11", FishWorld.Heard);
        boss.TakeDamage(true);
        Assert.Single(FishWorld.Heard, "hit 11");
        Thread.Sleep(240);
        FishWorld.Run(0.04f);
        Assert.Equal(Color.white, body.material.color);

        // Die plays die once and disables the collider. Within 0.64 s the boss and its bubble are
        // back in the pools, while the voucher's bubble stays.
        boss.Die();
        Assert.Equal("die", armature.animation.lastAnimationName);
        Assert.Equal(1, armature.animation.lastAnimationState.playTimes);
        Assert.False(boss.GetComponent<BoxCollider2D>().enabled);
        FishWorld.Run(0.64f);
        Assert.False(FishWorld.Alive(boss));
        Assert.False(bubbles[0].gameObject.activeSelf);
        Assert.True(bubbles[1].gameObject.activeSelf);

        // Rebuilt with a MonRoom desk, a voucher fish of type HJ_YXJL gets no bubble.
        FishWorld.Build(deskType: (int)RoomType.MonRoom);
        FishWorld.DragonFish("奖券鱼");
        FishWorld.At((int)FishType.HJ_YXJL, 2, FishWorld.Info("奖券鱼"), 2, 0);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<QiPaoBehaviour>());
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void BubbleFollowsItsFishBlinksAndGoesBackToThePool()
    {
        FishWorld.Build();
        FishWorld.DragonFish("奖券鱼");
        FishBehaviour fish = FishWorld.Spawn((int)FishType.TPB, 1, FishWorld.Info("奖券鱼"), FishWorld.Path(-12, 1, 12, 1));
        QiPaoBehaviour bubble = UnityEngine.Object.FindObjectOfType<QiPaoBehaviour>();
        Assert.Equal("打中我就有机会获得奖券哦！", bubble.txt.text);
        // The bubble starts parked at x = -100 with its bg hidden.
        Assert.Equal(new Vector3(-100f, 1, 0), bubble.transform.position);
        Assert.False(bubble.bg.activeSelf);
        // At speed 4 the fish covers 8 units in 2 s. The bubble stays 0.5 above the path's y of 1
        // and trails the fish by under 0.09.
        fish.fishMovement.SetSpeed(4f);
        FishWorld.Run(2f);
        Assert.Equal(1.5f, bubble.transform.position.y, 3);
        Assert.InRange(fish.transform.position.x - bubble.transform.position.x, 0, 0.09f);
        // By 3.1 s the bg shows. 2.1 s later the fish is gone and its bubble with it.
        FishWorld.Run(1.1f);
        Assert.True(bubble.bg.activeSelf);
        FishWorld.Run(2.1f);
        Assert.False(FishWorld.Alive(fish));
        Assert.False(bubble.gameObject.activeSelf);

        // Another TPB spawn reuses the same bubble object, and DespawnAll returns it.
        FishWorld.Spawn((int)FishType.TPB, 2, FishWorld.Info("奖券鱼"), FishWorld.Path(-12, 1, 12, 1));
        Assert.True(bubble.gameObject.activeSelf);
        QiPaoMgr.Get().DespawnAll();
        Assert.False(bubble.gameObject.activeSelf);
    }

    [Fact]
    public void ThunderDragonRetiresByAgeOnceItsExitHasPlayed()
    {
        FishWorld.Build();
        GameObject prefab = FishWorld.DragonFish("雷龙");
        // Builds a 17-deep chain, SLCX_Long_joint1 then joint2 to joint17, each under the last.
        // The lock marker later hangs from the first joint.
        GameObject joint = FishWorld.Child(prefab, "SLCX_Long_joint1");
        for (int i = 2; i <= 17; i++)
        {
            joint = FishWorld.Child(joint, "joint" + i);
        }
        // One killed at 50 s leaves no age to the next life of the same object.
        FishBehaviour first = FishWorld.Spawn((int)FishType.LLYY, 1, FishWorld.Info("雷龙"), FishWorld.Path(0, 0, 1, 0));
        // Fifty 1 s frames age the first life before it is killed and despawned.
        FishWorld.Run(50, 1);
        first.Die();
        FishWorld.Run(2, 0.1f);
        Assert.False(FishWorld.Alive(first));
        // Respawning with a null path returns the same object.
        FishBehaviour fish = FishWorld.Spawn((int)FishType.LLYY, 2, FishWorld.Info("雷龙"), null);
        Assert.Same(first, fish);
        Assert.Same(fish.transform.Find("SLCX_Long_joint1"), fish.suodingObj.transform.parent);
        Animator ani = fish.GetComponent<Animator>();
        // At 109 s of age isEnd is still unset. By 111 s it is set and the fish is still alive.
        FishWorld.Run(109, 1);
        Assert.False(ani.GetBool("isEnd"));
        FishWorld.Run(2, 1);
        Assert.True(ani.GetBool("isEnd") && FishWorld.Alive(fish));
        // Playing chu lets the fish leave: it is alive after 9 frames of 0.1 s and gone after 2
        // more.
        ani.Play("chu");
        FishWorld.Run(0.9f, 0.1f);
        Assert.True(FishWorld.Alive(fish));
        FishWorld.Run(0.2f, 0.1f);
        Assert.False(FishWorld.Alive(fish));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void BombShellFliesShakesForTheOwnSeatAndKillsTheListedFish()
    {
        FishWorld.Build(seat: 1);
        GameObject shell = EngineHost.CreatePrefab("HeDan");
        shell.AddComponent<HeDanEffect>();
        EngineHost.CreatePrefab("HeDanBom").AddComponent<Effect>();
        SpawnPool effects = FishWorld.Pool("Effect", shell, (GameObject)EngineHost.Assets["HeDanBom"]);
        new GameObject("EffectMgr").AddComponent<EffectMgr>();
        FishWorld.SpriteFish("小丑鱼");
        FishBehaviour hit = FishWorld.At(5, 1, FishWorld.Info("小丑鱼"), 1, 1);
        FishBehaviour missed = FishWorld.At(5, 2, FishWorld.Info("小丑鱼"), 2, 2);
        Transform mine = effects.Spawn("HeDan");
        Transform theirs = effects.Spawn("HeDan");
        // Build put the main role at seat 1. The shell named mine carries SeatId 2, fish index 1
        // and score 500; theirs carries SeatId 1 and no fish.
        mine.GetComponent<HeDanEffect>().InitAction(2, new Vector3(0, -3, 0), new Vector3(1, 1, 0), 0.5f, new OnUseBomb { SeatId = 2, FishIndex = { 1 }, Score = { 500 } });
        theirs.GetComponent<HeDanEffect>().InitAction(1, new Vector3(0, -3, 0), new Vector3(-2, 0, 0), 0.5f, new OnUseBomb { SeatId = 1 });
        // 0.3 s into a 0.5 s flight the shell is between start and target and scaled down, and no
        // fish is hit yet.
        FishWorld.Run(0.3f);
        Assert.InRange(mine.localPosition.y, -2.9f, 0.9f);
        Assert.InRange(mine.localScale.x, 0.6f, 0.95f);
        Assert.False(hit.isDying);
        // By 0.54 s both shells are back in the pool and two explosions are active. Only one shake
        // was asked for, and only the listed fish is dying.
        FishWorld.Run(0.24f);
        Assert.False(mine.gameObject.activeSelf || theirs.gameObject.activeSelf);
        Assert.Single(FishWorld.Heard, "shake big");
        Assert.Equal(2, FishWorld.Active("HeDanBom("));
        Assert.True(hit.isDying && !missed.isDying);
        FishWorld.Run(0.6f);
        Assert.False(FishWorld.Alive(hit));
        Assert.True(FishWorld.Alive(missed));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void DieEffectsFlyToTheOwnCannonOrTheirTargetAndGoBack()
    {
        FishWorld.Build(seat: 1);
        // Each row pairs an effect prefab name with the name of the ParticleSystem child it plays.
        string[][] effects = { new[] { "VFX_NLYu_DiePrent", "VFX_NengLiangYu_Die" }, new[] { "VFX_QiPao", "VFX_DaoJuYu_BaoPo" }, new[] { "VFX_HuoZhong_DiePrent", "VFX_DaoJuYu_HuoZhong" } };
        GameObject[] prefabs = Array.ConvertAll(effects, e => EngineHost.CreatePrefab(e[0]));
        for (int i = 0; i < 3; i++)
        {
            FishWorld.Child(prefabs[i], effects[i][1], typeof(ParticleSystem));
        }
        SpawnPool pool = FishWorld.Pool("FishDieEffect", prefabs);
        FishDieEffectMgr mgr = new GameObject("FishDieEffectMgr").AddComponent<FishDieEffectMgr>();
        // Two inactive guns hold GunObj at x = -3 and x = 3. The energy effects end on the second
        // gun's (3, -3.3).
        for (int seat = 0; seat < 2; seat++)
        {
            GameObject holder = new GameObject("Gun" + (seat + 1));
            holder.SetActive(false);
            GunBehaviour gun = holder.AddComponent<GunBehaviour>();
            gun.gunObj = new GameObject("GunObj");
            gun.gunObj.transform.position = new Vector3(seat == 0 ? -3 : 3, -3.3f, 0);
            GunMgr.Get().panelGunList.Add(gun);
        }
        EngineHost.Step(0.02f);
        mgr.SpawnFishDieEffect(new Vector3(0, 1, 0));
        mgr.SpawnQiPaoEffect(new Vector3(1, 0, 0));
        mgr.SpawnHuoZHongEffect(new Vector3(-1, 0, 0));
        // SpawnFishDieEffect alone makes 8 energy clones, so the bubble and tinder effects are
        // pool children 8 and 9.
        Assert.Equal(8, FishWorld.Active("VFX_NLYu_DiePrent("));
        Transform energy = pool.transform.GetChild(0), bubble = pool.transform.GetChild(8), tinder = pool.transform.GetChild(9);
        Assert.True(energy.Find("VFX_NengLiangYu_Die").GetComponent<ParticleSystem>().isPlaying && bubble.Find("VFX_DaoJuYu_BaoPo").GetComponent<ParticleSystem>().isPlaying);
        // Right after spawning, the first energy clone is near the death point, within x 0..2 and
        // y 1..1.5.
        Assert.InRange(energy.position.x, 0, 2);
        Assert.InRange(energy.position.y, 1, 1.5f);
        // At 1.02 s the bubble effect has gone back and stopped its particles, while energy and
        // tinder still fly.
        FishWorld.Run(1.02f);
        Assert.False(bubble.gameObject.activeSelf);
        Assert.False(bubble.Find("VFX_DaoJuYu_BaoPo").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(energy.gameObject.activeSelf && tinder.gameObject.activeSelf);
        // By 1.72 s every energy clone has reached the cannon and gone back, and tinder has ended
        // at (0,3).
        FishWorld.Run(0.7f);
        Assert.Equal(0, FishWorld.Active("VFX_NLYu_DiePrent("));
        Assert.False(tinder.gameObject.activeSelf);
        Assert.True(new Vector3(3, -3.3f, 0) == energy.position);
        Assert.True(new Vector3(0, 3, 0) == tinder.position);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void DragonMgrBuildsEachArmatureFromItsDataLoadedOnce()
    {
        FishWorld.Build();
        UnityDragonBonesData data = new UnityDragonBonesData { dataName = "jinlong" };
        // Minimal JSON naming the data and one armature, registered under the jinlong asset path.
        data.dragonBonesJSON = new TextAsset("{\"name\":\"jinlong_db\",\"armature\":[{\"name\":\"Armature\"}]}");
        EngineHost.Assets["Assets/DevHere/Arts/NewFish/jinlong.asset"] = data;
        UnityArmatureComponent first = DragonMgr.GetDragonFish("jinlong");
        // The second call succeeds with the assets cleared, so the data was kept from the first
        // load. Each call still builds a new armature object.
        EngineHost.Assets.Clear();
        UnityArmatureComponent second = DragonMgr.GetDragonFish("jinlong");
        Assert.Equal("Armature", second.armatureName);
        Assert.Equal("jinlong_db", second.dragonBonesData.name);
        Assert.NotSame(first.gameObject, second.gameObject);
    }
}
