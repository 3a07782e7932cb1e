// Part of the Unity engine stand-in (stubs/UnityEngine): Engine, the host's side of the engine: the
// frame loop, the host settings, level hooks, and the script lifecycle behind it (Awake, OnEnable,
// Start, Update, LateUpdate, OnGUI, OnDisable, OnDestroy, Invoke, deferred Destroy, level loads, quit).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// What the host program does in place of the Unity player: set the settings, register a hook per
    /// level name (it creates that level's objects), create the first scene's objects, then call
    /// RunFrame() once per frame.
    /// </summary>
    public static class Engine
    {
        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
        }

        class LevelLoad
        {
            public string name;
            public int index;
            public bool additive;
            public AsyncOperation operation;
        }

        static readonly List<GameObject> s_objects = new List<GameObject>();
        static readonly List<Object> s_destroyQueue = new List<Object>();
        static readonly List<Invocation> s_invokes = new List<Invocation>();
        static readonly List<string> s_levelNames = new List<string>();
        static readonly Dictionary<string, Action> s_levelHooks = new Dictionary<string, Action>();
        static readonly List<LevelLoad> s_loads = new List<LevelLoad>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();
        static bool s_quitRequested;

        /// <summary>The Unity project folder, the one holding Assets/Resources
        /// (here: &lt;repository&gt;/001_GameCenter). Default: the current directory.</summary>
        public static string ProjectPath { get; set; } = Directory.GetCurrentDirectory();

        /// <summary>Application.persistentDataPath (PlayerPrefs live there).
        /// Default: &lt;local application data&gt;/unity3d/GameCenter.</summary>
        public static string PersistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "unity3d", "GameCenter");

        /// <summary>SystemInfo.deviceUniqueIdentifier. Default: a hash of the machine and user name.</summary>
        public static string DeviceUniqueIdentifier { get; set; } = Hash(Environment.MachineName + "/" + Environment.UserName);

        /// <summary>Screen.width and Screen.height in pixels. Default: 1280 x 720.</summary>
        public static int ScreenWidth { get; set; } = 1280;
        public static int ScreenHeight { get; set; } = 720;

        /// <summary>True once Application.Quit has been processed (OnApplicationQuit sent, every
        /// object destroyed); the host stops calling RunFrame then.</summary>
        public static bool HasQuit { get; private set; }

        /// <summary>Registers a level for Application.LoadLevel*: the hook creates the level's
        /// objects. Levels are numbered in the order registered (build index 0, 1, ...).</summary>
        public static void RegisterLevel(string name, Action hook)
        {
            if (!s_levelHooks.ContainsKey(name))
                s_levelNames.Add(name);
            s_levelHooks[name] = hook;
        }

        /// <summary>Makes the object (with its children) a prefab asset, as Unity's prefabs are: out of
        /// the scene (no Awake, Update or the like, not found by FindObjectOfType, kept across level
        /// loads); Object.Instantiate makes live copies of it. Call it before adding scripts.</summary>
        public static void MakePrefab(GameObject go)
        {
            go.transform.parent = null;
            bool was = go.activeInHierarchy;
            go.m_isPrefab = true;
            if (was)
                HierarchyActiveChanged(go, false);
            RemoveTree(go);
        }

        static void RemoveTree(GameObject go)
        {
            s_objects.Remove(go);
            foreach (Transform child in go.transform.m_children)
                RemoveTree(child.gameObject);
        }

        /// <summary>One frame: Start (first time), Update, due Invokes, coroutines, LateUpdate, OnGUI,
        /// then queued Destroys, level loads and quit.</summary>
        public static void RunFrame()
        {
            Time.Advance();
            List<MonoBehaviour> scripts = ActiveScripts();
            foreach (MonoBehaviour mb in scripts)
                if (!mb.m_started && Running(mb))
                {
                    mb.m_started = true;
                    SendToObject(mb, "Start");
                }
            foreach (MonoBehaviour mb in scripts)
                if (Running(mb))
                    SendToObject(mb, "Update");
            RunInvokes();
            Coroutine.StepAll();
            foreach (MonoBehaviour mb in scripts)
                if (Running(mb))
                    SendToObject(mb, "LateUpdate");
            foreach (MonoBehaviour mb in scripts)
                if (Running(mb))
                    SendToObject(mb, "OnGUI");
            RunDestroys();
            RunLoads();
            if (s_quitRequested && !HasQuit)
            {
                foreach (MonoBehaviour mb in ActiveScripts())
                    SendToObject(mb, "OnApplicationQuit");
                DestroyAll();
                HasQuit = true;
            }
            Input.EndFrame();
        }

        /// <summary>Sends OnApplicationPause(paused) to the active scripts, as a phone does when
        /// the game goes to the background and back.</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour mb in ActiveScripts())
                SendToObject(mb, "OnApplicationPause", paused);
        }

        /// <summary>Destroys every object (OnDisable/OnDestroy run), drops coroutines, invokes,
        /// queued loads and level hooks, and clears the quit state: an empty world for the next run.</summary>
        public static void Reset()
        {
            DestroyAll();
            Coroutine.Clear();
            s_invokes.Clear();
            s_destroyQueue.Clear();
            s_loads.Clear();
            s_levelHooks.Clear();
            s_levelNames.Clear();
            s_quitRequested = false;
            HasQuit = false;
            Application.loadedLevelName = string.Empty;
            Time.timeScale = 1f;
            Input.EndFrame();
        }

        static string Hash(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in SHA1.HashData(Encoding.UTF8.GetBytes(text)))
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Objects and scripts

        internal static void Register(GameObject go) { s_objects.Add(go); }

        internal static GameObject[] LiveGameObjects() { return s_objects.ToArray(); }

        static bool Running(MonoBehaviour mb)
        {
            return !mb.m_destroyed && mb.m_onEnabled && mb.m_gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> ActiveScripts()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in s_objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.m_components)
                        if (c is MonoBehaviour mb && mb.m_onEnabled)
                            list.Add(mb);
            return list;
        }

        /// <summary>Awake the first time, then OnEnable if the script is enabled on an active object.</summary>
        internal static void Awaken(MonoBehaviour mb)
        {
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                SendToObject(mb, "Awake");
            }
            if (mb.m_Enabled && !mb.m_onEnabled && !mb.m_destroyed && mb.m_gameObject.activeInHierarchy)
            {
                mb.m_onEnabled = true;
                SendToObject(mb, "OnEnable");
            }
        }

        internal static void Disable(MonoBehaviour mb)
        {
            if (!mb.m_onEnabled)
                return;
            mb.m_onEnabled = false;
            SendToObject(mb, "OnDisable");
        }

        /// <summary>The object and those of its children that follow it became active (Awake,
        /// OnEnable) or inactive (OnDisable, coroutines stopped).</summary>
        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            foreach (Component c in go.m_components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_destroyed)
                {
                    if (active)
                        Awaken(mb);
                    else
                    {
                        Disable(mb);
                        Coroutine.Stop(mb);
                    }
                }
            foreach (Transform child in go.transform.m_children.ToArray())
                if (child.gameObject.m_activeSelf)
                    HierarchyActiveChanged(child.gameObject, active);
        }

        /// <summary>The method Unity would call for a message: found by name on the script's class
        /// or its bases, private ones too; a one-argument message also reaches a method without
        /// parameters.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            (Type, string, int) key = (type, name, argCount);
            lock (s_methods)
            {
                if (s_methods.TryGetValue(key, out MethodInfo found))
                    return found;
                MethodInfo fallback = null;
                for (Type t = type; t != null && t.Assembly != typeof(Engine).Assembly && found == null; t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition)
                            continue;
                        int n = m.GetParameters().Length;
                        if (n == argCount)
                        {
                            found = m;
                            break;
                        }
                        if (n == 0 && argCount == 1 && fallback == null)
                            fallback = m;
                    }
                found = found ?? fallback;
                s_methods[key] = found;
                return found;
            }
        }

        /// <summary>Calls the message on the object if its class has it; an IEnumerator it returns
        /// runs as a coroutine. An exception is logged and the frame goes on, as in Unity.</summary>
        internal static bool SendToObject(Object target, string message, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), message, args.Length);
            if (m == null)
                return false;
            try
            {
                object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
                if (result is IEnumerator routine && target is MonoBehaviour mb)
                    Coroutine.Start(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Invoke

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            s_invokes.Add(new Invocation { owner = owner, method = method, at = Time.time + time });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_invokes.Exists(i => i.owner == (object)owner && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            foreach (Invocation inv in s_invokes.ToArray())
            {
                if (!s_invokes.Contains(inv) || Time.time < inv.at)
                    continue;
                s_invokes.Remove(inv);
                if (!inv.owner.m_destroyed && !SendToObject(inv.owner, inv.method))
                    Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Destroy

        internal static void QueueDestroy(Object obj) { s_destroyQueue.Add(obj); }

        static void RunDestroys()
        {
            while (s_destroyQueue.Count > 0)
            {
                Object obj = s_destroyQueue[0];
                s_destroyQueue.RemoveAt(0);
                DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_destroyed)
                return;
            if (obj is GameObject go)
            {
                DestroyTree(go);
                Transform parent = go.transform.m_parent;
                if ((object)parent != null)
                    parent.m_children.Remove(go.transform);
                go.transform.m_parent = null;
            }
            else if (obj is Transform)
                Debug.LogError("Destroying the transform component is not allowed; destroy the GameObject instead.");
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.m_gameObject.m_components.Remove(c);
            }
            else
                obj.m_destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                Disable(mb);
                Coroutine.Stop(mb);
                CancelInvoke(mb, null);
                if (mb.m_awoken)
                    SendToObject(mb, "OnDestroy");
            }
            c.m_destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
                if (!c.m_destroyed)
                    DestroyComponent(c);
            foreach (Transform child in go.transform.m_children.ToArray())
                DestroyTree(child.gameObject);
            go.m_destroyed = true;
            s_objects.Remove(go);
        }

        static void DestroyAll()
        {
            foreach (GameObject go in s_objects.ToArray())
                if (!go.m_destroyed && (object)go.transform.m_parent == null)
                    DestroyNow(go);
            s_objects.Clear();
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Levels and quit

        internal static AsyncOperation QueueLevel(string name, int index, bool additive)
        {
            if (name == null && index >= 0 && index < s_levelNames.Count)
                name = s_levelNames[index];
            if (name == null || !s_levelHooks.ContainsKey(name))
            {
                Debug.LogError("Level '" + (name ?? index.ToString()) + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            s_loads.Add(new LevelLoad { name = name, index = s_levelNames.IndexOf(name), additive = additive, operation = op });
            return op;
        }

        /// <summary>A non-additive load destroys every object not kept by DontDestroyOnLoad; then
        /// the level's hook runs and the scripts get OnLevelWasLoaded(index).</summary>
        static void RunLoads()
        {
            while (s_loads.Count > 0)
            {
                LevelLoad load = s_loads[0];
                s_loads.RemoveAt(0);
                if (!load.additive)
                {
                    foreach (GameObject go in s_objects.ToArray())
                        if (!go.m_destroyed && (object)go.transform.m_parent == null && !Kept(go))
                            DestroyNow(go);
                    Application.loadedLevelName = load.name;
                }
                try
                {
                    s_levelHooks[load.name]();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
                load.operation.Finish();
                foreach (MonoBehaviour mb in ActiveScripts())
                    SendToObject(mb, "OnLevelWasLoaded", load.index);
            }
        }

        static bool Kept(GameObject go)
        {
            if (go.m_keepOnLoad)
                return true;
            foreach (Transform child in go.transform.m_children)
                if (Kept(child.gameObject))
                    return true;
            return false;
        }

        internal static void RequestQuit() { s_quitRequested = true; }
    }
}
