using System;
using System.Collections.Generic;
using GameClient.Tests;
using NorvaBex.GameClient.Fish;
using PathologicalGames;
using UnityEngine;
using Xunit;

// Issue 11: bullets launched by the seats' DoFire fly, bounce and hit fish on the fish layer; hits reach the stand-in game server.
[Collection("server")]
public sealed class BulletTests : IDisposable
{
    static readonly Color Tint = new Color(206 / 255.0f, 89 / 255.0f, 89 / 255.0f);

    public BulletTests(ServerFixture servers)
    {
        GunWorld.Server = servers.Main;
    }

    public void Dispose()
    {
        GunWorld.Close();
    }

    // A fish (on the fish layer, as its prefab is) all but standing at pos.
    static FishBehaviour Fish(int index, Vector3 pos)
    {
        if (!PoolManager.Pools["Fish"].prefabs.ContainsKey("小丑鱼"))
        {
            FishWorld.SpriteFish("小丑鱼").layer = 8;
        }
        FishBehaviour fish = FishWorld.Spawn(5, index, FishWorld.Info("小丑鱼"), FishWorld.Path(pos.x, pos.y, pos.x + 1, pos.y));
        fish.GetComponent<FishMovement>().SetSpeed(0.01f);
        return fish;
    }

    // A root-level 3D collider on the fish layer with no fish on it.
    static GameObject Layer8Box(Vector3 pos)
    {
        GameObject box = new GameObject("Box") { layer = 8 };
        box.AddComponent<BoxCollider>();
        box.transform.position = pos;
        return box;
    }

    static Color Body(FishBehaviour fish)
    {
        return fish.transform.Find("fish_body").GetComponent<SpriteRenderer>().color;
    }

    [Fact]
    public void Bullet_FliesAtItsSpeed_Bounces_PassesNonFishColliders_HitsAFish()
    {
        GunBehaviour gun = GunWorld.Build(GunWorld.Server);
        List<BulletBehaviour> mine = BulletMgr.Get().bulletMapByPlayer[gun.index - 1];
        Vector3 start = gun.firePosition.transform.position;
        // a 3D collider off the fish layer across the bullet's way
        new GameObject("Blocker").AddComponent<BoxCollider>().transform.position = new Vector3(start.x, 1.5f, 1);
        int hits = GunWorld.Sent("4 HIT_FISH");

        gun.DoFire(gun.index, 0, false, true);
        BulletBehaviour bullet = mine[0];
        FishWorld.Run(0.5f);
        GunWorld.Near(start + new Vector3(0, 6 * 0.5f, 0), bullet.transform.position, 0.1f);
        FishWorld.Run(0.7f);
        Assert.Same(bullet, mine[0]);
        Assert.InRange(bullet.transform.position.y, 2f, 3f);
        Assert.Equal(180f, bullet.transform.localEulerAngles.z, 1);
        Assert.Equal(hits, GunWorld.Sent("4 HIT_FISH"));

        FishBehaviour fish = Fish(7, new Vector3(start.x, 0, 0));
        // a 3D body beside its 2D one; a root-level 3D collider on the fish layer, no fish, in the net's reach
        GameObject body = GunWorld.Node(fish.transform, "Body3D", typeof(BoxCollider));
        body.layer = 8;
        body.transform.localPosition = new Vector3(0, 0, 1);
        Layer8Box(new Vector3(start.x + 1.1f, 0, 2));
        LoginScene.Until(() => mine.Count == 0);
        Assert.False(bullet.gameObject.activeSelf);
        Assert.Equal(1, PoolManager.Pools["FishNet"].transform.childCount);
        Transform net = PoolManager.Pools["FishNet"].transform.GetChild(0);
        Assert.True(net.gameObject.activeSelf);
        GunWorld.Near(new Vector3(start.x, 0.85f, net.position.z), net.position, 0.2f);
        Assert.Equal(Tint, Body(fish));
        Assert.Single(FishWorld.Heard, "hit 1");
        LoginScene.Until(() => GunWorld.Sent("4 HIT_FISH") == hits + 1);
        Assert.Contains("{ \"BulletIndex\": " + bullet.bulletIndex + ", \"HitCount\": 1, \"FishIndex\": [ 7 ], \"Owner\": \"-1\" }",
            GunWorld.Last("4 HIT_FISH"));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void LockedBullet_HomesOnTheFish_OvertakenBulletReportedForItsOwner_FireRefusedPast13()
    {
        GunBehaviour gun = GunWorld.Build(GunWorld.Server);
        NetObject otherPlayer = GunWorld.Other();
        GunBehaviour other = GunWorld.Sit(otherPlayer);
        List<BulletBehaviour> mine = BulletMgr.Get().bulletMapByPlayer[gun.index - 1];
        int hits = GunWorld.Sent("4 HIT_FISH");

        FishBehaviour fish = Fish(3, gun.gunObj.transform.position + new Vector3(3, 3, 0));
        GameObject box = Layer8Box(fish.transform.position + new Vector3(0, 0, 2));
        gun.LockFish(fish);
        // fired away to the left, it turns to the locked fish
        gun.DoFire(gun.index, 90, false, true);
        FishWorld.Run(0.1f);
        Assert.True(mine[0].transform.position.x > gun.firePosition.transform.position.x - 0.2f);
        LoginScene.Until(() => mine.Count == 0, 5);
        Assert.Equal(Tint, Body(fish));
        LoginScene.Until(() => GunWorld.Sent("4 HIT_FISH") == hits + 1);
        Assert.Contains("\"FishIndex\": [ 3 ], \"Owner\": \"-1\"", GunWorld.Last("4 HIT_FISH"));
        gun.UnLockFish();
        UnityEngine.Object.Destroy(box);

        // another player's bullet: this client reports its hit only while the server names it the bullet's overtaker
        Vector3 from = other.firePosition.transform.position;
        FishBehaviour target = Fish(4, from + new Vector3(0, 3, 0));
        other.DoFire(other.index, 0, false, false);
        LoginScene.Until(() => BulletMgr.Get().bulletMapByPlayer[other.index - 1].Count == 0, 5);
        GunWorld.Push(otherPlayer, "Overtaker", GunWorld.Me.m_objid);
        other.DoFire(other.index, 0, false, false);
        LoginScene.Until(() => GunWorld.Sent("4 HIT_FISH") == hits + 2, 5);
        Assert.Contains("\"FishIndex\": [ 4 ], \"Owner\": \"" + otherPlayer.m_objid + "\"", GunWorld.Last("4 HIT_FISH"));

        for (int i = 0; i < 13; i++)
        {
            Assert.True(BulletMgr.Get().CheckFireEnable(gun.index));
            gun.DoFire(gun.index, 0, false, true);
        }
        Assert.False(BulletMgr.Get().CheckFireEnable(gun.index));
        BulletMgr.Get().Despawn(mine[0]);
        Assert.True(BulletMgr.Get().CheckFireEnable(gun.index));
        Assert.Empty(EngineHost.Errors);
    }
}
