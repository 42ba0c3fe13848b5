// The start scene as the editor holds it, built by the host (the example and the startup tests build it from here).
using System.Reflection;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Network;
using UnityEngine;
using UnityEngine.UI;

public static class StartSceneBuilder
{
    // The scene's root objects, inactive until the host activates them (then all wake, as a loaded scene does):
    // the App object, the top canvas (alert dialog, loading panel), the blur canvas, the reporter and the managers.
    public static GameObject[] Build(string server, bool showLog = true)
    {
        GameObject app = Node("App"), top = Node("CanvasTopRoot"), gs = Node("CanvasGSRoot"), reporter = Node("reporter");
        Add<App>(app, "_updateType", UpdateType.Windows, "_publisgEnv", PublishEnv.LAN, "lanResUrl", server,
            "NotifyServerUrl", server + "statistics/operation");
        Add<StartScene>(app, "reporter", reporter, "showLog", showLog);
        Add<XLuaMain>(app);

        GameObject topUi = Node("TopUIRoot", top.transform);
        Transform alert = Node("AlertRoot/AlertDialog", topUi.transform, false).transform;
        foreach (string b in new[] { "btnSure", "btnCancel", "btnComfirm" })
        {
            Add<Text>(Node("Bg/" + b + "/Text", alert));
            Add<Button>(alert.Find("Bg/" + b).gameObject);
        }
        Add<Text>(Node("Bg/InfoText", alert));
        Add<CanvasTopRoot>(top, "TopUIRoot", Add<CanvasNode>(topUi), "UICamera", Add<Camera>(Node("UICamera", top.transform)),
            "m_RawImage", Add<RawImage>(Node("RawImage", top.transform)));
        GameObject loading = Node("CommonLoadingPanel", topUi.transform);
        Add<CommonLoadingPanel>(loading, "_textContent", Add<Text>(Node("Text", loading.transform)),
            "_slider", Add<Slider>(Node("Slider", loading.transform)), "splash", Add<Image>(Node("Splash", loading.transform)).gameObject);
        Add<CanvasGSRoot>(gs, "UICamera", Add<Camera>(Node("UICamera", gs.transform)), "gaussianBlur", Add<GaussianBlur>(gs));

        return new[] { app, top, gs, reporter, Add<GlobalCSharpCallLua>(Node("GlobalCSharpCallLua")).gameObject,
            Add<SwitchCraftMgr>(Node("SwitchCraftMgr")).gameObject, Add<CDNMgr>(Node("CDNMgr")).gameObject,
            Add<ShopSortMgr>(Node("ShopSortMgr")).gameObject, Add<RiskController>(Node("RiskController")).gameObject,
            Add<NetManager>(Node("NetManager")).gameObject, Add<URLManager>(Node("URLManager")).gameObject,
            Add<ResolutionMgr>(Node("ResolutionMgr"), "m_RenderTexture", new RenderTexture(1280, 720, 24)).gameObject };
    }

    // An object at path under parent (a new root, inactive, when parent is null), made with a RectTransform as UI objects are.
    static GameObject Node(string path, Transform parent = null, bool active = true)
    {
        GameObject go = null;
        foreach (string name in path.Split('/'))
        {
            Transform child = parent == null ? null : parent.Find(name);
            if (child == null)
            {
                child = new GameObject(name, typeof(RectTransform)).transform;
                child.SetParent(parent, false);
            }
            go = child.gameObject;
            parent = child;
        }
        go.SetActive(active && go.transform.parent != null);
        return go;
    }

    // The component with the given fields set as the inspector holds them (private serialized fields too).
    static T Add<T>(GameObject go, params object[] fields) where T : Component
    {
        T c = go.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            typeof(T).GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, fields[i + 1]);
        }
        return c;
    }
}
