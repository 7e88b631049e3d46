// The host's part of the engine player, and no more: sets the paths and the platform (PLAYER_PLATFORM, default
// Android), creates the first scene's object, adds the UI root view when the Login or RoleSelection level loads
// (engine scenes are not written), runs frames, and reads typed commands:
//   click PATH        click a GameObject by path, as NGUI's UICamera delivers it (OnPress, OnClick); a segment
//                     NAME#N names the N-th (from 1) of the objects named NAME there, as print shows where names repeat
//   drag FROM TO      drag the GameObject at FROM onto the one at TO, as NGUI's UICamera delivers it (OnPress on FROM,
//                     OnDrag deltas to FROM, released over TO: OnPress(false) on FROM, OnDrop(FROM) on TO)
//   tap PATH          a tap on a world object: the touch (and the mouse it stands for) pressed at the object's point
//                     on the main camera's screen for one frame, released the next, over no UI
//   move X Y SECONDS  hold the joystick at X (Horizontal) and Y (Vertical), each -1..1, for the given seconds
//   type PATH TEXT    type TEXT into the UIInput at PATH
//   key NAME          press a key (a KeyCode name, e.g. Escape)
//   wait SECONDS      let the game run
//   print             what is on screen: the active windows and their label texts
//   quit
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Host
{
    /// <summary>The UI root view of each level that has one (engine scenes are not written).</summary>
    public static readonly Dictionary<string, string> LevelViews = new Dictionary<string, string>
    {
        { "Login", "UI/Levels/Login" }, { "RoleSelection", "UI/Levels/RoleSelection" },
    };

    /// <summary>Sets up the player as the engine would before the first scene: paths, platform, the SDK's Java side.</summary>
    public static void Setup(string assets, string data, RuntimePlatform platform = RuntimePlatform.Android)
    {
        UnityEngine.Player.AssetsRoot = assets;
        Application.persistentDataPath = data;
        Application.dataPath = assets;
        Application.streamingAssetsPath = assets;
        Application.platform = platform;
        PlatformSdkStandIn.Install();
        Application.levelBuilt += level =>
        {
            string view;
            if (LevelViews.TryGetValue(level, out view))
            {
                GameObject root = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(view));
                root.name = System.IO.Path.GetFileName(view);
            }
        };
    }

    /// <summary>The first scene: the LevelSelect object with the loading view its inspector field points at.</summary>
    public static void StartFirstScene()
    {
        GameObject loading = new GameObject("Loading");
        loading.SetActive(false);
        GameObject go = new GameObject("LevelSelect");
        go.AddComponent<LevelSelect>().loadParent_ = loading;
    }

    public static GameObject Find(string path)
    {
        GameObject go = path.Contains('#') ? FindNth(path.Split('/')) : GameObject.Find(path);
        if (go == null || !go.activeInHierarchy) throw new ArgumentException("no object " + path);
        return go;
    }

    /// <summary>Presses and releases a touch at the object's point on screen (its collider's centre), one frame each.</summary>
    static void Tap(GameObject go)
    {
        Collider c = go.GetComponentInChildren<Collider>();
        Vector3 p = Camera.main.WorldToScreenPoint(c != null ? c.bounds.center : go.transform.position);
        UICamera.SimulatePress(null, true);     // NGUI's ray cast finds no widget there
        Input.SetMousePosition(p);
        foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
        {
            Input.SetTouches(new Touch(0, p, phase));
            Input.SetMouseButton(0, phase == TouchPhase.Began);
            UnityEngine.Player.Frame();
        }
    }

    /// <summary>Where the object is on screen, through the UI camera that draws its layer (its position without one).</summary>
    static Vector2 ScreenPoint(GameObject go)
    {
        UICamera ui = UICamera.FindCameraForLayer(go.layer);
        Vector3 p = go.transform.position;
        return ui != null && ui.cachedCamera != null ? (Vector2)ui.cachedCamera.WorldToScreenPoint(p) : new Vector2(p.x, p.y);
    }

    /// <summary>A path whose segments may be NAME#N: the N-th of the same-named roots or children (NAME alone is the first).</summary>
    static GameObject FindNth(string[] segments)
    {
        Transform t = null;
        foreach (string segment in segments)
        {
            int hash = segment.LastIndexOf('#'), n = 1;
            string name = hash < 0 ? segment : segment.Substring(0, hash);
            if (hash >= 0) n = int.Parse(segment.Substring(hash + 1));
            List<Transform> named = (t == null ? Roots() : t.Cast<Transform>()).Where(c => c.name == name).ToList();
            if (named.Count < n) return null;
            t = named[n - 1];
        }
        return t != null ? t.gameObject : null;
    }

    static IEnumerable<Transform> Roots()
    {
        return UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.activeInHierarchy && g.transform.parent == null).Select(g => g.transform);
    }

    /// <summary>Runs one typed command; false for quit.</summary>
    public static bool Command(string line, TextWriter output)
    {
        string[] parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return true;
        switch (parts[0])
        {
            case "click": UICamera.SimulateClick(Find(parts[1])); break;
            case "drag":
                GameObject from = Find(parts[1]), to = Find(parts[2]);
                Vector2 delta = ScreenPoint(to) - ScreenPoint(from);
                UICamera.SimulateDrag(from, delta != Vector2.zero ? delta : Vector2.one, to, 5);   // a drag moves, even between widgets at one point
                break;
            case "tap": Tap(Find(parts[1])); break;
            case "move":
                string[] xys = parts.Skip(1).SelectMany(p => p.Split(' ')).ToArray();
                Input.SetAxis("Horizontal", Number(xys[0]));
                Input.SetAxis("Vertical", Number(xys[1]));
                RunFor(Number(xys[2]));
                Input.SetAxis("Horizontal", 0f);
                Input.SetAxis("Vertical", 0f);
                break;
            case "type":
                UIInput input = Find(parts[1]).GetComponent<UIInput>();
                input.text = parts.Length > 2 ? parts[2] : "";
                break;
            case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), parts[1], true)); break;
            case "wait": RunFor(Number(parts[1])); break;
            case "print": output.Write(Screenshot()); break;
            case "quit": Application.Quit(); return false;
            default: output.WriteLine("unknown command: " + parts[0]); break;
        }
        return !Application.quitRequested;
    }

    static float Number(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

    /// <summary>Runs frames in step with the wall clock for the given seconds.</summary>
    public static void RunFor(float seconds)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        for (int frames = 1; clock.Elapsed.TotalSeconds < seconds && !Application.quitRequested; frames++)
        {
            UnityEngine.Player.Frame();
            int ms = (int)(UnityEngine.Player.DeltaTime * 1000 * frames - clock.ElapsedMilliseconds);
            if (ms > 0) Thread.Sleep(Math.Min(ms, 50));
        }
    }

    /// <summary>The active windows (the top objects of the scene) and the texts of their active labels.</summary>
    public static string Screenshot()
    {
        var sb = new StringBuilder();
        sb.AppendLine("level: " + Application.loadedLevelName);
        foreach (Transform root in Roots())
        {
            UILabel[] labels = root.GetComponentsInChildren<UILabel>(false);
            if (labels.Length == 0) continue;
            sb.AppendLine("[" + Segment(root) + "]");
            foreach (UILabel l in labels)
                if (!string.IsNullOrEmpty(l.text)) sb.AppendLine("  " + Path(l.transform) + ": " + l.text.Replace("\n", " | "));
        }
        return sb.ToString();
    }

    static string Path(Transform t)
    {
        return t.parent == null ? Segment(t) : Path(t.parent) + "/" + Segment(t);
    }

    /// <summary>The object's name, with #N when it is the N-th (N > 1) of the same-named roots or children.</summary>
    static string Segment(Transform t)
    {
        int n = (t.parent == null ? Roots() : t.parent.Cast<Transform>()).TakeWhile(c => c != t).Count(c => c.name == t.name) + 1;
        return n > 1 ? t.name + "#" + n : t.name;
    }
}

static class Program
{
    static int Main(string[] args)
    {
        string assets = args.Length > 0 ? args[0] : "assets";
        string data = args.Length > 1 ? args[1] : System.IO.Path.Combine(System.IO.Path.GetTempPath(), "player-data");
        // The device the player stands for: PLAYER_PLATFORM names a RuntimePlatform (e.g. WindowsPlayer, where F1 opens
        // the log window); Android when unset.
        string platform = Environment.GetEnvironmentVariable("PLAYER_PLATFORM");
        Host.Setup(System.IO.Path.GetFullPath(assets), data, string.IsNullOrEmpty(platform) ? RuntimePlatform.Android : (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), platform, true));
        Host.StartFirstScene();
        var commands = new BlockingCollection<string>();
        new Thread(() => { string l; while ((l = Console.ReadLine()) != null) commands.Add(l); commands.Add("quit"); }) { IsBackground = true }.Start();
        while (true)
        {
            string line;
            if (commands.TryTake(out line) && !Host.Command(line, Console.Out)) break;
            Host.RunFor(UnityEngine.Player.DeltaTime);
            if (Application.quitRequested) break;
        }
        return 0;
    }
}
