// Stand-in for the Unity engine: the player loop, driven by the host.
//
// Host API:
//   Player.DeltaTime = 1f / 30f;   // seconds each frame advances (unscaled); default 1/30 s
//   Player.Frame();                // runs ONE frame, in Unity's order:
//       Time.frameCount/time/deltaTime/realtimeSinceStartup advance; Input's one-frame states (GetKeyDown…) roll;
//       Start of components enabled since the last frame; FixedUpdate; Update; built-in components (NavMeshAgent,
//       Animation, …); coroutines (yield null / WaitForSeconds / WWW / AsyncOperation / nested); Invoke and
//       InvokeRepeating that are due; LoadLevelAsync progress; LateUpdate; WaitForEndOfFrame coroutines; then the
//       pending Destroy calls and a pending LoadLevel.
//   Player.RunFrames(n);           // n frames
//   Player.RunUntil(cond, max);    // frames until cond() is true (true) or max frames ran (false)
//   Player.Reset();                // for tests: destroys every object, clears time, input, settings, asset caches,
//                                  // the Java registry and Application's event handlers (levelBuilt, log callbacks)
//   Player.WaitForDownloads = true; // default: a frame whose coroutines wait on an unfinished WWW blocks until it is
//                                   // done (its own timeout, 30 s), so runs do not depend on download speed
//   Player.LogToConsole = false;   // Debug.Log* stop writing to the console (the log callback still gets them)
//   Player.AssetsRoot = ".../assets";   // Resources.Load reads <AssetsRoot>/Resources (see Assets.cs)
//   Player.FindType("UILabel");    // a class by simple or full name in any loaded or referenced assembly
// Other host settings: Application.* paths/platform/levelNames/levelBuilt/quitRequested (Application.cs), Screen.*,
// SystemInfo.*, Input.Set*/PressKey/Click/SetTouches/TypeText (Input.cs), AndroidJavaClass.Register (Android.cs),
// the view format (Views.cs). Camera.main is the first enabled camera tagged "MainCamera".
// Exceptions thrown by game code inside a frame are logged (Debug.LogException) and the frame goes on, as in Unity.
// Time is deterministic: realtimeSinceStartup also advances by DeltaTime per frame (plus Player.AdvanceRealtime),
// unless Player.RealTimeClock = true, when it is the wall-clock time since the first frame or reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public static float DeltaTime = 1f / 30f;
        static string s_assetsRoot;
        /// <summary>The game's assets folder (Resources/, res/). Default: the nearest "assets" folder holding Resources, up from the current directory.</summary>
        public static string AssetsRoot
        {
            get
            {
                if (s_assetsRoot != null) return s_assetsRoot;
                for (var d = new System.IO.DirectoryInfo(System.IO.Directory.GetCurrentDirectory()); d != null; d = d.Parent)
                {
                    string a = System.IO.Path.Combine(d.FullName, "assets");
                    if (System.IO.Directory.Exists(System.IO.Path.Combine(a, "Resources"))) return a;
                }
                return System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "assets");
            }
            set { s_assetsRoot = value; }
        }
        public static bool LogToConsole = true;
        public static bool WaitForDownloads = true;
        public static bool RealTimeClock;
        internal static readonly System.Diagnostics.Stopwatch s_clock = System.Diagnostics.Stopwatch.StartNew();
        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
        static bool s_inFrame;

        internal class InvokeEntry { public MonoBehaviour owner; public string method; public float due, repeat; }

        public static bool InFrame { get { return s_inFrame; } }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) Frame(); }
        public static bool RunUntil(Func<bool> cond, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++) { if (cond()) return true; Frame(); }
            return cond();
        }
        /// <summary>Adds wall-clock seconds to realtimeSinceStartup without running a frame.</summary>
        public static void AdvanceRealtime(float seconds) { Time.s_realtime += seconds; }

        public static void Frame()
        {
            // What the host did between frames (a click) the engine does inside a frame: its deferred destroys
            // take effect at that frame's end, before the next frame's Update.
            RunDestroys();
            s_inFrame = true;
            try
            {
                Time.s_frameCount++;
                Time.s_unscaledDeltaTime = DeltaTime;
                Time.s_deltaTime = DeltaTime * Time.timeScale;
                Time.s_time += Time.s_deltaTime;
                Time.s_unscaledTime += DeltaTime;
                Time.s_realtime += DeltaTime;
                Input.NextFrame();

                var live = LiveBehaviours();
                foreach (var mb in live)
                    if (!mb.m_started && mb.m_onEnabled && !mb.m_destroyed) { mb.m_started = true; Messages.Invoke(mb, "Start", null); }
                Call(live, "FixedUpdate");
                Call(live, "Update");
                foreach (var go in s_objects.ToArray())
                    if (!go.m_destroyed && go.activeInHierarchy)
                        foreach (var c in go.m_components.ToArray()) if (!c.m_destroyed && !(c is MonoBehaviour)) Safe(c.EngineUpdate);
                if (WaitForDownloads) Coroutines.WaitForDownloads();
                Coroutines.Run(false);
                RunInvokes();
                Application.StepAsync();
                Call(LiveBehaviours(), "LateUpdate");
                Coroutines.Run(true);
                RunDestroys();
                Application.RunPendingLoad();
            }
            finally { s_inFrame = false; }
        }

        static void Safe(Action a) { try { a(); } catch (Exception e) { Debug.LogException(e); } }

        static List<MonoBehaviour> LiveBehaviours()
        {
            var l = new List<MonoBehaviour>();
            foreach (var go in s_objects.ToArray())
                if (!go.m_destroyed && go.activeInHierarchy)
                    foreach (var c in go.m_components) if (c is MonoBehaviour mb && mb.m_onEnabled) l.Add(mb);
            return l;
        }

        static void Call(List<MonoBehaviour> l, string message)
        {
            foreach (var mb in l)
                if (mb.m_onEnabled && mb.m_started && !mb.m_destroyed) Messages.Invoke(mb, message, null);
        }

        public static void Reset()
        {
            foreach (var go in s_objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            s_objects.Clear(); s_invokes.Clear(); s_destroys.Clear(); Coroutines.s_all.Clear();
            Time.Reset(); Input.Reset(); Application.Reset(); Screen.Reset(); PlayerPrefs.DeleteAll(); Resources.Reset();
            AndroidJavaClass.s_registry.Clear();
            DeltaTime = 1f / 30f; WaitForDownloads = true; RealTimeClock = false; s_clock.Restart();
        }

        // ---- life cycle ----

        internal static void AwakeAndEnable(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.m_destroyed) return;
            if (!mb.m_awoken) { mb.m_awoken = true; Messages.Invoke(mb, "Awake", null); }
            if (mb.m_enabled && !mb.m_onEnabled && !mb.m_destroyed && mb.m_go.activeInHierarchy) { mb.m_onEnabled = true; Messages.Invoke(mb, "OnEnable", null); }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.m_onEnabled) return;
            mb.m_onEnabled = false;
            Messages.Invoke(mb, "OnDisable", null);
        }

        /// <summary>go's activeInHierarchy changed; runs Awake/OnEnable or OnDisable down the tree.</summary>
        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (nowActive)
            {
                if (!go.activeInHierarchy) return;
                foreach (var c in go.m_components.ToArray()) if (go.activeInHierarchy) AwakeAndEnable(c);
                foreach (var t in go.transform.m_children.ToArray()) if (t.m_go.m_activeSelf) ActivationChanged(t.m_go, true);
            }
            else
            {
                foreach (var c in go.m_components.ToArray())
                    if (c is MonoBehaviour mb) { Disable(mb); Coroutines.Stop(mb, x => true); }
                foreach (var t in go.transform.m_children.ToArray()) if (t.m_go.m_activeSelf) ActivationChanged(t.m_go, false);
            }
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.m_enabled) AwakeAndEnable(mb); else Disable(mb);
        }

        /// <summary>Moves a tree into the scene (clones, children of scene objects) or out of it (children of templates).</summary>
        internal static void SetInScene(GameObject root, bool inScene)
        {
            foreach (var t in root.transform.SelfAndDescendants())
            {
                if (t.m_go.m_inScene == inScene) continue;
                t.m_go.m_inScene = inScene;
                if (inScene) s_objects.Add(t.m_go); else s_objects.Remove(t.m_go);
            }
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object obj, float t)
        {
            if (obj is GameObject go && !go.m_inScene && !s_inFrame) { DestroyNow(obj); return; }
            s_destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, t)));
        }

        static void RunDestroys()
        {
            foreach (var d in s_destroys.ToArray())
                if (d.Value <= Time.time) { s_destroys.Remove(d); if (d.Key) DestroyNow(d.Key); }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                bool active = go.activeInHierarchy;
                if (active) ActivationChanged(go, false);
                var tree = new List<Transform>(go.transform.SelfAndDescendants());
                foreach (var t in tree)
                    foreach (var c in t.m_go.m_components.ToArray())
                        if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed) { Messages.Invoke(mb, "OnDestroy", null); }
                if (go.transform.m_parent != null) go.transform.m_parent.m_children.Remove(go.transform);
                go.transform.m_parent = null;
                foreach (var t in tree)
                {
                    foreach (var c in t.m_go.m_components) Forget(c);
                    t.m_go.m_destroyed = true;
                    s_objects.Remove(t.m_go);
                }
            }
            else if (obj is Transform)
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb) { Disable(mb); if (mb.m_awoken) Messages.Invoke(mb, "OnDestroy", null); }
                Forget(c);
                if (c.m_go != null) c.m_go.m_components.Remove(c);
            }
            else obj.m_destroyed = true;
        }

        static void Forget(Component c)
        {
            c.m_destroyed = true;
            if (c is MonoBehaviour mb) { Coroutines.Stop(mb, x => true); s_invokes.RemoveAll(i => i.owner == (object)mb); }
        }

        // ---- invoke ----

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            if (Messages.Find(mb.GetType(), method, null) == null) { Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + method + " couldn't be called."); return; }
            s_invokes.Add(new InvokeEntry { owner = mb, method = method, due = Time.time + Math.Max(0f, time), repeat = repeat });
        }

        static void RunInvokes()
        {
            foreach (var i in s_invokes.ToArray())
            {
                if (!s_invokes.Contains(i) || i.due > Time.time) continue;
                if (i.owner.m_destroyed) { s_invokes.Remove(i); continue; }
                if (i.repeat < 0f) s_invokes.Remove(i); else i.due += Math.Max(i.repeat, 1e-4f);
                Messages.Invoke(i.owner, i.method, null);
            }
        }

        // ---- finding ----

        internal static Object[] FindAll(Type type, bool includeInactive)
        {
            var l = new List<Object>();
            foreach (var go in s_objects.ToArray())
            {
                if (go.m_destroyed || !(includeInactive || go.activeInHierarchy)) continue;
                if (type.IsInstanceOfType(go)) l.Add(go);
                foreach (var c in go.m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) l.Add(c);
            }
            return l.ToArray();
        }

        internal static GameObject FindGameObject(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rootOnly = name[0] == '/';
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (var go in s_objects.ToArray())
            {
                if (go.m_destroyed || !go.activeInHierarchy || go.name != parts[0]) continue;
                if (rootOnly && go.transform.m_parent != null) continue;
                if (parts.Length == 1) return go;
                var t = go.transform.Find(parts[1]);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        static bool s_loadedRefs;
        /// <summary>Loads every assembly the program references (directly or not), so views find the game's and NGUI's classes.</summary>
        static void LoadReferencedAssemblies()
        {
            if (s_loadedRefs) return;
            s_loadedRefs = true;
            var seen = new HashSet<string>();
            var todo = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            while (todo.Count > 0)
            {
                var a = todo.Dequeue();
                if (!seen.Add(a.FullName)) continue;
                foreach (var n in a.GetReferencedAssemblies())
                {
                    if (seen.Contains(n.FullName) || n.Name.StartsWith("System") || n.Name.StartsWith("Microsoft") || n.Name == "netstandard" || n.Name == "mscorlib") continue;
                    try { todo.Enqueue(Assembly.Load(n)); } catch (Exception) { seen.Add(n.FullName); }
                }
            }
        }

        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();
        /// <summary>A Component (or other) type by simple or full name, in every loaded assembly.</summary>
        public static Type FindType(string name)
        {
            Type r;
            if (s_types.TryGetValue(name, out r)) return r;
            LoadReferencedAssemblies();
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (var t in types)
                    if (t != null && (t.FullName == name || t.Name == name) && (r == null || typeof(Object).IsAssignableFrom(t))) r = t;
            }
            if (r != null) s_types[name] = r;
            return r;
        }
    }

    public static class Time
    {
        internal static float s_time, s_deltaTime, s_unscaledDeltaTime, s_unscaledTime, s_realtime;
        internal static int s_frameCount;
        public static float time { get { return s_time; } }
        public static float deltaTime { get { return s_deltaTime; } }
        public static float smoothDeltaTime { get { return s_deltaTime; } }
        public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }
        public static float unscaledTime { get { return s_unscaledTime; } }
        public static float timeSinceLevelLoad { get { return s_time - Application.s_levelLoadTime; } }
        public static float realtimeSinceStartup { get { return Player.RealTimeClock ? (float)Player.s_clock.Elapsed.TotalSeconds : s_realtime; } }
        public static int frameCount { get { return s_frameCount; } }
        public static int renderedFrameCount { get { return s_frameCount; } }
        public static float fixedTime { get { return s_time; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.333f;
        public static float timeScale { get; set; } = 1f;
        public static int captureFramerate { get; set; }
        internal static void Reset() { s_time = s_deltaTime = s_unscaledDeltaTime = s_unscaledTime = s_realtime = 0; s_frameCount = 0; timeScale = 1f; }
    }
}
