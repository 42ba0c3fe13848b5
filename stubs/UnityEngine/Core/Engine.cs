// Stands in for the engine's static services: Time, Application, Screen, Input, PlayerPrefs, Debug, Resources, Handheld, and the script attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        static double s_Time, s_Realtime;
        static float s_Delta, s_UnscaledDelta, s_Smooth;

        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static float deltaTime { get { return s_Delta; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDelta; } }
        public static float smoothDeltaTime { get { return s_Smooth; } }
        public static float time { get { return (float)s_Time; } }
        public static float realtimeSinceStartup { get { return (float)s_Realtime; } }

        internal static void Advance(float dt)
        {
            s_UnscaledDelta = dt;
            s_Delta = dt * timeScale;
            s_Time += s_Delta;
            s_Realtime += dt;
            s_Smooth = frameCount == 0 ? s_Delta : s_Smooth + (s_Delta - s_Smooth) * 0.2f;
            frameCount++;
        }

        internal static void Reset()
        {
            s_Time = s_Realtime = 0;
            s_Delta = s_UnscaledDelta = s_Smooth = 0;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public static class Application
    {
        public static string version => "1.0.0";

        public static bool isPlaying => true;

        internal static NetworkReachability? reachability;

        public static NetworkReachability internetReachability =>
            reachability ?? (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Path.GetTempPath(), "GameClientPersistent");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit()
        {
            foreach (MonoBehaviour mb in EngineHost.s_Behaviours.ToArray())
                if (mb.m_Awoken && !mb.m_Destroyed)
                    Messages.Call(mb, "OnApplicationQuit");
            EngineHost.QuitRequested = true;
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        Landscape = 3,
        LandscapeRight = 4,
        AutoRotation = 5
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;

        internal static void Set(int w, int h)
        {
            width = w;
            height = h;
        }

        internal static void Reset()
        {
            Set(1920, 1080);
            orientation = ScreenOrientation.LandscapeLeft;
            autorotateToLandscapeLeft = autorotateToLandscapeRight = autorotateToPortrait = autorotateToPortraitUpsideDown = true;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_NextDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }

        public static bool GetKey(KeyCode key)
        {
            return s_Held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_Down.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return GetKey(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return GetKeyDown(KeyCode.Mouse0 + button);
        }

        internal static void Press(KeyCode key)
        {
            if (s_Held.Add(key))
                s_NextDown.Add(key);
        }

        internal static void Release(KeyCode key)
        {
            s_Held.Remove(key);
        }

        internal static void SetMouse(Vector3 position, bool down)
        {
            mousePosition = position;
            if (down)
                Press(KeyCode.Mouse0);
            else
                Release(KeyCode.Mouse0);
        }

        // What was pressed since the last frame shows as down during this one.
        internal static void BeginFrame()
        {
            s_Down = s_NextDown;
            s_NextDown = new HashSet<KeyCode>();
        }

        internal static void Reset()
        {
            s_Held.Clear();
            s_Down.Clear();
            s_NextDown.Clear();
            mousePosition = Vector3.zero;
        }
    }

    // Kept in <persistentDataPath>/PlayerPrefs.json, read on first use and written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, string[]> s_Data;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, string[]> Data
        {
            get
            {
                if (s_Data == null)
                    s_Data = File.Exists(FilePath)
                        ? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string[]>();
                return s_Data;
            }
        }

        static string Get(string key, string type)
        {
            return Data.TryGetValue(key, out string[] v) && v[0] == type ? v[1] : null;
        }

        static void Set(string key, string type, string value)
        {
            Data[key] = new[] { type, value };
            Save();
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string v = Get(key, "i");
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string v = Get(key, "f");
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, "s") ?? defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "i", value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, "f", value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void SetString(string key, string value)
        {
            Set(key, "s", value ?? "");
        }

        public static void DeleteKey(string key)
        {
            if (Data.Remove(key))
                Save();
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, System.Text.Json.JsonSerializer.Serialize(Data));
        }

        internal static void Reset()
        {
            s_Data = null;
        }
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public static class Debug
    {
        sealed class Logger : ILogger
        {
            public bool logEnabled { get; set; } = true;
        }

        public static ILogger unityLogger { get; } = new Logger();

        static void Write(string prefix, object message)
        {
            if (unityLogger.logEnabled)
                Console.Out.WriteLine(prefix + (message ?? "Null"));
        }

        public static void Log(object message)
        {
            Write("[Log] ", message);
        }

        public static void Log(object message, Object context)
        {
            Write("[Log] ", message);
        }

        public static void LogWarning(object message)
        {
            Write("[Warning] ", message);
        }

        public static void LogWarning(object message, Object context)
        {
            Write("[Warning] ", message);
        }

        public static void LogError(object message)
        {
            Write("[Error] ", message);
        }

        public static void LogError(object message, Object context)
        {
            Write("[Error] ", message);
        }

        public static void LogException(Exception exception)
        {
            Write("[Exception] ", exception);
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        // From the host's asset table; text and binary files shipped under <base dir>/Resources/ serve TextAsset loads.
        public static Object Load(string path, Type type)
        {
            Object o = EngineHost.FindAsset(path, type);
            if (o != null || !type.IsAssignableFrom(typeof(TextAsset)))
                return o;
            foreach (string ext in new[] { ".txt", ".bytes" })
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                if (File.Exists(file))
                    return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
            }
            return null;
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
        }
    }

    public sealed class SerializeField : Attribute { }

    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
        public string fileName { get; set; }
        public int order { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute { }
}
