// Stands in for UnityEngine.SceneManagement: a scene is its name; loading one drops every root object not kept by DontDestroyOnLoad.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene s_Active = new Scene { name = "start" };
        static Scene? s_Pending;
        static bool s_FirstLoaded;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return s_Active;
        }

        // Takes effect at the end of the current frame.
        public static void LoadScene(string sceneName)
        {
            s_Pending = new Scene { name = sceneName };
        }

        // The first scene counts as loaded on the first frame, after its objects woke and before their Start.
        internal static void RaiseFirstLoaded()
        {
            if (s_FirstLoaded)
                return;
            s_FirstLoaded = true;
            RaiseLoaded();
        }

        internal static void ProcessPending()
        {
            if (s_Pending == null)
                return;
            s_Active = s_Pending.Value;
            s_Pending = null;
            foreach (Transform root in EngineHost.s_Roots.ToArray())
                if (!root.gameObject.m_DontDestroy)
                    EngineHost.DestroyNow(root.gameObject);
            RaiseLoaded();
        }

        static void RaiseLoaded()
        {
            if (sceneLoaded != null)
                foreach (UnityAction<Scene, LoadSceneMode> handler in sceneLoaded.GetInvocationList())
                    try
                    {
                        handler(s_Active, LoadSceneMode.Single);
                    }
                    catch (System.Exception e)
                    {
                        EngineHost.Report(e);
                    }
        }

        internal static void Reset()
        {
            s_Active = new Scene { name = "start" };
            s_Pending = null;
            s_FirstLoaded = false;
            sceneLoaded = null;
        }
    }
}
