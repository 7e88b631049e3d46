using System;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// One run of the program as the host drives it: the engine stand-in's frames, the host's first scene and level
/// views (examples/Player), the game server stand-in on 127.0.0.1 with a scenario, and the update folder over HTTP,
/// on ports of this machine that were free (a copy of assets/ whose url_config and serverlist.txt name them, so that
/// runs of the tests in several processes at once do not meet).
/// </summary>
sealed class GameRun : IDisposable
{
    public static readonly string Repo = FindRepo();
    /// <summary>The device's persistent data, kept from run to run as a device keeps it (the game's statics live on too).</summary>
    static readonly string Data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
    static readonly int HttpPort = FreePort(), GamePort = FreePort();
    static readonly string Assets = CopyAssets();

    static int FreePort()
    {
        var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static string CopyAssets()
    {
        string to = Data + "-assets", from = Path.Combine(Repo, "assets");
        foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string dest = Path.Combine(to, Path.GetRelativePath(from, f));
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            File.Copy(f, dest);
        }
        string url = Path.Combine(to, "Resources", "url_config.txt"), list = Path.Combine(to, "update", "serverlist.txt");
        File.WriteAllText(url, File.ReadAllText(url).Replace("127.0.0.1:8100", "127.0.0.1:" + HttpPort));
        File.WriteAllText(list, File.ReadAllText(list).Replace("8200", GamePort.ToString()));
        return to;
    }
    readonly StringWriter serverLog_ = new StringWriter();
    public GameServerStandIn Server;

    static string FindRepo()
    {
        var d = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(d.FullName, "Game.slnx"))) d = d.Parent;
        return d.FullName;
    }

    readonly string scenario_;

    /// <summary>A run whose server plays the given scenario of stubs/GameServer/scenarios, on the given platform.</summary>
    public GameRun(bool updateFolder = true, string scenario = "login.json", RuntimePlatform platform = RuntimePlatform.Android)
    {
        scenario_ = scenario;
        UnityEngine.Player.Reset();
        // A run is a new start of the program: the click throttles (wall-clock, e.g. StartGame's 5 s) start afresh.
        ((System.Collections.IDictionary)typeof(OperateCD).GetField("last_", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null)).Clear();
        // The clock starts again at 0, but the shared zero cool-down keeps the end time of the run that made it.
        CoolDownManager.ZeroCD.Reset();
        NoviceGuideUI.CurrentNoviceAction_ = -1;     // nor is a guide step of an earlier run still going
        UnityEngine.Player.LogToConsole = System.Environment.GetEnvironmentVariable("GAME_LOG") == "1";
        Host.Setup(Assets, Data, platform);
        StartServer();
        if (updateFolder) Server.ServeUpdateFolder(Path.Combine(Assets, "update"), HttpPort);
        Host.StartFirstScene();
    }

    public void StartServer()
    {
        Server = new GameServerStandIn(Path.Combine(Repo, "stubs", "GameServer", "scenarios", scenario_), GamePort, serverLog_);
        Server.Start();
    }

    /// <summary>What the server stand-in printed: every message the client sent and every one it answered.</summary>
    public string ServerLog { get { lock (serverLog_) return serverLog_.ToString(); } }

    /// <summary>How many times the server log holds the text.</summary>
    public int Sent(string what)
    {
        string log = ServerLog;
        int n = 0;
        for (int i = log.IndexOf(what); i >= 0; i = log.IndexOf(what, i + 1)) n++;
        return n;
    }

    /// <summary>Runs frames (at most for the given wall-clock seconds) until the condition holds.</summary>
    public bool RunUntil(Func<bool> done, double seconds = 20)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!done())
        {
            if (clock.Elapsed.TotalSeconds > seconds) return false;
            UnityEngine.Player.Frame();
            Thread.Sleep(1);
        }
        return true;
    }

    public void RunFor(double seconds) { RunUntil(() => false, seconds); }

    public bool Level(string name) { return RunUntil(() => Application.loadedLevelName == name); }

    public void Click(string path) { Host.Command("click " + path, TextWriter.Null); }

    /// <summary>Drags the object at one path onto the one at another, as the host's drag command does.</summary>
    public void Drag(string from, string to) { Host.Command("drag " + from + " " + to, TextWriter.Null); }

    /// <summary>Taps the world object at the path, as the host's tap command does.</summary>
    public void Tap(string path) { Host.Command("tap " + path, TextWriter.Null); }

    /// <summary>Types the text into the UIInput at the path, as the host's type command does.</summary>
    public void Type(string path, string text) { Host.Command("type " + path + " " + text, TextWriter.Null); }

    /// <summary>Holds the joystick at (x, y) for the given seconds, as the host's move command does.</summary>
    public void Move(float x, float y, float seconds) { Host.Command(FormattableString.Invariant($"move {x} {y} {seconds}"), TextWriter.Null); }

    public string Screen { get { return Host.Screenshot(); } }

    /// <summary>The object at PATH is there and active.</summary>
    public static bool Shown(string path)
    {
        GameObject go = GameObject.Find(path);
        return go != null && go.activeInHierarchy;
    }

    /// <summary>The server's Misc enter_count (type, id, count), handed to the player as DataHandler does.</summary>
    public static void GiveEnterCount(int type, int id, int count)
    {
        IntPtr ec = Proto.EnterCount.Create();
        Proto.EnterCount.set_type(ec, type); Proto.EnterCount.set_id(ec, id); Proto.EnterCount.set_count(ec, count);
        MainPlayer.Instance.OnSetEnterCount(ec);
        Proto.EnterCount.Free(ec);
    }

    /// <summary>
    /// From the first scene to the server list: the platform sign-in runs by itself at the first login of the
    /// process; at a later one the player presses the start button of the first page.
    /// </summary>
    public void ToServerList()
    {
        if (!RunUntil(() => Shown("Login/GameLoginUI/sever") || Shown("Login/GameLoginUI/loginfirst/StartButton")))
            throw new TimeoutException("no login screen\n" + Screen);
        if (!Shown("Login/GameLoginUI/sever")) Click("Login/GameLoginUI/loginfirst/StartButton");
        if (!RunUntil(() => Shown("Login/GameLoginUI/sever"))) throw new TimeoutException("no server list\n" + Screen);
    }

    /// <summary>From the first scene through the server list to the role selection of a new account.</summary>
    public void LogIn()
    {
        ToServerList();
        Click("Login/GameLoginUI/sever/RecommendTF/Recommendseverpanel/Recommendsevergrid/RecommendSeveritem");
        Click("Login/GameLoginUI/sever/EnterButton");
        if (!Level("RoleSelection")) throw new TimeoutException("no role selection");
    }

    readonly System.Diagnostics.Stopwatch sinceStart_ = new System.Diagnostics.Stopwatch();

    /// <summary>Before a role is started: the game starts a role at most once in 5 seconds (OperateCD "StartGame").</summary>
    public void BeforeStartGame()
    {
        if (sinceStart_.IsRunning) RunUntil(() => sinceStart_.ElapsedMilliseconds > 5100, 10);
        sinceStart_.Restart();
    }

    /// <summary>Logs in, creates a role with the offered random name and enters the world (map 101, city01, unless
    /// the scenario puts the role on the map of another level).</summary>
    public void EnterWorld(string level = "city01")
    {
        LogIn();
        if (!RunUntil(() => GameObject.Find("RoleSelection/RoleSelectUI/create/createRolename").GetComponent<UILabel>().text != ""))
            throw new TimeoutException("no name offered");
        BeforeStartGame();
        Click("RoleSelection/RoleSelectUI/create/CreateButton");
        if (!Level(level) || !RunUntil(() => MainPlayer.Instance != null && ServerLog.Contains("show_player")))
            throw new TimeoutException("not in the world");
    }

    public void Dispose()
    {
        NetworkManager.Disconnect();
        NetworkManager.SetHolding(false);
        Server.Dispose();
        UnityEngine.Player.Reset();
    }
}
