// Stand-in for the Unity engine: cameras, renderers, materials, shaders, textures, meshes, fonts, lights and
// render settings. Nothing is drawn: these keep their state, and the camera does the real projection math.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2 }
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }
    public enum TransparencySortMode { Default, Perspective, Orthographic }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, orthographicSize = 5f, depth;
        public bool orthographic;
        public int cullingMask = -1, eventMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0f);
        public RenderingPath renderingPath = RenderingPath.UsePlayerSettings;
        public Rect rect = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture;
        public bool useOcclusionCulling = true, hdr;
        public DepthTextureMode depthTextureMode;
        public TransparencySortMode transparencySortMode;
        public float[] layerCullDistances = new float[32];
        float m_aspect = -1f;

        public float aspect { get { return m_aspect > 0 ? m_aspect : (pixelHeight > 0 ? pixelWidth / pixelHeight : 1f); } set { m_aspect = value; } }
        public void ResetAspect() { m_aspect = -1f; }
        public Rect pixelRect
        {
            get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
            set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        }
        public float pixelWidth { get { return pixelRect.width; } }
        public float pixelHeight { get { return pixelRect.height; } }
        /// <summary>
        /// The velocity here is always zero, while Unity gives the camera's velocity in world
        /// space.
        /// </summary>
        public Vector3 velocity { get { return Vector3.zero; } }
        public bool isOrthoGraphic { get { return orthographic; } set { orthographic = value; } }

        public static Camera main
        {
            get
            {
                foreach (var o in Player.FindAll(typeof(Camera), false)) { var c = (Camera)o; if (c.enabled && c.gameObject.CompareTag("MainCamera")) return c; }
                return null;
            }
        }
        public static Camera mainCamera { get { return main; } }
        public static Camera current { get; internal set; }
        public static Camera[] allCameras
        {
            get { var l = new List<Camera>(); foreach (var o in Player.FindAll(typeof(Camera), false)) if (((Camera)o).enabled) l.Add((Camera)o); return l.ToArray(); }
        }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.Scale(new Vector3(1, 1, -1)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
        }
        public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }
        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
                float h = orthographicSize, w = h * aspect;
                return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
            }
        }

        /// <summary>Point in camera space (x right, y up, z forward) from viewport (0..1) coordinates and a depth.</summary>
        Vector3 ViewportToLocal(Vector3 v)
        {
            float nx = v.x * 2f - 1f, ny = v.y * 2f - 1f;
            float hh = orthographic ? orthographicSize : v.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector3(nx * hh * aspect, ny * hh, v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v) { return transform.position + transform.rotation * ViewportToLocal(v); }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float hh = orthographic ? orthographicSize : l.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            if (hh == 0f) hh = 1e-6f;
            return new Vector3((l.x / (hh * aspect) + 1f) * 0.5f, (l.y / hh + 1f) * 0.5f, l.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 p) { var r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
        public Vector3 ViewportToScreenPoint(Vector3 v) { var r = pixelRect; return new Vector3(v.x * r.width + r.x, v.y * r.height + r.y, v.z); }
        public Vector3 ScreenToWorldPoint(Vector3 p) { return ViewportToWorldPoint(ScreenToViewportPoint(p)); }
        public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
        public Ray ViewportPointToRay(Vector3 v)
        {
            if (orthographic) return new Ray(ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane)), transform.forward);
            var near = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            // In perspective mode this ray starts at the camera position. Unity's ScreenPointToRay
            // and ViewportPointToRay start the ray on the near clip plane. The direction still
            // passes through the same near-plane point.
            return new Ray(transform.position, near - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(ScreenToViewportPoint(p)); }
        /// <summary>
        /// Render, RenderWithShader and the replacement-shader calls do nothing here. In Unity,
        /// Render draws the camera at once, and the others change the shaders it draws with.
        /// </summary>
        public void Render() { }
        public void RenderWithShader(Shader shader, string tag) { }
        public void SetReplacementShader(Shader shader, string tag) { }
        public void ResetReplacementShader() { }
        public void CopyFrom(Camera other)
        {
            foreach (var f in Cloner.SerializedFields(typeof(Camera))) f.SetValue(this, f.GetValue(other));
        }
    }

    public class Renderer : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        [SerializeField] internal Material[] m_Materials = new Material[0];
        public bool castShadows, receiveShadows;
        public int lightmapIndex = -1, sortingOrder, sortingLayerID;
        public string sortingLayerName = "Default";
        public Vector4 lightmapTilingOffset;
        public bool useLightProbes;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        /// <summary>
        /// Here isVisible is true whenever the renderer is enabled and its object is active. Unity
        /// reports true only when some camera actually sees the renderer.
        /// </summary>
        public bool isVisible { get { return m_Enabled && gameObject.activeInHierarchy; } }
        public Material sharedMaterial { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; } }
        public Material[] sharedMaterials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = value ?? new Material[0]; } }
        /// <summary>Like Unity: the first access makes the renderer's own copy of its shared material.</summary>
        public Material material
        {
            get
            {
                var m = sharedMaterial;
                if (m == null) { sharedMaterial = m = new Material((Shader)null); m.m_instanceOf = m; return m; }
                if ((object)m.m_instanceOf != null) return m;
                var inst = new Material(m) { m_instanceOf = m, name = m.name + " (Instance)" };
                sharedMaterial = inst;
                return inst;
            }
            set { sharedMaterial = value; }
        }
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++)
                    if (m_Materials[i] != null && (object)m_Materials[i].m_instanceOf == null) m_Materials[i] = new Material(m_Materials[i]) { m_instanceOf = m_Materials[i], name = m_Materials[i].name + " (Instance)" };
                return (Material[])m_Materials.Clone();
            }
            set { m_Materials = value ?? new Material[0]; }
        }
        /// <summary>
        /// These bounds are a box centred on the transform position and sized by lossyScale. Unity
        /// gives the world-space box around the rendered geometry.
        /// </summary>
        public Bounds bounds { get { var t = transform; return new Bounds(t.position, t.lossyScale); } }
        public Transform probeAnchor { get; set; }
    }
    public class MeshRenderer : Renderer { }
    public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform[] bones = new Transform[0];
        public Transform rootBone;
        public SkinQuality quality;
        public bool updateWhenOffscreen;
        public Bounds localBounds;
        /// <summary>
        /// Blend shape weights always read as zero here, and SetBlendShapeWeight drops its value.
        /// Unity stores the weight and deforms the mesh with it.
        /// </summary>
        public float GetBlendShapeWeight(int i) { return 0f; }
        public void SetBlendShapeWeight(int i, float w) { }
        public void BakeMesh(Mesh mesh) { if (sharedMesh != null) mesh.CopyFrom(sharedMesh); }
    }
    public class LineRenderer : Renderer
    {
        public bool useWorldSpace = true;
        internal Vector3[] m_Positions = new Vector3[0];
        internal Color m_StartColor = Color.white, m_EndColor = Color.white;
        internal float m_StartWidth = 1f, m_EndWidth = 1f;
        public void SetVertexCount(int count) { Array.Resize(ref m_Positions, Math.Max(0, count)); }
        public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
        public void SetWidth(float start, float end) { m_StartWidth = start; m_EndWidth = end; }
        public void SetColors(Color start, Color end) { m_StartColor = start; m_EndColor = end; }
    }
    public class TrailRenderer : Renderer { public float time = 5f, startWidth = 1f, endWidth = 1f; public bool autodestruct; }
    public class ParticleRenderer : Renderer { }

    public class Material : Object
    {
        [SerializeField] Shader m_Shader;
        internal Material m_instanceOf;
        Dictionary<string, object> m_props = new Dictionary<string, object>();
        public int renderQueue = -1;
        public string[] shaderKeywords = new string[0];

        public Material(Shader shader) { m_Shader = shader; name = shader != null ? shader.name : "Default-Material"; }
        public Material(Material source) { name = source.name; CopyPropertiesFromMaterial(source); }
        public Material(string contents) { name = "Material"; m_Shader = Shader.Find(contents); }
        internal Material() : this((Shader)null) { }

        public Shader shader { get { return m_Shader; } set { m_Shader = value; } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
        /// <summary>
        /// The pass count is fixed at 1 here, while Unity reports the number of passes in the
        /// material's shader.
        /// </summary>
        public int passCount { get { return 1; } }

        T Get<T>(string n, T def) { object v; return m_props.TryGetValue(n, out v) && v is T t ? t : def; }
        /// <summary>
        /// HasProperty here answers true for any name set on this material and for _Color and
        /// _MainTex. Unity asks the shader whether it declares the property.
        /// </summary>
        public bool HasProperty(string n) { return m_props.ContainsKey(n) || n == "_Color" || n == "_MainTex"; }
        public void SetColor(string n, Color c) { m_props[n] = c; }
        public Color GetColor(string n) { return Get(n, Color.white); }
        public void SetVector(string n, Vector4 v) { m_props[n] = v; }
        public Vector4 GetVector(string n) { return Get(n, Vector4.zero); }
        public void SetFloat(string n, float v) { m_props[n] = v; }
        public float GetFloat(string n) { return Get(n, 0f); }
        public void SetInt(string n, int v) { m_props[n] = (float)v; }
        public int GetInt(string n) { return (int)Get(n, 0f); }
        public void SetTexture(string n, Texture t) { m_props[n] = t; }
        public Texture GetTexture(string n) { return Get<Texture>(n, null); }
        public void SetTextureOffset(string n, Vector2 o) { m_props[n + "#offset"] = o; }
        public Vector2 GetTextureOffset(string n) { return Get(n + "#offset", Vector2.zero); }
        public void SetTextureScale(string n, Vector2 s) { m_props[n + "#scale"] = s; }
        public Vector2 GetTextureScale(string n) { return Get(n + "#scale", Vector2.one); }
        public void SetMatrix(string n, Matrix4x4 m) { m_props[n] = m; }
        public Matrix4x4 GetMatrix(string n) { return Get(n, Matrix4x4.identity); }
        public void CopyPropertiesFromMaterial(Material m)
        {
            if (m == null) return;
            m_Shader = m.m_Shader; renderQueue = m.renderQueue; shaderKeywords = (string[])m.shaderKeywords.Clone();
            m_props = new Dictionary<string, object>(m.m_props);
        }
        /// <summary>
        /// EnableKeyword and DisableKeyword do nothing here, so shaderKeywords does not change.
        /// Unity adds the keyword to the material's keyword list or removes it.
        /// </summary>
        public void EnableKeyword(string k) { }
        public void DisableKeyword(string k) { }
        public bool SetPass(int pass) { return true; }
        /// <summary>
        /// Only the _Color value is blended here. Unity's Material.Lerp interpolates all color and
        /// float properties of the two materials.
        /// </summary>
        public void Lerp(Material a, Material b, float t) { color = Color.Lerp(a.color, b.color, t); }
        internal override void OnCloned() { m_props = new Dictionary<string, object>(m_props); m_instanceOf = null; }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
        static readonly Dictionary<string, object> s_globals = new Dictionary<string, object>();
        internal Shader(string name) { this.name = name; }
        /// <summary>Every shader name resolves (there is no rendering): one Shader object per name.</summary>
        public static Shader Find(string name)
        {
            // Every non-empty name gets a Shader here. Unity's Shader.Find returns null when no
            // shader of that name exists.
            if (string.IsNullOrEmpty(name)) return null;
            Shader s;
            if (!s_shaders.TryGetValue(name, out s) || !s) s_shaders[name] = s = new Shader(name);
            return s;
        }
        /// <summary>
        /// isSupported is always true and renderQueue always 2000 here. Unity reads both from the
        /// actual shader.
        /// </summary>
        public bool isSupported { get { return true; } }
        public int maximumLOD { get; set; } = -1;
        public static int globalMaximumLOD { get; set; } = -1;
        public int renderQueue { get { return 2000; } }
        public static int PropertyToID(string name) { return name.GetHashCode(); }
        public static void SetGlobalColor(string n, Color c) { s_globals[n] = c; }
        public static void SetGlobalFloat(string n, float v) { s_globals[n] = v; }
        public static void SetGlobalVector(string n, Vector4 v) { s_globals[n] = v; }
        public static void SetGlobalTexture(string n, Texture t) { s_globals[n] = t; }
        public static void SetGlobalMatrix(string n, Matrix4x4 m) { s_globals[n] = m; }
        public static void EnableKeyword(string k) { }
        public static void DisableKeyword(string k) { }
        public static void WarmupAllShaders() { }
    }

    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33, ETC_RGB4 = 34, ATC_RGB4 = 35, ATC_RGBA8 = 36 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, DefaultHDR = 9 }

    public class Texture : Object
    {
        [SerializeField] internal int m_Width = 1, m_Height = 1;
        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
        public FilterMode filterMode = FilterMode.Bilinear;
        public TextureWrapMode wrapMode;
        public int anisoLevel = 1;
        public float mipMapBias;
        public Vector2 texelSize { get { return new Vector2(1f / width, 1f / height); } }
        public static int masterTextureLimit { get; set; }
        /// <summary>
        /// No native texture exists, so this returns IntPtr.Zero. Unity returns the graphics API's
        /// texture handle.
        /// </summary>
        public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
    }

    public sealed class Texture2D : Texture
    {
        Color32[] m_pixels;
        public TextureFormat format = TextureFormat.RGBA32;
        public int mipmapCount = 1;
        public Texture2D(int width, int height) { m_Width = width; m_Height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { this.format = format; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height) { this.format = format; }
        internal Texture2D() : this(1, 1) { }
        public static Texture2D whiteTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Fill(16, Color.white)); return t; } }
        public static Texture2D blackTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Fill(16, Color.black)); return t; } }
        static Color[] Fill(int n, Color c) { var a = new Color[n]; for (int i = 0; i < n; i++) a[i] = c; return a; }
        Color32[] Pixels { get { if (m_pixels == null || m_pixels.Length != m_Width * m_Height) m_pixels = new Color32[m_Width * m_Height]; return m_pixels; } }
        public Color GetPixel(int x, int y) { x = Mathf.Clamp(x, 0, m_Width - 1); y = Mathf.Clamp(y, 0, m_Height - 1); return Pixels[y * m_Width + x]; }
        /// <summary>
        /// No filtering is done here: u and v pick the nearest stored pixel, clamped to the edges.
        /// Unity blends the four surrounding pixels bilinearly.
        /// </summary>
        public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(u * m_Width), (int)(v * m_Height)); }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) Pixels[y * m_Width + x] = c; }
        public Color[] GetPixels() { return Array.ConvertAll(Pixels, c => (Color)c); }
        public Color[] GetPixels(int x, int y, int w, int h) { var r = new Color[w * h]; for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) r[j * w + i] = GetPixel(x + i, y + j); return r; }
        public void SetPixels(Color[] colors) { var p = Pixels; for (int i = 0; i < p.Length && i < colors.Length; i++) p[i] = colors[i]; }
        public void SetPixels(int x, int y, int w, int h, Color[] colors) { for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) SetPixel(x + i, y + j, colors[j * w + i]); }
        public Color32[] GetPixels32() { return (Color32[])Pixels.Clone(); }
        public void SetPixels32(Color32[] colors) { var p = Pixels; Array.Copy(colors, p, Math.Min(p.Length, colors.Length)); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int w, int h) { m_Width = w; m_Height = h; m_pixels = null; return true; }
        public bool Resize(int w, int h, TextureFormat f, bool mipmap) { format = f; return Resize(w, h); }
        public void Compress(bool highQuality) { }
        /// <summary>
        /// ReadPixels leaves the texture unchanged here. Unity copies pixels from the active render
        /// target into it.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
        public Rect[] PackTextures(Texture2D[] textures, int padding) { return PackTextures(textures, padding, 2048); }
        public Rect[] PackTextures(Texture2D[] textures, int padding, int maxSize)
        {
            // Shelf packing, no pixels copied.
            var rects = new Rect[textures.Length]; int x = 0, y = 0, row = 0, w = 0;
            foreach (var t in textures) w = Math.Max(w, t.width);
            int size = Math.Min(maxSize, Mathf.NextPowerOfTwo(Math.Max(w, 1)));
            var pos = new Vector2[textures.Length];
            for (int i = 0; i < textures.Length; i++)
            {
                var t = textures[i];
                if (x + t.width > size) { x = 0; y += row + padding; row = 0; }
                pos[i] = new Vector2(x, y); x += t.width + padding; row = Math.Max(row, t.height);
            }
            int h = Mathf.NextPowerOfTwo(Math.Max(1, y + row));
            Resize(size, h);
            for (int i = 0; i < textures.Length; i++) rects[i] = new Rect(pos[i].x / size, pos[i].y / h, (float)textures[i].width / size, (float)textures[i].height / h);
            return rects;
        }
        /// <summary>Reads the size of PNG or JPEG data; the pixels stay blank.</summary>
        public bool LoadImage(byte[] data)
        {
            int w, h;
            if (!ImageSize(data, out w, out h)) return false;
            Resize(w, h); return true;
        }
        /// <summary>
        /// EncodeToPNG returns an empty array here, unlike Unity, which returns the encoded PNG
        /// file bytes.
        /// </summary>
        public byte[] EncodeToPNG() { return new byte[0]; }
        internal static bool ImageSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d == null || d.Length < 24) return false;
            if (d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19]; h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23]; return true;
            }
            if (d[0] == 0xFF && d[1] == 0xD8)
                for (int i = 2; i + 9 < d.Length;)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    int marker = d[i + 1], len = (d[i + 2] << 8) | d[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3) { h = (d[i + 5] << 8) | d[i + 6]; w = (d[i + 7] << 8) | d[i + 8]; return true; }
                    i += 2 + len;
                }
            return false;
        }
    }

    public class RenderTexture : Texture
    {
        public int depth;
        public RenderTextureFormat format;
        public bool isPowerOfTwo, useMipMap, isCubemap;
        public int antiAliasing = 1;
        public RenderTexture(int width, int height, int depth) { m_Width = width; m_Height = height; this.depth = depth; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
        public static RenderTexture active { get; set; }
        /// <summary>
        /// Create and IsCreated always report true here, and Release and DiscardContents do
        /// nothing. No GPU resource exists.
        /// </summary>
        public bool Create() { return true; }
        public void Release() { }
        public bool IsCreated() { return true; }
        public void DiscardContents() { }
        /// <summary>
        /// Each GetTemporary call makes a new RenderTexture here, and ReleaseTemporary ignores its
        /// argument. Unity hands out textures from a reusable pool.
        /// </summary>
        public static RenderTexture GetTemporary(int w, int h) { return new RenderTexture(w, h, 0); }
        public static RenderTexture GetTemporary(int w, int h, int depth) { return new RenderTexture(w, h, depth); }
        public static RenderTexture GetTemporary(int w, int h, int depth, RenderTextureFormat f) { return new RenderTexture(w, h, depth, f); }
        public static void ReleaseTemporary(RenderTexture t) { }
    }

    public sealed class Cubemap : Texture { }

    public static class Graphics
    {
        /// <summary>
        /// Every Blit and Draw call in Graphics does nothing here. Unity copies or draws with the
        /// given material and mesh.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void Blit(Texture source, Material mat) { }
        public static void DrawTexture(Rect r, Texture t) { }
        public static void DrawTexture(Rect r, Texture t, Material m) { }
        public static void DrawMesh(Mesh mesh, Vector3 pos, Quaternion rot, Material mat, int layer) { }
        public static void DrawMesh(Mesh mesh, Matrix4x4 m, Material mat, int layer) { }
        public static void DrawMeshNow(Mesh mesh, Vector3 pos, Quaternion rot) { }
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 m) { }
    }

    public sealed class Mesh : Object
    {
        Vector3[] m_vertices = new Vector3[0], m_normals = new Vector3[0];
        Vector4[] m_tangents = new Vector4[0];
        Vector2[] m_uv = new Vector2[0], m_uv2 = new Vector2[0];
        Color32[] m_colors = new Color32[0];
        List<int[]> m_submeshes = new List<int[]> { new int[0] };
        public Mesh() { name = ""; }
        public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = value ?? new Vector3[0]; } }
        public Vector3[] normals { get { return (Vector3[])m_normals.Clone(); } set { m_normals = value ?? new Vector3[0]; } }
        public Vector4[] tangents { get { return (Vector4[])m_tangents.Clone(); } set { m_tangents = value ?? new Vector4[0]; } }
        public Vector2[] uv { get { return (Vector2[])m_uv.Clone(); } set { m_uv = value ?? new Vector2[0]; } }
        public Vector2[] uv1 { get { return uv2; } set { uv2 = value; } }
        public Vector2[] uv2 { get { return (Vector2[])m_uv2.Clone(); } set { m_uv2 = value ?? new Vector2[0]; } }
        public Color[] colors { get { return Array.ConvertAll(m_colors, c => (Color)c); } set { m_colors = value == null ? new Color32[0] : Array.ConvertAll(value, c => (Color32)c); } }
        public Color32[] colors32 { get { return (Color32[])m_colors.Clone(); } set { m_colors = value ?? new Color32[0]; } }
        public int[] triangles { get { var l = new List<int>(); foreach (var s in m_submeshes) l.AddRange(s); return l.ToArray(); } set { m_submeshes = new List<int[]> { value ?? new int[0] }; } }
        public int vertexCount { get { return m_vertices.Length; } }
        public int subMeshCount { get { return m_submeshes.Count; } set { while (m_submeshes.Count < value) m_submeshes.Add(new int[0]); if (value > 0 && m_submeshes.Count > value) m_submeshes.RemoveRange(value, m_submeshes.Count - value); } }
        public Bounds bounds { get; set; }
        public BoneWeight[] boneWeights { get; set; }
        public Matrix4x4[] bindposes { get; set; }
        /// <summary>
        /// isReadable is fixed at true here, so no mesh reports that its data is unreadable, as
        /// Unity may for meshes not marked readable.
        /// </summary>
        public bool isReadable { get { return true; } }
        public int[] GetTriangles(int submesh) { return (int[])m_submeshes[submesh].Clone(); }
        public int[] GetIndices(int submesh) { return GetTriangles(submesh); }
        public void SetTriangles(int[] triangles, int submesh) { subMeshCount = Math.Max(subMeshCount, submesh + 1); m_submeshes[submesh] = triangles ?? new int[0]; }
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { SetTriangles(indices, submesh); }
        public void Clear() { Clear(true); }
        public void Clear(bool keepVertexLayout) { m_vertices = new Vector3[0]; m_normals = new Vector3[0]; m_tangents = new Vector4[0]; m_uv = new Vector2[0]; m_uv2 = new Vector2[0]; m_colors = new Color32[0]; m_submeshes = new List<int[]> { new int[0] }; bounds = new Bounds(); }
        public void RecalculateBounds()
        {
            if (m_vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(m_vertices[0], Vector3.zero);
            foreach (var v in m_vertices) b.Encapsulate(v);
            bounds = b;
        }
        public void RecalculateNormals()
        {
            var n = new Vector3[m_vertices.Length];
            foreach (var s in m_submeshes)
                for (int i = 0; i + 2 < s.Length; i += 3)
                {
                    var f = Vector3.Cross(m_vertices[s[i + 1]] - m_vertices[s[i]], m_vertices[s[i + 2]] - m_vertices[s[i]]);
                    n[s[i]] += f; n[s[i + 1]] += f; n[s[i + 2]] += f;
                }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            m_normals = n;
        }
        public void Optimize() { }
        public void MarkDynamic() { }
        internal void CopyFrom(Mesh m) { vertices = m.m_vertices; normals = m.m_normals; uv = m.m_uv; colors32 = m.m_colors; m_submeshes = new List<int[]>(m.m_submeshes); bounds = m.bounds; }
        internal override void OnCloned() { m_submeshes = new List<int[]>(m_submeshes); }
    }
    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }
    public struct BoneWeight { public int boneIndex0, boneIndex1, boneIndex2, boneIndex3; public float weight0, weight1, weight2, weight3; }

    public sealed class MeshFilter : Component
    {
        [SerializeField] Mesh m_Mesh;
        [NonSerialized] bool m_own;
        public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; m_own = false; } }
        /// <summary>Like Unity: the first access makes this filter's own copy of its shared mesh.</summary>
        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null) { m_Mesh = new Mesh(); m_own = true; }
                else if (!m_own) { var m = new Mesh { name = m_Mesh.name + " Instance" }; m.CopyFrom(m_Mesh); m_Mesh = m; m_own = true; }
                return m_Mesh;
            }
            set { m_Mesh = value; m_own = true; }
        }
    }

    public struct CharacterInfo
    {
        public int index, size;
        public float width;
        public Rect uv, vert;
        public bool flipped;
        public FontStyle style;
    }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    /// <summary>A font without glyph images: every character exists, half as wide as the size asked (full width for CJK).</summary>
    public sealed class Font : Object
    {
        public Material material;
        public string[] fontNames = new string[0];
        public CharacterInfo[] characterInfo = new CharacterInfo[0];
        public bool dynamic = true;
        public int fontSize = 16;
        public int ascent { get { return fontSize; } }
        public int lineHeight { get { return fontSize; } }
        public Font() { name = "Font"; }
        public Font(string name) { this.name = name; }
        /// <summary>
        /// The textureRebuilt event is never raised here, since no font texture is ever rebuilt.
        /// Unity raises it when a dynamic font's texture changes.
        /// </summary>
        public static event Action<Font> textureRebuilt;
        public bool HasCharacter(char c) { return true; }
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, 0, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            if (size <= 0) size = fontSize;
            float w = ch >= 0x2E80 ? size : size * 0.5f;
            info = new CharacterInfo { index = ch, size = size, width = w, style = style, vert = new Rect(0, 0, w, -size), uv = new Rect(0, 0, 0, 0) };
            return true;
        }
        /// <summary>
        /// This returns an empty array here. Unity lists the names of fonts installed on the
        /// system.
        /// </summary>
        public static string[] GetOSInstalledFontNames() { return new string[0]; }
    }

    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
    public enum LightRenderMode { Auto = 0, ForcePixel = 1, ForceVertex = 2 }
    public sealed class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1f, range = 10f, spotAngle = 30f, shadowStrength = 1f, shadowBias = 0.05f;
        public LightShadows shadows;
        public LightRenderMode renderMode;
        public int cullingMask = -1;
        public Texture cookie;
    }

    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.gray;
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static Material skybox { get; set; }
        public static float haloStrength { get; set; } = 0.5f;
        public static float flareStrength { get; set; } = 1f;
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }
    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }
    public static class QualitySettings
    {
        public static string[] names { get; set; } = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        static int s_level = 3;
        public static int GetQualityLevel() { return s_level; }
        public static void SetQualityLevel(int index) { s_level = index; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_level = index; }
        public static void IncreaseLevel() { s_level = Math.Min(s_level + 1, names.Length - 1); }
        public static void DecreaseLevel() { s_level = Math.Max(s_level - 1, 0); }
        public static QualityLevel currentLevel { get { return (QualityLevel)s_level; } set { s_level = (int)value; } }
        public static int pixelLightCount { get; set; } = 1;
        public static int masterTextureLimit { get; set; }
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
        public static int antiAliasing { get; set; }
        public static int vSyncCount { get; set; }
        public static float shadowDistance { get; set; } = 40f;
        public static int shadowCascades { get; set; } = 1;
        public static float lodBias { get; set; } = 1f;
        public static int maximumLODLevel { get; set; }
        public static bool softVegetation { get; set; }
        public static int particleRaycastBudget { get; set; } = 256;
        public static BlendWeights blendWeights { get; set; } = BlendWeights.TwoBones;
    }

    public sealed class Projector : Behaviour
    {
        public float nearClipPlane = 0.1f, farClipPlane = 100f, fieldOfView = 60f, aspectRatio = 1f, orthographicSize = 10f;
        public bool orthographic;
        public int ignoreLayers;
        public Material material;
    }
}
