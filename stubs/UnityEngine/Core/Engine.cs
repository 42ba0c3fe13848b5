// Stands in for the engine's static services: Time, Application, Screen, Input, PlayerPrefs, Debug, Resources, Handheld, and the script attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        static double s_Time;
        static float s_Delta, s_Smooth;

        public static int frameCount { get; private set; }
        public static float deltaTime { get { return s_Delta; } }
        public static float smoothDeltaTime { get { return s_Smooth; } }
        public static float time { get { return (float)s_Time; } }

        internal static void Advance(float dt)
        {
            s_Delta = dt;
            s_Time += s_Delta;
            s_Smooth = frameCount == 0 ? s_Delta : s_Smooth + (s_Delta - s_Smooth) * 0.2f;
            frameCount++;
        }

        internal static void Reset()
        {
            s_Time = 0;
            s_Delta = s_Smooth = 0;
            frameCount = 0;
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
        /// <summary>
        /// Always "1.0.0" here, whereas Unity returns the version set in the project's Player
        /// Settings.
        /// </summary>
        public static string version => "1.0.0";

        /// <summary>
        /// Always true here, whereas in Unity it is false when scripts run in the Editor outside
        /// Play mode.
        /// </summary>
        public static bool isPlaying => true;

        internal static NetworkReachability? reachability;

        /// <summary>
        /// Without an override, this reports only "reachable via local area network" or "not
        /// reachable", based on whether any network interface is up. Unlike Unity on a phone, it
        /// never reports carrier data unless reachability is set to that value.
        /// </summary>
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
        LandscapeLeft = 3,
        AutoRotation = 5
    }

    public static class Screen
    {
        /// <summary>
        /// Starts at a fixed 1920 by 1080 and changes only through Set, whereas Unity reports the
        /// real window or display size.
        /// </summary>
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
        Escape = 27
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_NextDown = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return s_Held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_Down.Contains(key);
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

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, "s") ?? defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "i", value.ToString(CultureInfo.InvariantCulture));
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

        public static void LogWarning(object message)
        {
            Write("[Warning] ", message);
        }

        public static void LogError(object message)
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
        /// <summary>
        /// Does nothing here; Unity vibrates the device on handhelds that support it.
        /// </summary>
        public static void Vibrate()
        {
        }
    }

    public sealed class SerializeField : Attribute { }

    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute { }

    /// <summary>
    /// The item name is ignored here and no menu is built; in the Unity Editor this attribute adds
    /// the method to the component's context menu in the Inspector.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute { }
}
