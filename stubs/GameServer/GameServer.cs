// Stand-in for the game server (a game server is not rebuilt): a TCP listener on 127.0.0.1 that frames packets as
// NetworkManager reads them (u16 length of the whole packet, u16 guard flag, u16 protocol id, body; little-endian),
// prints every message the client sends, and sends what the scenario file lists. It holds no game rules and no
// answers of its own. It also serves the update folder (version.txt, serverlist.txt, announced.txt) over HTTP.
//
// Scenario (JSON):
//   "protocols": { "1": "Login", ... }          class (path under Proto) of each id the client sends, to print it
//   "classes": { "Login.login": "Login.AccountLogin" }   class of a sub-message whose field name does not tell it
//   "on_connect": [ action, ... ]               sent when a client connects
//   "rules": [ { "pid": 1, "has": "login", "where": { "subid": 2 }, "send": [ action, ... ] } ]   when the client
//                                                sends pid 1 with that sub-message present and those int fields ("a.b": b inside a)
//   "ping": { "seconds": 30, "send": [ action, ... ] }                                 sent every n seconds
//   "include": "login.json"                     another scenario (beside this one) whose entries come first; a rule
//                                                with "replace": true takes the place of its rule of the same pid and "has"
// An action is a message { "pid": 201, "class": "DBPlayer", "fields": { ... } } (fields as ProtoText.Fill takes
// them) or { "disconnect": true } (the connection drops: it is reset, as a lost link is). In a rule's answer a value
// "$create.name" is that field of the request it answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using LitJson;

public class GameServerStandIn : IDisposable
{
    [DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
    static extern ushort BuildDogFlag(uint count, uint mask);

    readonly JsonData scenario_;
    readonly TextWriter log_;
    readonly TcpListener listener_;
    HttpListener http_;
    volatile bool stopped_;
    readonly List<TcpClient> clients_ = new List<TcpClient>();

    public int Port { get { return ((IPEndPoint)listener_.LocalEndpoint).Port; } }

    public GameServerStandIn(string scenarioPath, int port, TextWriter log)
    {
        scenario_ = Load(scenarioPath);
        log_ = log;
        listener_ = new TcpListener(IPAddress.Loopback, port);
        if (scenario_.Keys.Contains("classes"))
            foreach (string k in scenario_["classes"].Keys) ProtoText.Hints[k] = (string)scenario_["classes"][k];
    }

    /// <summary>A scenario with the entries of the one it includes put first.</summary>
    static JsonData Load(string path)
    {
        JsonData s = JsonMapper.ToObject(File.ReadAllText(path));
        if (!s.Keys.Contains("include")) return s;
        JsonData merged = Load(Path.Combine(Path.GetDirectoryName(path), (string)s["include"]));
        foreach (string key in s.Keys)
        {
            JsonData v = s[key];
            if (key == "include") continue;
            if (!merged.Keys.Contains(key) || !(v.IsArray || v.IsObject) || key == "ping") merged[key] = v;
            else if (v.IsArray) foreach (JsonData e in v) Add(merged[key], e);
            else foreach (string k in v.Keys) merged[key][k] = v[k];
        }
        return merged;
    }

    /// <summary>Adds a rule; one marked "replace" takes the place of the first included rule of its pid and sub-message.</summary>
    static void Add(JsonData rules, JsonData rule)
    {
        if (rule.Keys.Contains("replace"))
            for (int i = 0; i < rules.Count; i++)
                if ((int)rules[i]["pid"] == (int)rule["pid"] && rules[i].Keys.Contains("has") && (string)rules[i]["has"] == (string)rule["has"])
                {
                    rules[i] = rule;
                    return;
                }
        rules.Add(rule);
    }

    public void Start()
    {
        listener_.Start();
        new Thread(AcceptLoop) { IsBackground = true }.Start();
        Log("game server on 127.0.0.1:{0}", Port);
    }

    /// <summary>Serves the files of a folder at http://127.0.0.1:port/.</summary>
    public void ServeUpdateFolder(string folder, int port)
    {
        http_ = new HttpListener();
        http_.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        http_.Start();
        Log("update folder {0} on http://127.0.0.1:{1}/", folder, port);
        new Thread(() =>
        {
            while (!stopped_)
            {
                HttpListenerContext ctx;
                try { ctx = http_.GetContext(); } catch (Exception) { return; }
                string file = Path.Combine(folder, ctx.Request.Url.AbsolutePath.TrimStart('/'));
                Log("HTTP GET {0} {1}", ctx.Request.Url.AbsolutePath, File.Exists(file) ? 200 : 404);
                if (File.Exists(file))
                {
                    byte[] data = File.ReadAllBytes(file);
                    ctx.Response.ContentLength64 = data.Length;
                    ctx.Response.OutputStream.Write(data, 0, data.Length);
                }
                else ctx.Response.StatusCode = 404;
                ctx.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }

    void Log(string format, params object[] args)
    {
        lock (log_) { log_.WriteLine(format, args); log_.Flush(); }
    }

    void AcceptLoop()
    {
        while (!stopped_)
        {
            TcpClient client;
            try { client = listener_.AcceptTcpClient(); } catch (Exception) { return; }
            lock (clients_) clients_.Add(client);
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    void Serve(TcpClient client)
    {
        Log("client connected");
        NetworkStream stream = client.GetStream();
        object sendLock = new object();
        Timer ping = null;
        try
        {
            if (scenario_.Keys.Contains("on_connect")) Run(scenario_["on_connect"], stream, sendLock, client);
            if (scenario_.Keys.Contains("ping"))
            {
                int ms = (int)scenario_["ping"]["seconds"] * 1000;
                ping = new Timer(_ => { try { Run(scenario_["ping"]["send"], stream, sendLock, client); } catch (Exception) { } }, null, ms, ms);
            }
            byte[] head = new byte[6];
            while (!stopped_ && ReadFull(stream, head, 6))
            {
                int len = head[0] | (head[1] << 8), flag = head[2] | (head[3] << 8), pid = head[4] | (head[5] << 8);
                byte[] body = new byte[Math.Max(0, len - 6)];
                if (!ReadFull(stream, body, body.Length)) break;
                Received(pid, flag, body, stream, sendLock, client);
            }
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException) { }
        catch (Exception e) { Log("error: {0}", e.InnerException != null ? e.InnerException.Message : e.Message); }
        finally
        {
            if (ping != null) ping.Dispose();
            client.Close();
            Log("client disconnected");
        }
    }

    static bool ReadFull(Stream s, byte[] buf, int n)
    {
        for (int got = 0; got < n;)
        {
            int r = s.Read(buf, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    void Received(int pid, int flag, byte[] body, NetworkStream stream, object sendLock, TcpClient client)
    {
        JsonData protocols = scenario_.Keys.Contains("protocols") ? scenario_["protocols"] : null;
        string path = protocols != null && protocols.Keys.Contains(pid.ToString()) ? (string)protocols[pid.ToString()] : null;
        if (path == null)
        {
            Log("C->S pid {0} ({1} bytes, flag {2}): no class for this id in the scenario", pid, body.Length, flag);
            return;
        }
        Type t = ProtoText.Class(path);
        IntPtr obj = (IntPtr)t.GetMethod("Create").Invoke(null, null);
        try
        {
            GCHandle h = GCHandle.Alloc(body, GCHandleType.Pinned);
            int ok;
            try { ok = (int)t.GetMethod("Parse").Invoke(null, new object[] { obj, h.AddrOfPinnedObject(), body.Length }); }
            finally { h.Free(); }
            if (ok == 0)
            {
                Log("C->S pid {0} {1}: parse failed ({2} bytes)", pid, path, body.Length);
                return;
            }
            Log("C->S pid {0} {1} {2}", pid, path, ProtoText.Dump(t, obj));
            if (!scenario_.Keys.Contains("rules")) return;
            foreach (JsonData rule in scenario_["rules"])
            {
                if ((int)rule["pid"] != pid) continue;
                if (rule.Keys.Contains("has") && !Has(t, obj, (string)rule["has"])) continue;
                if (rule.Keys.Contains("where") && !Where(t, obj, rule["where"])) continue;
                Run(rule["send"], stream, sendLock, client, t, obj);
            }
        }
        finally { t.GetMethod("Free").Invoke(null, new object[] { obj }); }
    }

    /// <summary>True if the sub-message is present; "a.b" names b inside a.</summary>
    static bool Has(Type t, IntPtr obj, string path)
    {
        string[] parts = path.Split('.');
        return ProtoText.Walk(ref t, ref obj, parts, parts.Length);
    }

    /// <summary>True if each named int field of the message has the given value ("sub.field": a field of a sub-message).</summary>
    static bool Where(Type t, IntPtr obj, JsonData where)
    {
        foreach (string k in where.Keys)
        {
            Type mt = t;
            IntPtr m = obj;
            string[] path = k.Split('.');
            if (!ProtoText.Walk(ref mt, ref m, path, path.Length - 1)) return false;
            MethodInfo has = mt.GetMethod("has_" + path[path.Length - 1]);
            if (path.Length > 1 && has != null && !(bool)has.Invoke(null, new object[] { m })) return false;
            if (Convert.ToInt32(mt.GetMethod("get_" + path[path.Length - 1]).Invoke(null, new object[] { m })) != (int)where[k]) return false;
        }
        return true;
    }

    void Run(JsonData actions, NetworkStream stream, object sendLock, TcpClient client, Type reqType = null, IntPtr req = default(IntPtr))
    {
        foreach (JsonData a in actions)
        {
            if (a.Keys.Contains("disconnect"))
            {
                Log("S->C disconnect");
                client.Client.LingerState = new LingerOption(true, 0);
                client.Client.Close(0);
                return;
            }
            Type t = ProtoText.Class((string)a["class"]);
            int pid = (int)a["pid"];
            IntPtr obj = (IntPtr)t.GetMethod("Create").Invoke(null, null);
            try
            {
                if (a.Keys.Contains("fields")) ProtoText.Fill(t, obj, reqType == null ? a["fields"] : ProtoText.Bind(a["fields"], reqType, req));
                byte[] packet = new byte[0xFFFF];
                GCHandle h = GCHandle.Alloc(packet, GCHandleType.Pinned);
                int size;
                try { size = (int)t.GetMethod("Serialize").Invoke(null, new object[] { obj, h.AddrOfPinnedObject() + 6, packet.Length - 6 }); }
                finally { h.Free(); }
                if (size < 0) throw new InvalidOperationException("serialize failed: " + a.ToJson());
                int len = size + 6;
                ushort flag = BuildDogFlag(0, 8888);
                packet[0] = (byte)len; packet[1] = (byte)(len >> 8);
                packet[2] = (byte)flag; packet[3] = (byte)(flag >> 8);
                packet[4] = (byte)pid; packet[5] = (byte)(pid >> 8);
                lock (sendLock) stream.Write(packet, 0, len);
                Log("S->C pid {0} {1} {2}", pid, a["class"], ProtoText.Dump(t, obj));
            }
            finally { t.GetMethod("Free").Invoke(null, new object[] { obj }); }
        }
    }

    public void Dispose()
    {
        stopped_ = true;
        listener_.Stop();
        if (http_ != null) http_.Close();
        lock (clients_) foreach (TcpClient c in clients_) c.Close();
    }
}
