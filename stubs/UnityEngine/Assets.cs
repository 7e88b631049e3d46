// Stand-in for the Unity engine: assets. Resources, TextAsset, AssetBundle, WWW, WWWForm, Caching.
//
// Host API:
//   Player.AssetsRoot: the game's assets folder (default: the nearest "assets" folder holding "Resources", looking
//   up from the current directory). Resources.Load("a/b") reads <AssetsRoot>/Resources/a/b.<any extension>.
// What a file becomes (by extension and the type asked for):
//   .json/.prefab holding a view (an object with "components" or "children", see Views.cs) -> GameObject template
//   .txt .bytes .json .xml .csv .html .yaml and anything else asked for as TextAsset -> TextAsset
//   .png .jpg .jpeg .tga .bmp .psd .gif -> Texture2D (size read from PNG/JPEG; blank pixels)
//   .wav .mp3 .ogg .aif .aiff -> AudioClip (no samples)    .mat -> Material    .shader -> Shader
//   a JSON object {"type": "<ScriptableObject class>", "fields": {…}} (any extension) -> that ScriptableObject (Views.cs)
//   .anim -> AnimationClip    .ttf .otf .fontsettings -> Font    .fbx .obj .asset -> Mesh (or an empty GameObject)
// Missing art asked for by type (Texture, AudioClip, Material, Shader, Mesh, Font, AnimationClip…) is a blank
// placeholder object, never an error; a missing TextAsset/GameObject/untyped asset is null, as in Unity.
// A local file that WWW can't find but whose extension is in WWW.ArtBundles (the game's art bundles: .tex, .audio,
// .go) is no error: its assetBundle's main asset is a blank placeholder of that type, as missing art is elsewhere.
// An asset bundle file is a zip archive or a folder of asset files (Load by name, with or without extension or
// folder), or any single asset file (then that asset is its mainAsset).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal static class AssetFiles
    {
        static readonly string[] s_text = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml", ".yml", ".lua", ".ini", ".cfg" };
        static readonly string[] s_image = { ".png", ".jpg", ".jpeg", ".tga", ".bmp", ".psd", ".gif", ".tif", ".tiff", ".exr" };
        static readonly string[] s_audio = { ".wav", ".mp3", ".ogg", ".aif", ".aiff", ".mod", ".it", ".xm" };
        static readonly string[] s_model = { ".fbx", ".obj", ".asset", ".dae", ".3ds", ".blend", ".max", ".ma" };

        /// <summary>True for types that are art: a missing one becomes a blank placeholder.</summary>
        internal static bool IsArt(Type t)
        {
            return t != null && (typeof(Texture).IsAssignableFrom(t) || t == typeof(AudioClip) || t == typeof(Material) || t == typeof(Shader)
                || t == typeof(Mesh) || t == typeof(Font) || t == typeof(AnimationClip) || t == typeof(PhysicMaterial) || Views.IsArtComponent(t));
        }

        internal static Object Placeholder(Type t, string name)
        {
            if (t == null || t.IsAbstract || t == typeof(Object) || t == typeof(GameObject) || typeof(Transform).IsAssignableFrom(t)) return null;
            Object o;
            if (typeof(Component).IsAssignableFrom(t)) o = new GameObject(name, false).AddComponent(t);
            else if (t == typeof(Texture) || t == typeof(Texture2D)) o = new Texture2D(1, 1);
            else if (t == typeof(Material)) o = new Material(Shader.Find("Unlit/Transparent Colored"));
            else if (t == typeof(Shader)) o = Shader.Find(name);
            else if (t == typeof(RenderTexture)) o = new RenderTexture(1, 1, 0);
            else
            {
                try { o = (Object)Activator.CreateInstance(t, true); } catch (Exception) { return null; }
            }
            o.name = name;
            return o;
        }

        static int Rank(string ext, Type type)
        {
            bool view = ext == ".json" || ext == ".prefab";
            if (type != null && (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))) return view ? 0 : Array.IndexOf(s_model, ext) >= 0 ? 1 : 9;
            if (type != null && typeof(Texture).IsAssignableFrom(type)) return Array.IndexOf(s_image, ext) >= 0 ? 0 : 9;
            if (type == typeof(AudioClip)) return Array.IndexOf(s_audio, ext) >= 0 ? 0 : 9;
            if (type == typeof(TextAsset)) return Array.IndexOf(s_text, ext) >= 0 ? 0 : 5;
            return view ? 1 : Array.IndexOf(s_text, ext) >= 0 ? 2 : 3;
        }

        /// <summary>The file for an asset path given without extension (or with one), best fitting the type; null if none.</summary>
        internal static string Find(string root, string path, Type type)
        {
            string full = Path.Combine(root, path.Replace('\\', '/').TrimStart('/'));
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            if (!Directory.Exists(dir))
            {
                dir = FindDirIgnoreCase(root, Path.GetDirectoryName(path.Replace('\\', '/').TrimStart('/')));
                if (dir == null) return null;
            }
            if (File.Exists(full)) return full;
            string best = null; int bestRank = int.MaxValue;
            foreach (var f in Directory.GetFiles(dir))
            {
                string fn = Path.GetFileName(f);
                if (!string.Equals(Path.GetFileNameWithoutExtension(fn), name, StringComparison.OrdinalIgnoreCase) && !string.Equals(fn, name, StringComparison.OrdinalIgnoreCase)) continue;
                string ext = Path.GetExtension(fn).ToLowerInvariant();
                if (ext == ".meta") continue;
                int r = Rank(ext, type);
                if (r < bestRank) { bestRank = r; best = f; }
            }
            return best;
        }

        static string FindDirIgnoreCase(string root, string rel)
        {
            string cur = root;
            if (string.IsNullOrEmpty(rel)) return Directory.Exists(root) ? root : null;
            foreach (var part in rel.Split('/'))
            {
                if (part.Length == 0) continue;
                if (!Directory.Exists(cur)) return null;
                var next = Directory.GetDirectories(cur).FirstOrDefault(d => string.Equals(Path.GetFileName(d), part, StringComparison.OrdinalIgnoreCase));
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }

        /// <summary>Makes the asset a file's bytes hold, as the type asked for (null: by extension). Null if it can't be that type.</summary>
        internal static Object FromBytes(string fileName, byte[] data, Type type)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant(), name = Path.GetFileNameWithoutExtension(fileName);
            if (type == typeof(Object)) type = null;
            Object o = null;
            if (type == null || typeof(ScriptableObject).IsAssignableFrom(type))
            {
                var so = Views.ParseAsset(data, name);
                if (so != null) return type == null || type.IsInstanceOfType(so) ? so : null;
            }
            bool wantsGo = type != null && (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type));
            if ((ext == ".json" || ext == ".prefab") && (type == null || wantsGo))
            {
                string text = TextAsset.Decode(data);
                if (Views.IsView(text)) o = Views.Parse(text, name);
                else if (type == null) o = new TextAsset(data) { name = name };
            }
            else if (type == typeof(TextAsset) || (type == null && (Array.IndexOf(s_text, ext) >= 0 || ext == "")))
                o = new TextAsset(data) { name = name };
            else if (Array.IndexOf(s_image, ext) >= 0) { var t = new Texture2D(1, 1); t.LoadImage(data); o = t; }
            else if (Array.IndexOf(s_audio, ext) >= 0) o = new AudioClip();
            else if (ext == ".mat") o = new Material(Shader.Find("Diffuse"));
            else if (ext == ".shader") o = Shader.Find(name);
            else if (ext == ".anim") o = new AnimationClip();
            else if (ext == ".ttf" || ext == ".otf" || ext == ".fontsettings") o = new Font();
            else if (Array.IndexOf(s_model, ext) >= 0) o = wantsGo ? (Object)new GameObject(name, false) : new Mesh();
            else if (type == null) o = new TextAsset(data) { name = name };
            if (o == null) return null;
            if (!(o is Shader)) o.name = name;
            if (type == null || type.IsInstanceOfType(o)) return o;
            if (o is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }
    }

    public class TextAsset : Object
    {
        byte[] m_bytes;
        string m_text;
        public TextAsset() { m_bytes = new byte[0]; m_text = ""; }
        public TextAsset(string text) { m_text = text ?? ""; m_bytes = Encoding.UTF8.GetBytes(m_text); }
        internal TextAsset(byte[] data) { m_bytes = data ?? new byte[0]; }
        public string text { get { return m_text ?? (m_text = Decode(m_bytes)); } }
        public byte[] bytes { get { return m_bytes; } }
        public override string ToString() { return text; }
        internal static string Decode(byte[] b)
        {
            if (b == null) return "";
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return Encoding.UTF8.GetString(b, 3, b.Length - 3);
            if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE) return Encoding.Unicode.GetString(b, 2, b.Length - 2);
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF) return Encoding.BigEndianUnicode.GetString(b, 2, b.Length - 2);
            return Encoding.UTF8.GetString(b);
        }
    }

    public class ResourceRequest : AsyncOperation { internal Object m_asset; public Object asset { get { return m_asset; } } }
    public sealed class AssetBundleRequest : AsyncOperation { internal Object m_asset; public Object asset { get { return m_asset; } } public Object[] allAssets { get; internal set; } }
    public sealed class AssetBundleCreateRequest : AsyncOperation { internal AssetBundle m_bundle; public AssetBundle assetBundle { get { return m_bundle; } } }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
        internal static string Root { get { return Path.Combine(Player.AssetsRoot, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            Type type = systemTypeInstance ?? typeof(Object);
            string key = path.Replace('\\', '/').ToLowerInvariant() + "|" + type.FullName;
            Object o;
            if (s_cache.TryGetValue(key, out o) && o) return o;
            string file = AssetFiles.Find(Root, path, type == typeof(Object) ? null : type);
            if (file != null)
            {
                try { o = AssetFiles.FromBytes(file, File.ReadAllBytes(file), type); }
                catch (Exception e) { Debug.LogError("Resources.Load(" + path + "): " + e.Message); o = null; }
            }
            // Missing art of any type in IsArt comes back as a blank placeholder in this stub, and
            // is cached like a real asset, whereas Unity's Resources.Load returns null when no
            // asset exists at the path.
            if (o == null && AssetFiles.IsArt(type)) o = AssetFiles.Placeholder(type, Path.GetFileName(path));
            if (o == null) return null;
            s_cache[key] = o;
            return o;
        }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        /// <summary>
        /// This stub loads synchronously and returns a request that is already done with progress
        /// 1, whereas Unity loads in the background and the request completes over later frames.
        /// </summary>
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest { m_asset = Load(path, type), m_isDone = true, m_progress = 1f }; }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o); }
        public static Object[] LoadAll(string path, Type type)
        {
            string dir = Path.Combine(Root, (path ?? "").Replace('\\', '/').TrimStart('/'));
            var l = new List<Object>();
            if (Directory.Exists(dir))
                foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    if (f.EndsWith(".meta")) continue;
                    string rel = Path.GetRelativePath(Root, f).Replace('\\', '/');
                    rel = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
                    var o = Load(rel, type);
                    if (o != null && !l.Contains(o)) l.Add(o);
                }
            else { var o = Load(path, type); if (o != null) l.Add(o); }
            return l.ToArray();
        }
        /// <summary>
        /// This stub returns a blank placeholder for any type and name, or null where Placeholder
        /// gives none, unlike Unity, which returns the engine's actual built-in asset.
        /// </summary>
        public static Object GetBuiltinResource(Type type, string path) { return AssetFiles.Placeholder(type, path); }
        public static T GetBuiltinResource<T>(string path) where T : Object { return (T)GetBuiltinResource(typeof(T), path); }
        public static void UnloadAsset(Object assetToUnload)
        {
            if (assetToUnload == null) return;
            foreach (var k in s_cache.Where(kv => (object)kv.Value == assetToUnload).Select(kv => kv.Key).ToList()) s_cache.Remove(k);
        }
        /// <summary>
        /// This stub only clears the Resources cache, forces a garbage collection and returns an
        /// operation that is already done, rather than unloading unreferenced assets over time as
        /// Unity does.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { s_cache.Clear(); GC.Collect(); return AsyncOperation.Done(); }
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            var l = new List<Object>(Player.FindAll(type, true));
            foreach (var o in s_cache.Values)
            {
                if (!o) continue;
                if (o is GameObject g)
                    foreach (var t in g.transform.SelfAndDescendants())
                    {
                        if (type.IsInstanceOfType(t.gameObject)) l.Add(t.gameObject);
                        foreach (var c in t.gameObject.m_components) if (type.IsInstanceOfType(c)) l.Add(c);
                    }
                else if (type.IsInstanceOfType(o)) l.Add(o);
            }
            return l.Distinct().ToArray();
        }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Array.ConvertAll(FindObjectsOfTypeAll(typeof(T)), o => (T)o); }
        internal static void Reset() { s_cache.Clear(); }
    }

    public sealed class AssetBundle : Object
    {
        // entry key (path without extension, lower case, '/' separated) -> file name and reader
        readonly Dictionary<string, KeyValuePair<string, Func<byte[]>>> m_entries = new Dictionary<string, KeyValuePair<string, Func<byte[]>>>();
        readonly Dictionary<string, Object> m_loaded = new Dictionary<string, Object>();
        string m_main;
        bool m_unloaded;

        AssetBundle() { }

        static string Key(string p) { p = p.Replace('\\', '/').TrimStart('/'); string e = Path.GetExtension(p); return (e.Length > 0 ? p.Substring(0, p.Length - e.Length) : p).ToLowerInvariant(); }
        void Add(string path, Func<byte[]> read) { m_entries[Key(path)] = new KeyValuePair<string, Func<byte[]>>(path, read); }

        static AssetBundle FromZip(byte[] data, string name)
        {
            var b = new AssetBundle { name = name };
            using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                foreach (var e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    var ms = new MemoryStream(); using (var s = e.Open()) s.CopyTo(ms);
                    var bytes = ms.ToArray();
                    b.Add(e.FullName, () => bytes);
                }
            b.PickMain(name);
            return b;
        }
        /// <summary>A bundle whose main asset is a blank placeholder of the type (an empty template for a GameObject).</summary>
        internal static AssetBundle Placeholder(Type type, string fileName)
        {
            var b = CreateFromMemoryImmediate(new byte[0], fileName);
            b.m_loaded[b.m_main + "|"] = type == typeof(GameObject) ? new GameObject(b.name, false) : AssetFiles.Placeholder(type, b.name);
            return b;
        }

        void PickMain(string bundleName)
        {
            if (m_entries.Count == 1) m_main = m_entries.Keys.First();
            else { string k = Key(bundleName); m_main = m_entries.Keys.FirstOrDefault(x => x == k || x.EndsWith("/" + k)); }
        }

        public static AssetBundle CreateFromFile(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (Directory.Exists(path))
            {
                var b = new AssetBundle { name = Path.GetFileName(path.TrimEnd('/', '\\')) };
                foreach (var f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                    if (!f.EndsWith(".meta")) { string file = f; b.Add(Path.GetRelativePath(path, f), () => File.ReadAllBytes(file)); }
                b.PickMain(b.name);
                return b;
            }
            if (!File.Exists(path)) { Debug.LogError("Couldn't open file at " + path); return null; }
            return CreateFromMemoryImmediate(File.ReadAllBytes(path), Path.GetFileName(path));
        }
        /// <summary>
        /// This stub builds the bundle at once and hands back a request already marked done,
        /// whereas Unity's CreateFromMemory completes asynchronously.
        /// </summary>
        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary) { return new AssetBundleCreateRequest { m_bundle = CreateFromMemoryImmediate(binary), m_isDone = true, m_progress = 1f }; }
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { return CreateFromMemoryImmediate(binary, "bundle"); }
        internal static AssetBundle CreateFromMemoryImmediate(byte[] binary, string fileName)
        {
            if (binary == null) return null;
            if (binary.Length > 4 && binary[0] == 'P' && binary[1] == 'K' && binary[2] == 3 && binary[3] == 4)
            {
                try { return FromZip(binary, Path.GetFileNameWithoutExtension(fileName)); } catch (InvalidDataException) { }
            }
            var single = new AssetBundle { name = Path.GetFileNameWithoutExtension(fileName) };
            single.Add(fileName, () => binary);
            single.m_main = Key(fileName);
            return single;
        }

        string FindKey(string name)
        {
            if (name == null) return null;
            string k = Key(name);
            if (m_entries.ContainsKey(k)) return k;
            string plain = Key(Path.GetFileName(name));
            return m_entries.Keys.FirstOrDefault(x => x == plain || x.EndsWith("/" + plain) || x.EndsWith("/" + k));
        }
        Object LoadKey(string key, Type type)
        {
            if (key == null || m_unloaded) return null;
            string ck = key + "|" + (type == null ? "" : type.FullName);
            Object o;
            if (m_loaded.TryGetValue(ck, out o) && o) return o;
            var e = m_entries[key];
            o = AssetFiles.FromBytes(e.Key, e.Value(), type);
            if (o != null) m_loaded[ck] = o;
            return o;
        }

        public Object mainAsset { get { return LoadKey(m_main, null); } }
        public bool Contains(string name) { return FindKey(name) != null; }
        public string[] GetAllAssetNames() { return m_entries.Values.Select(e => e.Key).ToArray(); }
        public Object Load(string name) { return LoadKey(FindKey(name), null); }
        public Object Load(string name, Type type) { return LoadKey(FindKey(name), type); }
        public T Load<T>(string name) where T : Object { return (T)Load(name, typeof(T)); }
        public Object LoadAsset(string name) { return Load(name); }
        public Object LoadAsset(string name, Type type) { return Load(name, type); }
        public T LoadAsset<T>(string name) where T : Object { return Load<T>(name); }
        public AssetBundleRequest LoadAsync(string name, Type type) { return new AssetBundleRequest { m_asset = Load(name, type), m_isDone = true, m_progress = 1f }; }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return LoadAsync(name, type); }
        public Object[] LoadAll() { return LoadAll(typeof(Object)); }
        public Object[] LoadAll(Type type)
        {
            var l = new List<Object>();
            foreach (var k in m_entries.Keys.ToList()) { var o = LoadKey(k, type == typeof(Object) ? null : type); if (o != null) l.Add(o); }
            return l.ToArray();
        }
        public Object[] LoadAllAssets() { return LoadAll(); }
        /// <summary>
        /// With false, this stub still empties its cache of loaded assets and blocks any further
        /// loads from the bundle; with true, it destroys only the assets this bundle object loaded
        /// and cached.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (var o in m_loaded.Values) if (o) Player.DestroyNow(o);
            m_loaded.Clear();
            m_unloaded = true;
        }
    }

    /// <summary>Downloads on a background task: file:// reads the file, http(s):// uses HttpClient.</summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        /// <summary>Extensions of art bundles: a missing local file of these is a bundle of a blank placeholder of the type.</summary>
        public static readonly Dictionary<string, Type> ArtBundles = new Dictionary<string, Type>
        {
            { ".tex", typeof(Texture2D) }, { ".audio", typeof(AudioClip) }, { ".go", typeof(GameObject) },
        };
        Type m_placeholder;
        readonly Task m_task;
        volatile bool m_done;
        byte[] m_bytes = new byte[0];
        string m_error, m_text;
        AssetBundle m_bundle;
        public Dictionary<string, string> responseHeaders { get; private set; } = new Dictionary<string, string>();

        public WWW(string url) : this(url, null, (Dictionary<string, string>)null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, (Dictionary<string, string>)null) { }
        public WWW(string url, byte[] postData, Hashtable headers) : this(url, postData, ToDict(headers)) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_task = Task.Run(() => Fetch(url, postData, headers));
        }
        static Dictionary<string, string> ToDict(Hashtable h) { var d = new Dictionary<string, string>(); if (h != null) foreach (DictionaryEntry e in h) d[e.Key.ToString()] = e.Value?.ToString(); return d; }

        async Task Fetch(string url, byte[] post, Dictionary<string, string> headers)
        {
            try
            {
                if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    var req = new HttpRequestMessage(post != null ? HttpMethod.Post : HttpMethod.Get, url);
                    if (post != null) { req.Content = new ByteArrayContent(post); req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded"); }
                    if (headers != null) foreach (var kv in headers) if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && req.Content != null) { req.Content.Headers.Remove(kv.Key); req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value); }
                    using (var resp = await s_http.SendAsync(req).ConfigureAwait(false))
                    {
                        m_bytes = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        var h = new Dictionary<string, string> { ["STATUS"] = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase };
                        foreach (var kv in resp.Headers) h[kv.Key.ToUpperInvariant()] = string.Join(",", kv.Value);
                        foreach (var kv in resp.Content.Headers) h[kv.Key.ToUpperInvariant()] = string.Join(",", kv.Value);
                        responseHeaders = h;
                        if (!resp.IsSuccessStatusCode) m_error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
                else
                {
                    string path = url;
                    if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                    {
                        path = Uri.UnescapeDataString(path.Substring(7));
                        if (path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
                    }
                    if (File.Exists(path)) m_bytes = File.ReadAllBytes(path);
                    else if (!ArtBundles.TryGetValue(Path.GetExtension(path).ToLowerInvariant(), out m_placeholder)) m_error = "Couldn't open file " + path;
                }
            }
            catch (Exception e) { m_error = e is TaskCanceledException ? "Request timeout" : (e.InnerException ?? e).Message; }
            finally { m_done = true; }
        }

        public string url { get; private set; }
        public bool isDone { get { return m_done; } }
        /// <summary>
        /// Progress in this stub is only 0 or 1, never a fraction, whereas Unity reports partial
        /// download progress.
        /// </summary>
        public float progress { get { return m_done ? 1f : 0f; } }
        public float uploadProgress { get { return m_done ? 1f : 0f; } }
        public int bytesDownloaded { get { return m_done ? m_bytes.Length : 0; } }
        public int size { get { return bytesDownloaded; } }
        public string error { get { return m_done ? m_error : null; } }
        public byte[] bytes { get { return m_done ? m_bytes : new byte[0]; } }
        public string text { get { return !m_done ? "" : m_text ?? (m_text = TextAsset.Decode(m_bytes)); } }
        public ThreadPriority threadPriority { get; set; }
        public Texture2D texture { get { var t = new Texture2D(2, 2); if (m_done) t.LoadImage(m_bytes); return t; } }
        public Texture2D textureNonReadable { get { return texture; } }
        public AudioClip audioClip { get { return GetAudioClip(true); } }
        /// <summary>
        /// This stub ignores the downloaded bytes and all arguments and returns an empty clip named
        /// after the url, unlike Unity, which builds the clip from the downloaded audio data.
        /// </summary>
        public AudioClip GetAudioClip(bool threeD) { return new AudioClip { name = Path.GetFileNameWithoutExtension(url) }; }
        public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(threeD); }
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType type) { return GetAudioClip(threeD); }
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_done || m_error != null) return null;
                if (m_bundle == null && m_placeholder != null) m_bundle = AssetBundle.Placeholder(m_placeholder, Path.GetFileName(url));
                if (m_bundle == null) m_bundle = AssetBundle.CreateFromMemoryImmediate(m_bytes, Path.GetFileName(new Uri(url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(url).AbsolutePath : url));
                return m_bundle;
            }
        }
        public void LoadImageIntoTexture(Texture2D tex) { if (m_done) tex.LoadImage(m_bytes); }
        /// <summary>
        /// In this stub Dispose does nothing: a running download is not stopped, whereas Unity's
        /// Dispose aborts the request and releases its data.
        /// </summary>
        public void Dispose() { }
        /// <summary>Blocks until the download is done (for code outside the frame loop).</summary>
        public void WaitUntilDone() { try { m_task.Wait(); } catch (AggregateException) { } }

        /// <summary>
        /// This stub ignores the version and crc and never caches, so every call downloads again,
        /// unlike Unity, which serves a cached bundle of that version when it has one.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? ""); }
        public static string EscapeURL(string s, Encoding e) { return EscapeURL(s); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString((s ?? "").Replace('+', ' ')); }
        public static string UnEscapeURL(string s, Encoding e) { return UnEscapeURL(s); }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// This stub always reports a urlencoded Content-Type, whereas Unity switches a form that
        /// holds binary data to multipart form data.
        /// </summary>
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { ["Content-Type"] = "application/x-www-form-urlencoded" }; } }
        public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, string value, Encoding e) { AddField(fieldName, value); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        /// <summary>
        /// This stub adds the bytes as a base64 text field and ignores the file name and MIME type,
        /// unlike Unity, which sends binary data as a multipart file part.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents) { AddField(fieldName, Convert.ToBase64String(contents)); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { AddBinaryData(fieldName, contents); }
        public byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", m_fields.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)))); } }
    }

    public static class Caching
    {
        public static bool enabled { get; set; } = true;
        public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
        public static long spaceFree { get { return maximumAvailableDiskSpace; } }
        public static long spaceOccupied { get { return 0; } }
        /// <summary>
        /// The default expiry delay is 150 days in seconds, and the other settings here do nothing
        /// in this stub because nothing is ever cached.
        /// </summary>
        public static int expirationDelay { get; set; } = 150 * 24 * 3600;
        public static bool ready { get { return true; } }
        /// <summary>
        /// This stub clears nothing and always reports success.
        /// </summary>
        public static bool CleanCache() { return true; }
        /// <summary>
        /// This stub always answers false, since it keeps no cache, whereas Unity answers true for
        /// a bundle version it has stored.
        /// </summary>
        public static bool IsVersionCached(string url, int version) { return false; }
        /// <summary>
        /// This stub accepts any arguments and always returns true, without the check Unity
        /// performs.
        /// </summary>
        public static bool Authorize(string name, string domain, long size, string signature) { return true; }
    }
}
