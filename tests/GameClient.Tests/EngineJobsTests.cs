/*
 * Advances EngineHost frame by frame and checks when small client components act: UILoopLight
 * toggling its children, SelfRotate turning, Coroutine_Runner callbacks, and UpdateManager
 * handlers run by App updates. The constructor and Dispose both reset EngineHost, so no test sees
 * objects or time left by another.
 */
using System;
using System.Collections;
using NorvaBex.GameClient;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The first jobs that run on the engine stand-in alone.
public class EngineJobsTests : IDisposable
{
    public EngineJobsTests() { EngineHost.Reset(); }
    public void Dispose() { EngineHost.Reset(); }

    [Fact]
    public void UILoopLightAlternatesEvenAndOddChildrenEveryPointFourSeconds()
    {
        GameObject root = new GameObject("light");
        // The root stays inactive until its four Image children and UILoopLight are in place. It
        // is switched on only after that.
        root.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            GameObject child = new GameObject("l" + i);
            child.transform.SetParent(root.transform, false);
            child.AddComponent<Image>();
        }
        root.AddComponent<UILoopLight>();
        root.SetActive(true);
        Func<int, bool> shown = i => root.transform.GetChild(i).gameObject.activeSelf;

        // Trace of the 0.4 s alternation: at 0.1 s the even children show, at 0.45 s the odd ones,
        // and at 0.85 s the even ones again.
        EngineHost.Step(0.1f);
        Assert.True(shown(0) && !shown(1) && shown(2) && !shown(3));
        EngineHost.Step(0.35f);
        Assert.True(!shown(0) && shown(1) && !shown(2) && shown(3));
        EngineHost.Step(0.4f);
        Assert.True(shown(0) && !shown(1));
    }

    [Fact]
    public void SelfRotateTurnsSpeedDegreesASecond()
    {
        SelfRotate rotate = new GameObject("r").AddComponent<SelfRotate>();
        rotate.speed = 90;
        // Two half-second frames at 90 a second make a 90 degree turn. Expecting 270 on z means
        // the turn is clockwise, since eulerAngles reads -90 as 270.
        EngineHost.Step(0.5f);
        EngineHost.Step(0.5f);
        Assert.Equal(270f, rotate.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void CoroutineRunnerCallsBackAfterTheYieldedWaitAndAfterANestedEnumerator()
    {
        Coroutine_Runner runner = new GameObject("runner").AddComponent<Coroutine_Runner>();
        int waited = 0, nested = 0;
        Coroutine_Runner.GetInstance().YieldAndCallback(new WaitForSeconds(1f), () => waited++);
        runner.YieldAndCallback(TwoFrames(), () => nested++);

        // After 0.5 s, neither the 1 s wait nor the callback chained after TwoFrames has fired.
        EngineHost.Step(0.5f);
        Assert.Equal(0, waited);
        Assert.Equal(0, nested);
        // The 0.6 s step passes the 1 s wait. The extra 0.1 s frame gives both callbacks a frame
        // to run.
        EngineHost.Step(0.6f);
        EngineHost.Step(0.1f);
        Assert.Equal(1, waited);
        Assert.Equal(1, nested);
    }

    /// <summary>
    /// Finishes only after two frames have passed.
    /// </summary>
    static IEnumerator TwoFrames()
    {
        yield return null;
        yield return null;
    }

    [Fact]
    public void UpdateManagerRunsHandlersOncePerAppUpdateAndOnceOnlyHandlersOnce()
    {
        App app = new GameObject("App").AddComponent<App>();
        int every = 0, once = 0;
        Action everyFrame = () => every++;
        Singleton<UpdateManager>.GetInstance().AddHandler(everyFrame, app);
        WifiAble.addContinueHandle(() => once++);

        for (int i = 0; i < 3; i++)
            app.SendMessage("Update");
        // The every-frame handler is removed before the fourth update, so its count stays at 3.
        // The handler from addContinueHandle ran once across all four updates.
        Singleton<UpdateManager>.Instance().RemoveHandler(everyFrame);
        app.SendMessage("Update");

        Assert.Equal(3, every);
        Assert.Equal(1, once);
    }
}
