/*
 * Runs Lua through the environment that XLuaMain.Init sets up on an App object, checking the
 * bridge classes that let Lua tables receive engine callbacks. Each test builds a fresh host and
 * environment in the constructor, binds Lua functions or tables to objects through the
 * XLuaExtension behaviours, then advances frames or raises events and reads the Lua state back.
 * Values returned from Lua arrive boxed: integers as long and numbers as double.
 */
using System;
using System.IO;
using NorvaBex.GameClient;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using XLua;
using XLuaExtension;
using Xunit;

// Lua run through the LuaEnv that XLuaMain.Init makes on App's object, with the shipped entry module.
public class XLuaTests : IDisposable
{
    readonly LuaEnv env;

    public XLuaTests()
    {
        EngineHost.Reset();
        GameObject app = new GameObject("App");
        // GlobalCSharpCallLua has to exist before Init so that Lua can reach it through Get.
        app.AddComponent<GlobalCSharpCallLua>();
        XLuaMain lua = app.AddComponent<XLuaMain>();
        lua.Init(Context.Game);
        env = lua.Env;
    }

    public void Dispose() { EngineHost.Reset(); }

    /// <summary>
    /// Only the first value returned by the chunk is used.
    /// </summary>
    object Lua(string code) { return env.DoString(code)[0]; }

    [Fact]
    public void GlobalHandlersSetInLuaGetTheArgumentsAndTheEntryModuleChangesSceneAndQuits()
    {
        GlobalCSharpCallLua global = GlobalCSharpCallLua.Get();
        env.DoString("CS.GlobalCSharpCallLua.Get().openAndPlayFishDieAnim = function(fish, money, gun) return fish + money / 1000 + gun / 10 end");
        // The Lua handler gets the arguments unchanged: 5 + 2000/1000 + 5/10 = 7.5.
        Assert.Equal(7.5f, global.OpenAndPlayFishDieAni(5, 2000, 5));

        global.TryToChangeScene("login");
        EngineHost.Step(0.1f);
        Assert.Equal("login", SceneManager.GetActiveScene().name);
        global.ShowQuit();
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void UpdateLuaBehaviourGetsUpdateOnEachAppFrameAndNoMoreAfterRemove()
    {
        // The prefs key must be set before App is added; its App object drives the per-frame
        // Update calls.
        PlayerPrefs.SetInt("t_IE_Start", 1);
        new GameObject("AppRoot").AddComponent<App>();
        env.DoString(@"target = CS.UnityEngine.GameObject('lua')
            counter = {n = 0}
            function counter:Update() self.n = self.n + 1 end
            CS.XLuaExtension.UpdateLuaBehaviour.Bind(target, counter)");
        EngineHost.Step(0.1f);
        EngineHost.Step(0.1f);
        // Two steps gave exactly two Update calls, read back from Lua as a long.
        Assert.Equal(2L, Lua("return counter.n"));

        env.DoString("CS.XLuaExtension.UpdateLuaBehaviour.Remove(target)");
        EngineHost.Step(0.1f);
        EngineHost.Step(0.1f);
        // After Remove, further steps leave the count at 2 and raise no Lua errors.
        Assert.Equal(2L, Lua("return counter.n"));
        Assert.DoesNotContain(EngineHost.Errors, e => e is LuaException);
    }

    [Fact]
    public void CollisionAndPointerBehavioursHandLuaTheEventObject()
    {
        GameObject fish = new GameObject("fish");
        fish.AddComponent<CircleCollider2D>();
        // Only the fish has a Rigidbody2D, so the physics step makes the overlapping colliders
        // report a collision on the fish.
        fish.AddComponent<Rigidbody2D>();
        GameObject bullet = new GameObject("bullet");
        bullet.AddComponent<CircleCollider2D>();
        GameObject button = new GameObject("button");
        env.Global.Set("fish", fish);
        env.Global.Set("button", button);
        env.DoString(@"watcher = {}
            function watcher:OnCollisionEnter2D(c) self.hit = c.collider.gameObject.name end
            CS.XLuaExtension.Collision2DLuaBehaviour.Bind(fish, watcher)
            CS.XLuaExtension.UGUIPointerDownLuaBehaviour.Bind(button, function(e) pressedAt = e.position.x end)");

        EngineHost.Step(0.02f);
        button.GetComponent<UGUIPointerDownLuaBehaviour>().OnPointerDown(new PointerEventData(null) { position = new Vector2(12, 34) });
        Assert.Equal("bullet", Lua("return watcher.hit"));
        Assert.Equal(12.0, Lua("return pressedAt"));
    }

    [Fact]
    public void AnimationEventBehaviourHandsLuaEachKindOfEventArgument()
    {
        GameObject animated = new GameObject("animated");
        env.Global.Set("animated", animated);
        env.DoString(@"events = {}
            function events:OnAnimationEvent(arg) self[#self + 1] = tostring(arg) end
            CS.XLuaExtension.AnimationEventLuaBehaviour.Bind(animated, events)");

        foreach (object arg in new object[] { "hit", 7, 2.5f, animated })
            animated.SendMessage("OnAnimationEvent", arg);
        // Every argument type reaches Lua; the GameObject's string form begins with its name, so
        // only its first 8 characters are compared.
        Assert.Equal("hit,7,2.5,animated", Lua("return table.concat(events, ',', 1, 3) .. ',' .. events[4]:sub(1, 8)"));
    }

    [Fact]
    public void AssetUtilWrapReadsAFileAsBytesAndReportsAMissingOne()
    {
        string path = Path.Combine(Path.GetTempPath(), "xlua-" + Guid.NewGuid() + ".bin");
        File.WriteAllBytes(path, new byte[] { 0, 1, 200, 255, 10 });
        env.Global.Set("path", path);
        // ReadFile returns the raw bytes as a Lua string, so byte values such as 0 and 255 come
        // through intact.
        string read = (string)Lua("return table.concat({CS.NorvaBex.GameClient.AssetUtil.ReadFile(path):byte(1, -1)}, ',')");
        File.Delete(path);
        Assert.Equal("0,1,200,255,10", read);
        // The file was deleted before this check, so FileExist reports false.
        Assert.Equal(false, Lua("return CS.NorvaBex.GameClient.AssetUtil.FileExist(path)"));
    }

    [Fact]
    public void WrapErrorsReachLuaAsCatchableErrors()
    {
        string thrown = (string)Lua("local ok, e = pcall(CS.DragonMgr.GetDragonFish, nil) return e");
        // An exception thrown in C# becomes a Lua error whose text starts with "c# exception:" and
        // the exception type, so pcall can catch it.
        Assert.StartsWith("c# exception:System.ArgumentNullException", thrown);
        string miscalled = (string)Lua("local ok, e = pcall(CS.NorvaBex.GameClient.AssetUtil, 'extra') return e");
        Assert.Equal("invalid arguments to NorvaBex.GameClient.AssetUtil constructor!", miscalled);
    }
}
