// The host's part of the start scene: builds what the scene holds with its inspector values, points the settings at the
// stand-in server on 127.0.0.1 and runs frames in real time, printing the startup chain up to the login scene.
using System;
using System.Diagnostics;
using System.Threading;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Network;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the start scene's objects with StartSceneBuilder, activates every root, then steps the
/// engine about every 15 ms of wall time for up to 60 seconds. It prints each startup milestone
/// once, on the frame it first becomes true. Each milestone flag (sw, lua, cdn, shop, risk) is set
/// by the same assignment that tests it, so it stops further checks. Any alert dialog that appears
/// is read out and its confirm button clicked, so startup keeps moving. The process returns 0 once
/// the login scene is up, the splash is hidden and the bar is full; it returns 1 on a quit request
/// or after 60 seconds.
/// </summary>
public static class Program
{
    static readonly Stopwatch s_clock = Stopwatch.StartNew();

    public static int Main(string[] args)
    {
        // The first argument, when given, replaces the default server address handed to the
        // builder.
        string server = args.Length > 0 ? args[0] : "http://127.0.0.1:18080/";
        Print("start scene, server " + server);
        GameObject[] roots = StartSceneBuilder.Build(server);
        foreach (GameObject root in roots)
        {
            root.SetActive(true);
        }
        // The UI pieces are looked up once under roots[1] and then polled every frame, so the
        // builder's root order and child paths must match these strings.
        Transform ui = roots[1].transform.Find("TopUIRoot"), alert = ui.Find("AlertRoot/AlertDialog");
        Slider bar = ui.Find("CommonLoadingPanel/Slider").GetComponent<Slider>();
        Text msg = ui.Find("CommonLoadingPanel/Text").GetComponent<Text>();
        GameObject splash = ui.Find("CommonLoadingPanel/Splash").gameObject;
        string text = "", scene = "start";
        bool shown = true, lua = false, sw = false, cdn = false, shop = false, risk = false;
        double last = 0, login = 0;
        while (s_clock.Elapsed.TotalSeconds < 60)
        {
            Thread.Sleep(15);
            double now = s_clock.Elapsed.TotalSeconds;
            // Passes the real seconds since the previous step, so a frame that sleeps longer than
            // 15 ms gets a larger delta; the first step also covers the time spent building.
            EngineHost.Step((float)(now - last));
            last = now;
            if (msg.text != text)
            {
                Print("loading text \"" + (text = msg.text) + "\"");
            }
            if (!sw && (sw = SwitchCraftMgr.Get().allOk()))
            {
                SwitchCraftMgr s = SwitchCraftMgr.Get();
                Print("switch config: showNotice " + s.GetShowNotice() + ", showLog " + s.GetShowLog() + ", vipLevel_Recruit "
                    + s.GetVipLevelRecruit() + "; log " + UnityEngine.Debug.unityLogger.logEnabled + ", reporter " + roots[3].activeSelf);
            }
            if (!lua && (lua = Context.Game.LuaClient != null && Context.Game.LuaClient.Env != null))
            {
                Print("Lua started (local version " + App.Get().GetLocalVersion() + ")");
            }
            if (!cdn && (cdn = CDNMgr.Get().allOk()))
            {
                Print("CDN stage done, bar " + Percent(bar) + ": contact \"" + CDNMgr.Get().GeContactStr().Trim() + "\", gift " + CDNMgr.Get().GetGiftCDN().Trim());
            }
            if (!shop && (shop = ShopSortMgr.Get().allOk()))
            {
                Print("shop sort done, bar " + Percent(bar) + ": " + ShopSortMgr.Get().GetShopSort().Trim());
            }
            if (!risk && (risk = RiskController.Get().allOk()))
            {
                Print("risk switches done, bar " + Percent(bar) + ": PHONE_VOUCHER " + RiskController.Get().TrueIfValid(RiskModule.PHONE_VOUCHER));
            }
            if (splash.activeSelf != shown)
            {
                Print("splash " + ((shown = splash.activeSelf) ? "shown" : "hidden"));
            }
            if (SceneManager.GetActiveScene().name != scene)
            {
                scene = SceneManager.GetActiveScene().name;
                // Records when the scene changed, so the exit check below can require at least 0.2
                // s of frames in the new scene.
                login = now;
                Print("scene \"" + scene + "\" loaded, server key \"" + URLManager.Get().ChannelName + "\", bar " + Percent(bar));
            }
            if (alert.gameObject.activeSelf)
            {
                Print("alert \"" + alert.Find("Bg/InfoText").GetComponent<Text>().text + "\": pressing its button");
                alert.Find("Bg/btnComfirm").GetComponent<Button>().OnPointerClick(null);
            }
            if (EngineHost.QuitRequested)
            {
                Print("quit");
                return 1;
            }
            // All four conditions must hold on the same frame; for example a full bar with the
            // splash still shown keeps the loop running.
            if (scene == "login" && !shown && now - login > 0.2 && bar.value == 1)
            {
                Print("bar " + Percent(bar) + ", login scene reached");
                return 0;
            }
        }
        Print("timed out");
        return 1;
    }

    static string Percent(Slider bar)
    {
        // Example: a bar value of 0.456 gives 45.6, which rounds and prints as 46%.
        return Math.Round(bar.value * 100) + "%";
    }

    static void Print(string line)
    {
        Console.WriteLine("[start {0:f2}s] {1}", s_clock.Elapsed.TotalSeconds, line);
    }
}
