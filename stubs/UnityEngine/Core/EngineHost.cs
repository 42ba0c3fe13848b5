// Stands in for the engine's player loop: the host steps frames, fills the asset table and feeds input through this entry.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        internal static readonly List<Transform> s_Roots = new List<Transform>();
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> s_Invokes = new List<Invocation>();
        internal static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(string, Type), Object> s_Placeholders = new Dictionary<(string, Type), Object>();
        internal static int s_Tick;

        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float rate;
        }

        // The asset table, as the editor's asset database would hold it: project path (or Resources path) to asset.
        public static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();

        // Exceptions thrown by scripts during messages and coroutines (the engine logs them and goes on).
        public static readonly List<Exception> Errors = new List<Exception>();

        // Set by Application.Quit().
        public static bool QuitRequested { get; internal set; }

        internal static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogException(e);
        }

        // ---- frame ----

        public static void Step(float deltaTime)
        {
            Time.Advance(deltaTime);
            Input.BeginFrame();
            SceneManager.RaiseFirstLoaded();
            RunStarts();
            s_Tick++;
            // Each Step runs FixedUpdate and the physics simulation exactly once, whatever
            // deltaTime is, unlike Unity, which runs them zero or more times in a frame to keep
            // pace with its fixed timestep.
            Each("FixedUpdate");
            Physics2D.Simulate();
            Physics.Simulate();
            Resume(co => co.m_Wait is WaitForFixedUpdate);
            RunInvokes();
            Each("Update");
            Resume(co => co.m_Frame < Time.frameCount && !(co.m_Wait is WaitForEndOfFrame || co.m_Wait is WaitForFixedUpdate)
                && (!(co.m_Wait is WaitForSeconds) || Time.time >= co.m_Until)
                && (!(co.m_Wait is Coroutine c) || c.m_Done));
            Each("LateUpdate");
            Resume(co => co.m_Wait is WaitForEndOfFrame);
            RunDestroys();
            SceneManager.ProcessPending();
        }

        static void RunStarts()
        {
            while (s_PendingStart.Count > 0)
            {
                MonoBehaviour[] list = s_PendingStart.ToArray();
                s_PendingStart.Clear();
                foreach (MonoBehaviour mb in list)
                    if (mb.m_Live && !mb.m_Started && !mb.m_Destroyed)
                    {
                        mb.m_Started = true;
                        Messages.Call(mb, "Start");
                    }
            }
        }

        static void Each(string message)
        {
            s_Tick++;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Live && mb.m_Started && !mb.m_Destroyed && Messages.Has(mb, message))
                    Messages.Call(mb, message);
        }

        // Resumes the coroutines that yielded before this point and whose wait is over.
        static void Resume(Predicate<Coroutine> ready)
        {
            int tick = s_Tick;
            s_Tick++;
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (!co.m_Done && co.m_Tick <= tick && ready(co))
                    co.Advance();
            s_Coroutines.RemoveAll(co => co.m_Done);
        }

        static void RunInvokes()
        {
            for (int guard = 0; guard < 10000; guard++)
            {
                Invocation next = null;
                foreach (Invocation i in s_Invokes)
                    if (i.due <= Time.time && (next == null || i.due < next.due))
                        next = i;
                if (next == null)
                    return;
                if (next.rate > 0)
                    next.due += next.rate;
                else
                    s_Invokes.Remove(next);
                if (next.owner == null)
                    s_Invokes.Remove(next);
                else if (!Messages.Call(next.owner, next.method))
                    Debug.LogError("Trying to Invoke method: " + next.owner.GetType().Name + "." + next.method + " couldn't be called.");
            }
        }

        static void RunDestroys()
        {
            while (true)
            {
                int i = s_PendingDestroy.FindIndex(p => p.Value <= Time.time);
                if (i < 0)
                    return;
                Object o = s_PendingDestroy[i].Key;
                s_PendingDestroy.RemoveAt(i);
                DestroyNow(o);
            }
        }

        // ---- activation ----

        // Brings every component under go in line with its active state: Awake, OnEnable/OnDisable, Start scheduling.
        internal static void Refresh(GameObject go)
        {
            if (go.m_Destroyed)
                return;
            bool active = go.activeInHierarchy;
            foreach (Component c in go.m_Components.ToArray())
                RefreshComponent(c, active);
            foreach (Transform child in go.transform.m_Children.ToArray())
                Refresh(child.m_GameObject);
        }

        internal static void RefreshComponent(Component c, bool active)
        {
            if (c.m_Destroyed)
                return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (active && mb != null && !mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Messages.Call(mb, "Awake");
                if (c.m_Destroyed)
                    return;
                active = c.m_GameObject.activeInHierarchy;
            }
            if (!active && mb != null)
                mb.StopAllCoroutines();
            bool live = active && (!(c is Behaviour b) || b.m_Enabled);
            if (live == c.m_Live)
                return;
            c.m_Live = live;
            if (live)
            {
                c.OnEngineEnable();
                if (mb != null)
                {
                    Messages.Call(mb, "OnEnable");
                    if (!mb.m_Started)
                        s_PendingStart.Add(mb);
                }
            }
            else
            {
                if (mb != null)
                    Messages.Call(mb, "OnDisable");
                c.OnEngineDisable();
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.m_Destroyed)
                return;
            obj.m_DestroyPending = true;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                {
                    go.m_ActiveSelf = false;
                    Refresh(go);
                }
                if (go.m_Destroyed)
                    return;
                go.transform.SetParentInternal(null, -1);
                s_Roots.Remove(go.transform);
                DestroyTree(go);
            }
            else if (obj is Component c && !(c is Transform))
            {
                RefreshComponent(c, false);
                DestroyComponent(c);
                c.m_GameObject?.m_Components.Remove(c);
            }
            else if (!(obj is Component))
            {
                obj.m_Destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                DestroyComponent(c);
            foreach (Transform child in go.transform.m_Children.ToArray())
                DestroyTree(child.m_GameObject);
            go.m_Destroyed = true;
            s_Objects.Remove(go);
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed)
                return;
            if (c is MonoBehaviour mb)
            {
                if (mb.m_Awoken)
                    Messages.Call(mb, "OnDestroy");
                mb.StopAllCoroutines();
                mb.CancelInvoke();
                s_Behaviours.Remove(mb);
            }
            c.OnEngineDestroy();
            c.m_Destroyed = true;
        }

        internal static List<Object> FindLive(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in s_Objects)
            {
                if (!go.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(go))
                    found.Add(go);
                foreach (Component c in go.m_Components)
                    if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                        found.Add(c);
            }
            return found;
        }

        // ---- host entry ----

        public static void Reset()
        {
            foreach (Transform root in s_Roots.ToArray())
                DestroyNow(root.m_GameObject);
            foreach (GameObject go in s_Objects.ToArray())
                DestroyNow(go);
            s_Objects.Clear();
            s_Roots.Clear();
            s_Behaviours.Clear();
            s_PendingStart.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingDestroy.Clear();
            s_Placeholders.Clear();
            Assets.Clear();
            Errors.Clear();
            QuitRequested = false;
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            Application.reachability = null;
            PlayerPrefs.Reset();
            Debug.unityLogger.logEnabled = true;
            SceneManager.Reset();
        }

        // Makes an empty prefab asset at path: it lives outside the scene (no messages) until instantiated.
        // Build its children by parenting new objects under it before adding their components.
        public static GameObject CreatePrefab(string path)
        {
            GameObject go = new GameObject(Path.GetFileNameWithoutExtension(path));
            MakeAsset(go);
            Assets[path] = go;
            return go;
        }

        static void MakeAsset(GameObject go)
        {
            if (go.m_Asset || go.transform.m_Parent is not null)
                return;
            s_Roots.Remove(go.transform);
            go.m_Asset = true;
            Refresh(go);
        }

        internal static Object FindAsset(string path, Type type)
        {
            if (!Assets.TryGetValue(path, out Object o))
                return null;
            if (o is GameObject go)
                MakeAsset(go);
            return type.IsInstanceOfType(o) ? o : null;
        }

        public static T LoadAsset<T>(string path) where T : Object
        {
            T asset = (T)FindAsset(path, typeof(T));
            if (asset != null || (typeof(T) != typeof(Sprite) && typeof(T) != typeof(Texture2D)))
                return asset;
            if (!s_Placeholders.TryGetValue((path, typeof(T)), out Object p))
            {
                Texture2D texture = new Texture2D(2, 2);
                p = typeof(T) == typeof(Texture2D) ? texture : new Sprite();
                p.name = texture.name = path;
                s_Placeholders[(path, typeof(T))] = p;
            }
            return (T)p;
        }

        public static void PressKey(KeyCode key)
        {
            Input.Press(key);
        }

        public static void ReleaseKey(KeyCode key)
        {
            Input.Release(key);
        }

        public static void SetScreen(int width, int height)
        {
            Screen.Set(width, height);
        }

        // The network state the game sees (the machine's own until set).
        public static void SetReachability(NetworkReachability reachability)
        {
            Application.reachability = reachability;
        }
    }
}
