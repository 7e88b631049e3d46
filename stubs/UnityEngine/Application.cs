// Stand-in for the Unity engine: Application (settings the host sets, levels), AsyncOperation, Screen, SystemInfo,
// PlayerPrefs, Debug, Handheld, iPhoneUtils.
//
// Host API:
//   Application.persistentDataPath / dataPath / streamingAssetsPath / temporaryCachePath / platform / version …
//       are plain settable statics (defaults: under Player.AssetsRoot and the temp folder; platform WindowsPlayer).
//   Application.levelNames: the build's level list (index = build index); a level loaded by a name not in it is
//       appended. A level is empty: after the old objects are destroyed, the event Application.levelBuilt(name)
//       runs so the host can create the level's objects, then OnLevelWasLoaded(index) goes to every live object (and to those made while it goes round).
//   Application.quitRequested: set by Application.Quit (after OnApplicationQuit was sent); the host stops on it.
//   Application.openedURLs: every URL passed to OpenURL.
//   Screen.width / height are settable (default 1280 x 720); SystemInfo.* are settable.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, XBOX360 = 10, PS3 = 9, Android = 11, NaCl = 12, LinuxPlayer = 13, FlashPlayer = 15,
        MetroPlayerX86 = 18, MetroPlayerX64 = 19, MetroPlayerARM = 20, WP8Player = 21, BB10Player = 22, TizenPlayer = 23
    }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown, Hungarian = 18 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_isDone;
        internal float m_progress;
        internal int m_startFrame;
        internal string m_level;
        internal int m_levelIndex;
        public bool isDone { get { return m_isDone; } }
        public float progress { get { return m_progress; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;
        internal static AsyncOperation Done() { return new AsyncOperation { m_isDone = true, m_progress = 1f }; }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string s_persistent, s_cache;
        /// <summary>Exists whenever it is read, as on a device.</summary>
        public static string persistentDataPath { get { return Made(s_persistent); } set { s_persistent = value; } }
        static string s_dataPath, s_streamingAssetsPath;
        public static string dataPath { get { return s_dataPath ?? Player.AssetsRoot; } set { s_dataPath = value; } }
        public static string streamingAssetsPath { get { return s_streamingAssetsPath ?? Path.Combine(Player.AssetsRoot, "StreamingAssets"); } set { s_streamingAssetsPath = value; } }
        public static string temporaryCachePath { get { return Made(s_cache); } set { s_cache = value; } }
        static string Made(string dir)
        {
            try { if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir); } catch (IOException) { }
            return dir;
        }
        public static RuntimePlatform platform { get; set; }
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        /// <summary>
        /// Fixed false here, and isPlaying below is fixed true. Unity's isPlaying is false in the
        /// editor outside play mode.
        /// </summary>
        public static bool isWebPlayer { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isLoadingLevel { get; private set; }
        public static int targetFrameRate { get; set; }
        public static bool runInBackground { get; set; }
        public static string version { get; set; }
        /// <summary>
        /// A fixed string, while Unity reports the version of the engine actually running.
        /// </summary>
        public static string unityVersion { get { return "4.6.9f1"; } }
        public static string bundleIdentifier { get; set; }
        public static string productName { get; set; }
        public static string companyName { get; set; }
        public static SystemLanguage systemLanguage { get; set; }
        public static NetworkReachability internetReachability { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; }
        /// <summary>
        /// Both are fixed true. Unity's genuine checks whether the installed application was
        /// altered after it was built.
        /// </summary>
        public static bool genuine { get { return true; } }
        public static bool genuineCheckAvailable { get { return true; } }
        public static bool quitRequested { get; private set; }
        public static readonly List<string> openedURLs = new List<string>();
        public static readonly List<string> levelNames = new List<string>();
        public static string loadedLevelName { get; private set; }
        public static int loadedLevel { get; private set; }
        public static int levelCount { get { return levelNames.Count; } }
        internal static float s_levelLoadTime;

        /// <summary>Runs when a level was loaded and its old objects destroyed, before OnLevelWasLoaded; the host adds the level's objects.</summary>
        public static event Action<string> levelBuilt;
        public static event LogCallback logMessageReceived;
        static LogCallback s_logCallback;

        static Application() { Reset(); }

        internal static void Reset()
        {
            string tmp = Path.Combine(Path.GetTempPath(), "unity-standin");
            s_dataPath = null; s_streamingAssetsPath = null;
            persistentDataPath = Path.Combine(tmp, "persistent");
            temporaryCachePath = Path.Combine(tmp, "cache");
            platform = RuntimePlatform.WindowsPlayer;
            version = "1.0"; bundleIdentifier = "com.company.product"; productName = "product"; companyName = "company";
            systemLanguage = SystemLanguage.Chinese; internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            targetFrameRate = -1; runInBackground = false; quitRequested = false; isLoadingLevel = false;
            openedURLs.Clear(); levelNames.Clear(); Handheld.playedMovies.Clear(); s_async.Clear(); s_pending = null;
            loadedLevelName = ""; loadedLevel = -1; s_levelLoadTime = 0;
            s_logCallback = null; logMessageReceived = null; levelBuilt = null;
        }

        public static void Quit()
        {
            foreach (var o in Player.FindAll(typeof(MonoBehaviour), false)) Messages.Invoke((MonoBehaviour)o, "OnApplicationQuit", null);
            // Sends OnApplicationQuit right away and saves the preferences, but the process keeps
            // running. Unity ends the player itself and ignores Quit in the editor.
            PlayerPrefs.Save();
            quitRequested = true;
        }
        public static void CancelQuit() { quitRequested = false; }
        public static void OpenURL(string url) { openedURLs.Add(url); Debug.Log("OpenURL: " + url); }
        /// <summary>
        /// Both overloads store the same single handler, replacing any earlier one. Here it is
        /// called on whatever thread logs, whereas Unity's non-threaded callback only receives
        /// main-thread messages.
        /// </summary>
        public static void RegisterLogCallback(LogCallback handler) { s_logCallback = handler; }
        public static void RegisterLogCallbackThreaded(LogCallback handler) { s_logCallback = handler; }
        /// <summary>
        /// Writes no file, while Unity saves a PNG screenshot under the given name.
        /// </summary>
        public static void CaptureScreenshot(string filename) { }
        public static void CaptureScreenshot(string filename, int superSize) { }
        public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
        public static bool CanStreamedLevelBeLoaded(int levelIndex) { return levelIndex >= 0 && levelIndex < levelNames.Count; }
        public static float GetStreamProgressForLevel(string levelName) { return 1f; }
        public static float GetStreamProgressForLevel(int levelIndex) { return 1f; }
        public static int streamedBytes { get { return 0; } }

        [ThreadStatic] static bool t_inLog;
        internal static void CallLogCallbacks(string condition, string stackTrace, LogType type)
        {
            if (t_inLog) return;
            t_inLog = true;
            try { s_logCallback?.Invoke(condition, stackTrace, type); logMessageReceived?.Invoke(condition, stackTrace, type); }
            catch (Exception e) { if (Player.LogToConsole) Console.Error.WriteLine("Exception in log callback: " + e); }
            finally { t_inLog = false; }
        }

        // ---- levels ----

        static int IndexOf(string name)
        {
            int i = levelNames.IndexOf(name);
            if (i < 0) { levelNames.Add(name); i = levelNames.Count - 1; }
            return i;
        }
        static string NameOf(int index)
        {
            if (index < 0 || index >= levelNames.Count) throw new ArgumentException("Level index " + index + " couldn't be loaded because it has not been added to the build settings.");
            return levelNames[index];
        }

        static readonly List<AsyncOperation> s_async = new List<AsyncOperation>();
        static AsyncOperation s_pending;

        public static void LoadLevel(string name) { Load(new AsyncOperation { m_level = name, m_levelIndex = IndexOf(name) }); }
        public static void LoadLevel(int index) { Load(new AsyncOperation { m_level = NameOf(index), m_levelIndex = index }); }
        /// <summary>
        /// Additive loading is a full load here: every root object not marked to survive loads is
        /// destroyed. Unity keeps the current scene's objects and adds the new level's objects to
        /// them.
        /// </summary>
        public static void LoadLevelAdditive(string name) { LoadLevel(name); }
        public static void LoadLevelAdditive(int index) { LoadLevel(index); }
        public static AsyncOperation LoadLevelAsync(string name) { return StartAsync(name, IndexOf(name)); }
        public static AsyncOperation LoadLevelAsync(int index) { return StartAsync(NameOf(index), index); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return LoadLevelAsync(name); }
        public static AsyncOperation LoadLevelAdditiveAsync(int index) { return LoadLevelAsync(index); }

        static AsyncOperation StartAsync(string name, int index)
        {
            var op = new AsyncOperation { m_level = name, m_levelIndex = index, m_startFrame = Time.frameCount };
            s_async.Add(op);
            isLoadingLevel = true;
            return op;
        }

        /// <summary>Inside a frame the load happens at the frame's end; outside, at once.</summary>
        static void Load(AsyncOperation op)
        {
            if (Player.InFrame) { s_pending = op; isLoadingLevel = true; }
            else DoLoad(op);
        }

        internal static void StepAsync()
        {
            foreach (var op in s_async.ToArray())
            {
                if (op.m_startFrame == Time.frameCount) continue;
                // Progress climbs 0.3 per step from the frame after the start and is capped at 0.9
                // (0.3, 0.6, 0.9), where Unity reports real loading. At 0.9, with
                // allowSceneActivation set and no load already pending, the operation becomes the
                // pending load that RunPendingLoad carries out, so it is handed over on the third
                // step after LoadLevelAsync. A second ready operation waits at 0.9 for its turn.
                op.m_progress = Math.Min(0.9f, op.m_progress + 0.3f);
                if (op.m_progress >= 0.9f && op.allowSceneActivation && s_pending == null) { s_async.Remove(op); s_pending = op; }
            }
        }

        internal static void RunPendingLoad()
        {
            var op = s_pending;
            if (op == null) return;
            s_pending = null;
            DoLoad(op);
        }

        static void DoLoad(AsyncOperation op)
        {
            isLoadingLevel = true;
            foreach (var go in Player.s_objects.ToArray())
                if (!go.m_destroyed && go.transform.parent == null && !go.m_dontDestroy) Player.DestroyNow(go);
            loadedLevelName = op.m_level;
            loadedLevel = op.m_levelIndex;
            s_levelLoadTime = Time.time;
            try { levelBuilt?.Invoke(op.m_level); } catch (Exception e) { Debug.LogException(e); }
            isLoadingLevel = s_async.Count > 0;
            op.m_progress = 1f; op.m_isDone = true;
            // Behaviours made while the message goes round (the windows a level's handler opens) hear it too, once each.
            var told = new HashSet<MonoBehaviour>();
            for (bool more = true; more; )
            {
                more = false;
                foreach (var o in Player.FindAll(typeof(MonoBehaviour), false))
                    if (told.Add((MonoBehaviour)o)) { more = true; Messages.Invoke((MonoBehaviour)o, "OnLevelWasLoaded", op.m_levelIndex); }
            }
        }
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public sealed class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
        public static float dpi { get; set; }
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; }
        public static ScreenOrientation orientation { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static bool showCursor { get; set; }
        public static bool lockCursor { get; set; }
        /// <summary>
        /// The refresh rate is always 60 and resolutions holds only the current size. Unity reports
        /// the display's real rate and every supported mode.
        /// </summary>
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        /// <summary>
        /// The refresh-rate argument is ignored.
        /// </summary>
        public static void SetResolution(int w, int h, bool full, int refresh) { SetResolution(w, h, full); }
        static Screen() { Reset(); }
        internal static void Reset() { width = 1280; height = 720; dpi = 160f; fullScreen = true; sleepTimeout = SleepTimeout.SystemSetting; orientation = ScreenOrientation.LandscapeLeft; showCursor = true; }
    }

    public static class SystemInfo
    {
        public static string deviceModel { get; set; } = "PC";
        public static string deviceName { get; set; } = Environment.MachineName;
        /// <summary>
        /// The same fixed value on every machine unless the host sets it, whereas Unity gives each
        /// device its own identifier.
        /// </summary>
        public static string deviceUniqueIdentifier { get; set; } = "0123456789abcdef0123456789abcdef";
        public static DeviceType deviceType { get; set; } = DeviceType.Desktop;
        public static string operatingSystem { get; set; } = Environment.OSVersion.ToString();
        public static string processorType { get; set; } = System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString();
        public static int processorCount { get; set; } = Environment.ProcessorCount;
        public static int systemMemorySize { get; set; } = 2048;
        public static int graphicsMemorySize { get; set; } = 512;
        public static string graphicsDeviceName { get; set; } = "Stand-in";
        public static string graphicsDeviceVendor { get; set; } = "Stand-in";
        public static string graphicsDeviceVersion { get; set; } = "OpenGL ES 2.0";
        public static int graphicsDeviceID { get; set; }
        public static int graphicsDeviceVendorID { get; set; }
        public static int graphicsShaderLevel { get; set; } = 30;
        public static bool supportsImageEffects { get; set; } = true;
        public static bool supportsRenderTextures { get; set; } = true;
        public static bool supportsShadows { get; set; } = true;
        public static bool supportsVibration { get; set; }
        public static bool supportsAccelerometer { get; set; }
        public static bool supportsGyroscope { get; set; }
        public static bool supportsLocationService { get; set; }
        public static int maxTextureSize { get; set; } = 4096;
        /// <summary>
        /// Always true, while Unity answers false for formats the graphics device lacks.
        /// </summary>
        public static bool SupportsRenderTextureFormat(RenderTextureFormat f) { return true; }
    }

    /// <summary>Preferences kept in memory; Save() writes them to persistentDataPath/PlayerPrefs.json, read back on first use.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_prefs;
        static Dictionary<string, object> Prefs
        {
            get
            {
                if (s_prefs != null) return s_prefs;
                s_prefs = new Dictionary<string, object>();
                try
                {
                    string f = FilePath();
                    if (File.Exists(f))
                        foreach (var p in JsonDocument.Parse(File.ReadAllText(f)).RootElement.EnumerateObject())
                        {
                            var v = p.Value;
                            s_prefs[p.Name] = v.ValueKind == JsonValueKind.String ? v.GetString() : v.TryGetInt32(out int i) ? (object)i : (float)v.GetDouble();
                        }
                }
                catch (Exception e) { Debug.LogWarning("PlayerPrefs: " + e.Message); }
                return s_prefs;
            }
        }
        static string FilePath() { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        static T Get<T>(string key, T def) { object v; return Prefs.TryGetValue(key, out v) && v is T t ? t : def; }
        public static void SetInt(string key, int value) { Prefs[key] = value; }
        public static void SetFloat(string key, float value) { Prefs[key] = value; }
        public static void SetString(string key, string value) { Prefs[key] = value ?? ""; }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int def) { return Get(key, def); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static float GetFloat(string key, float def) { return Get(key, def); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string def) { return Get(key, def); }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { Prefs.Remove(key); }
        public static void DeleteAll() { s_prefs = new Dictionary<string, object>(); }
        public static void Save()
        {
            try
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                File.WriteAllText(FilePath(), JsonSerializer.Serialize(Prefs));
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs.Save: " + e.Message); }
        }
    }

    public static class Debug
    {
        public static bool isDebugBuild { get; set; } = true;
        public static bool developerConsoleVisible { get; set; }
        public static void Log(object message) { Write(message, LogType.Log); }
        public static void Log(object message, Object context) { Write(message, LogType.Log); }
        public static void LogWarning(object message) { Write(message, LogType.Warning); }
        public static void LogWarning(object message, Object context) { Write(message, LogType.Warning); }
        public static void LogError(object message) { Write(message, LogType.Error); }
        public static void LogError(object message, Object context) { Write(message, LogType.Error); }
        public static void LogFormat(string format, params object[] args) { Write(string.Format(format, args), LogType.Log); }
        public static void LogWarningFormat(string format, params object[] args) { Write(string.Format(format, args), LogType.Warning); }
        public static void LogErrorFormat(string format, params object[] args) { Write(string.Format(format, args), LogType.Error); }
        public static void LogException(Exception e) { LogException(e, null); }
        public static void LogException(Exception e, Object context)
        {
            string cond = e.GetType().Name + ": " + e.Message;
            if (Player.LogToConsole) Console.Error.WriteLine(e.ToString());
            Application.CallLogCallbacks(cond, e.StackTrace ?? "", LogType.Exception);
        }
        public static void Assert(bool condition) { if (!condition) Write("Assertion failed", LogType.Assert); }
        public static void Assert(bool condition, string message) { if (!condition) Write(message, LogType.Assert); }
        public static void Break() { }
        public static void ClearDeveloperConsole() { }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }

        static void Write(object message, LogType type)
        {
            string s = message == null ? "Null" : message.ToString();
            if (Player.LogToConsole)
            {
                if (type == LogType.Log) Console.WriteLine(s);
                else Console.Error.WriteLine((type == LogType.Warning ? "Warning: " : "Error: ") + s);
            }
            Application.CallLogCallbacks(s, type == LogType.Error || type == LogType.Assert ? Environment.StackTrace : "", type);
        }
    }

    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }
    public enum FullScreenMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }
    public enum iPhoneMovieControlMode { Full = 0, Minimal = 1, CancelOnTouch = 2, Hidden = 3 }
    public enum iPhoneMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }
    public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }
    public enum iOSActivityIndicatorStyle { DontShow = -1, WhiteLarge = 0, White = 1, Gray = 2 }

    /// <summary>Movies are not shown: a movie call is recorded in playedMovies and returns at once, as if it had played to the end.</summary>
    public static class Handheld
    {
        public static readonly List<string> playedMovies = new List<string>();
        public static bool use32BitDisplayBuffer { get; set; }
        public static bool PlayFullScreenMovie(string path) { playedMovies.Add(path); return true; }
        public static bool PlayFullScreenMovie(string path, Color bg) { return PlayFullScreenMovie(path); }
        public static bool PlayFullScreenMovie(string path, Color bg, FullScreenMovieControlMode c) { return PlayFullScreenMovie(path); }
        public static bool PlayFullScreenMovie(string path, Color bg, FullScreenMovieControlMode c, FullScreenMovieScalingMode s) { return PlayFullScreenMovie(path); }
        /// <summary>
        /// Does nothing, while Unity makes the device vibrate.
        /// </summary>
        public static void Vibrate() { }
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void SetActivityIndicatorStyle(iOSActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() { }
        public static void StopActivityIndicator() { }
    }

    public static class iPhoneUtils
    {
        /// <summary>
        /// As in Handheld, the movie is only recorded and the call returns at once. Unity plays it
        /// full screen.
        /// </summary>
        public static void PlayMovie(string path, Color bg) { Handheld.playedMovies.Add(path); }
        public static void PlayMovie(string path, Color bg, iPhoneMovieControlMode c) { Handheld.playedMovies.Add(path); }
        public static void PlayMovie(string path, Color bg, iPhoneMovieControlMode c, iPhoneMovieScalingMode s) { Handheld.playedMovies.Add(path); }
        public static void PlayMovieURL(string url, Color bg) { Handheld.playedMovies.Add(url); }
        public static void PlayMovieURL(string url, Color bg, iPhoneMovieControlMode c) { Handheld.playedMovies.Add(url); }
        public static void PlayMovieURL(string url, Color bg, iPhoneMovieControlMode c, iPhoneMovieScalingMode s) { Handheld.playedMovies.Add(url); }
        public static void Vibrate() { }
        public static bool isApplicationGenuine { get { return true; } }
        public static bool isApplicationGenuineAvailable { get { return true; } }
    }
}
