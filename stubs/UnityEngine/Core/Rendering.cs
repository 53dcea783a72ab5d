// Plain stand-in for the game engine, written for this project (draws nothing): textures, sprites,
// materials, shaders, meshes, cameras, canvases and fonts keep the values set on them; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, RFloat = 18, ETC_RGB4 = 34, ETC2_RGBA8 = 47, ASTC_4x4 = 48 }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, DefaultHDR = 9, R8 = 16 }
    public enum RenderTextureReadWrite { Default, Linear, sRGB }
    public enum SpriteMeshType { FullRect, Tight }
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Texture : Object
    {
        internal int m_width = 2, m_height = 2;
        public Texture() { RegisterOther(); }
        public virtual int width { get { return m_width; } set { m_width = value; } }
        public virtual int height { get { return m_height; } set { m_height = value; } }
        public TextureWrapMode wrapMode { get; set; }
        public static int masterTextureLimit { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        Color32[] m_pixels;
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
        {
            m_width = Math.Max(1, width); m_height = Math.Max(1, height); format = textureFormat;
        }

        internal Texture2D() : this(2, 2) { }

        /// <summary>
        /// Each read builds a new 4x4 white texture, unlike Unity, which hands back one shared
        /// built-in texture.
        /// </summary>
        public static Texture2D whiteTexture { get { return Filled(Color.white); } }

        static Texture2D Filled(Color c)
        {
            var t = new Texture2D(4, 4);
            t.SetPixels(Enumerable.Repeat(c, 16).ToArray());
            return t;
        }

        Color32[] Pixels { get { return m_pixels ?? (m_pixels = new Color32[m_width * m_height]); } }

        /// <summary>
        /// Out-of-range coordinates are always clamped, whatever wrapMode says, while Unity repeats
        /// them when wrapMode is Repeat.
        /// </summary>
        public Color GetPixel(int x, int y)
        {
            x = Mathf.Clamp(x, 0, m_width - 1); y = Mathf.Clamp(y, 0, m_height - 1);
            return Pixels[y * m_width + x];
        }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < m_width && y < m_height) Pixels[y * m_width + x] = color; }
        public Color[] GetPixels() { return Pixels.Select(c => (Color)c).ToArray(); }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var r = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) r[j * blockWidth + i] = GetPixel(x + i, y + j);
            return r;
        }

        /// <summary>
        /// The array is taken at any length, with no check against width times height, which Unity
        /// makes.
        /// </summary>
        public void SetPixels(Color[] colors) { m_pixels = colors.Select(c => (Color32)c).ToArray(); }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
        }
        /// <summary>
        /// Apply does nothing, since there is no GPU copy to upload to.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

        public bool Resize(int width, int height) { m_width = width; m_height = height; m_pixels = null; return true; }
        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap) { this.format = format; return Resize(width, height); }
        /// <summary>
        /// ReadPixels copies nothing, so the texture keeps its old pixels.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

        /// <summary>Reads the size from a PNG or JPEG header; the pixels stay blank.</summary>
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }

        /// <summary>
        /// markNonReadable is ignored, so the pixels stay readable even when it is true.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == 0x50 && data[2] == 0x4E && data[3] == 0x47)
            {
                m_width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                m_height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                m_pixels = null;
                return true;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                for (int i = 2; i + 8 < data.Length;)
                {
                    if (data[i] != 0xFF) { i++; continue; }
                    byte marker = data[i + 1];
                    int len = (data[i + 2] << 8) | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3)
                    {
                        m_height = (data[i + 5] << 8) | data[i + 6];
                        m_width = (data[i + 7] << 8) | data[i + 8];
                        m_pixels = null;
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }

        /// <summary>
        /// The bytes are ignored and the pixels stay as they were, where Unity would copy them in.
        /// </summary>
        public bool LoadRawTextureData(byte[] data) { return true; }
        public void LoadRawTextureData(IntPtr data, int size) { }
        public byte[] EncodeToPNG() { return Png.Encode(m_width, m_height, Pixels); }
        /// <summary>
        /// JPEG encoding returns the PNG bytes, and quality is ignored, so callers get PNG data and
        /// not JPEG.
        /// </summary>
        public byte[] EncodeToJPG() { return EncodeToPNG(); }
        public byte[] EncodeToJPG(int quality) { return EncodeToPNG(); }
    }

    // Writes an uncompressed (stored deflate) PNG.
    internal static class Png
    {
        internal static byte[] Encode(int w, int h, Color32[] px)
        {
            var raw = new System.IO.MemoryStream();
            for (int y = h - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < w; x++) { var c = px[y * w + x]; raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a); }
            }
            var ms = new System.IO.MemoryStream();
            ms.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            var ihdr = new byte[13];
            Be(ihdr, 0, w); Be(ihdr, 4, h); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(ms, "IHDR", ihdr);
            var z = new System.IO.MemoryStream();
            using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Fastest, true))
                raw.WriteTo(zs);
            Chunk(ms, "IDAT", z.ToArray());
            Chunk(ms, "IEND", new byte[0]);
            return ms.ToArray();
        }

        static void Be(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }

        static void Chunk(System.IO.Stream s, string type, byte[] data)
        {
            var len = new byte[4]; Be(len, 0, data.Length); s.Write(len, 0, 4);
            var t = System.Text.Encoding.ASCII.GetBytes(type);
            s.Write(t, 0, 4); s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            foreach (var b in t.Concat(data))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            crc ^= 0xFFFFFFFF;
            var c = new byte[4]; Be(c, 0, (int)crc); s.Write(c, 0, 4);
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { m_width = width; m_height = height; this.depth = depth; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) : this(width, height, depth, format) { }
        internal RenderTexture() : this(256, 256, 0) { }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; } = true;
        [Obsolete] public bool generateMips { get { return autoGenerateMips; } set { autoGenerateMips = value; } }
        public static RenderTexture active { get; set; }
        /// <summary>
        /// Create and IsCreated always return true, while Unity's IsCreated is false until the
        /// texture has been created.
        /// </summary>
        public bool Create() { return true; }
        public void Release() { }
        public bool IsCreated() { return true; }
        public void DiscardContents() { }
        /// <summary>
        /// Each GetTemporary call makes a new texture with no pooling, and ReleaseTemporary does
        /// nothing.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer, format); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public sealed class Sprite : Object
    {
        public Sprite() { RegisterOther(); }
        public Texture2D texture { get; internal set; }
        public Rect rect { get; internal set; } = new Rect(0f, 0f, 2f, 2f);
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; internal set; }
        public Vector4 border { get; internal set; }
        public float pixelsPerUnit { get; internal set; } = 100f;
        /// <summary>
        /// The bounds are centred on the origin whatever the pivot, while Unity shifts the centre
        /// by the pivot.
        /// </summary>
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)); } }
        public bool packed { get { return false; } }
        public Texture2D associatedAlphaSplitTexture { get { return null; } }
        /// <summary>
        /// vertices, triangles and uv are always empty, unlike Unity, which gives the sprite's mesh
        /// data.
        /// </summary>
        public Vector2[] vertices { get { return new Vector2[0]; } }
        public ushort[] triangles { get { return new ushort[0]; } }
        public Vector2[] uv { get { return new Vector2[0]; } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, border = border, name = texture != null ? texture.name : "" };
        }

        internal static Sprite Blank(string name)
        {
            var t = new Texture2D(2, 2) { name = name };
            return Create(t, new Rect(0f, 0f, 2f, 2f), new Vector2(0.5f, 0.5f));
        }
    }

    public class Shader : Object
    {
        public Shader() { RegisterOther(); }
        /// <summary>
        /// Find never returns null; any name gives a new shader, while Unity returns null for an
        /// unknown name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        /// <summary>
        /// Ids count up from 1 in the order names are first asked for, so a name keeps its id, but
        /// the numbers differ from Unity's.
        /// </summary>
        public static int PropertyToID(string name) { return StringIds.Get(name); }
        /// <summary>
        /// isSupported is always true and renderQueue is fixed at 2000, whichever shader this is.
        /// </summary>
        public bool isSupported { get { return true; } }
        public int renderQueue { get { return 2000; } }
        /// <summary>
        /// Global values and keywords are dropped, so no material sees them.
        /// </summary>
        public static void SetGlobalFloat(string name, float value) { }
        public static void SetGlobalFloat(int nameID, float value) { }
        public static void EnableKeyword(string keyword) { }
        public static void DisableKeyword(string keyword) { }
    }

    internal static class StringIds
    {
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        static readonly Dictionary<int, string> s_names = new Dictionary<int, string>();

        internal static int Get(string name)
        {
            lock (s_ids)
            {
                if (!s_ids.TryGetValue(name, out var id)) { id = s_ids.Count + 1; s_ids[name] = id; s_names[id] = name; }
                return id;
            }
        }

        internal static string Name(int id) { lock (s_ids) return s_names.TryGetValue(id, out var n) ? n : "#" + id; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        readonly HashSet<string> m_keywords = new HashSet<string>();

        public Material(Shader shader) { RegisterOther(); this.shader = shader; }
        public Material(Material source)
        {
            RegisterOther();
            if (source != null)
            {
                shader = source.shader; name = source.name;
                foreach (var p in source.m_props) m_props[p.Key] = p.Value;
                foreach (var k in source.m_keywords) m_keywords.Add(k);
                renderQueue = source.renderQueue;
            }
        }
        internal Material() { RegisterOther(); }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        T Get<T>(string n, T def) { return m_props.TryGetValue(n, out var v) && v is T t ? t : def; }

        /// <summary>
        /// HasProperty always says true, even for names the shader lacks.
        /// </summary>
        public bool HasProperty(string name) { return true; }
        public bool HasProperty(int nameID) { return true; }
        public void SetFloat(string name, float value) { m_props[name] = value; }
        public void SetFloat(int nameID, float value) { SetFloat(StringIds.Name(nameID), value); }
        public float GetFloat(string name) { return Get(name, 0f); }
        public float GetFloat(int nameID) { return GetFloat(StringIds.Name(nameID)); }
        public void SetInt(string name, int value) { m_props[name] = (float)value; }
        public void SetInt(int nameID, int value) { SetInt(StringIds.Name(nameID), value); }
        public int GetInt(string name) { return (int)Get(name, 0f); }
        public int GetInt(int nameID) { return GetInt(StringIds.Name(nameID)); }
        public void SetColor(string name, Color value) { m_props[name] = value; }
        public void SetColor(int nameID, Color value) { SetColor(StringIds.Name(nameID), value); }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public Color GetColor(int nameID) { return GetColor(StringIds.Name(nameID)); }
        public void SetVector(string name, Vector4 value) { m_props[name] = value; }
        public void SetVector(int nameID, Vector4 value) { SetVector(StringIds.Name(nameID), value); }
        public Vector4 GetVector(string name) { return Get(name, Vector4.zero); }
        public Vector4 GetVector(int nameID) { return GetVector(StringIds.Name(nameID)); }
        public void SetTexture(string name, Texture value) { m_props[name] = value; }
        public void SetTexture(int nameID, Texture value) { SetTexture(StringIds.Name(nameID), value); }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public Texture GetTexture(int nameID) { return GetTexture(StringIds.Name(nameID)); }
        public void SetTextureOffset(string name, Vector2 value) { m_props[name + "_ST_off"] = value; }
        public Vector2 GetTextureOffset(string name) { return Get(name + "_ST_off", Vector2.zero); }
        public void SetTextureScale(string name, Vector2 value) { m_props[name + "_ST_scale"] = value; }
        public Vector2 GetTextureScale(string name) { return Get(name + "_ST_scale", Vector2.one); }
        public void EnableKeyword(string keyword) { m_keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_keywords.Remove(keyword); }
        /// <summary>
        /// Lerp leaves the material unchanged instead of blending between start and end.
        /// </summary>
        public void Lerp(Material start, Material end, float t) { }
    }

    public sealed class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        public void SetFloat(string name, float value) { m_props[name] = value; }
        public void SetFloat(int nameID, float value) { SetFloat(StringIds.Name(nameID), value); }
        public void SetColor(string name, Color value) { m_props[name] = value; }
        public void SetColor(int nameID, Color value) { SetColor(StringIds.Name(nameID), value); }
        public void SetVector(string name, Vector4 value) { m_props[name] = value; }
        public void SetTexture(string name, Texture value) { m_props[name] = value; }
        public void SetTexture(int nameID, Texture value) { SetTexture(StringIds.Name(nameID), value); }
        public float GetFloat(string name) { return m_props.TryGetValue(name, out var v) && v is float f ? f : 0f; }
        public Color GetColor(string name) { return m_props.TryGetValue(name, out var v) && v is Color c ? c : Color.white; }
        public void Clear() { m_props.Clear(); }
        public bool isEmpty { get { return m_props.Count == 0; } }
    }

    public sealed class Mesh : Object
    {
        public Mesh() { RegisterOther(); }
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Vector2[] uv3 { get; set; } = new Vector2[0];
        public Vector2[] uv4 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        /// <summary>
        /// colors and colors32 are two separate arrays here, while in Unity both read and write the
        /// same vertex colours.
        /// </summary>
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int[] triangles { get; set; } = new int[0];
        public int vertexCount { get { return vertices.Length; } }
        public Bounds bounds { get; set; }

        public void Clear() { Clear(true); }
        /// <summary>
        /// Clear leaves tangents and uv2 to uv4 in place, where Unity clears all vertex data.
        /// </summary>
        public void Clear(bool keepVertexLayout) { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; colors32 = new Color32[0]; triangles = new int[0]; }
        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
        public void SetTangents(List<Vector4> inTangents) { tangents = inTangents.ToArray(); }
        public void SetColors(List<Color> inColors) { colors = inColors.ToArray(); }
        public void SetColors(List<Color32> inColors) { colors32 = inColors.ToArray(); }
        public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) uv = uvs.ToArray(); else if (channel == 1) uv2 = uvs.ToArray(); else if (channel == 2) uv3 = uvs.ToArray(); else uv4 = uvs.ToArray(); }
        /// <summary>
        /// Four-component UVs lose z and w, because they are stored as Vector2.
        /// </summary>
        public void SetUVs(int channel, List<Vector4> uvs) { SetUVs(channel, uvs.Select(v => (Vector2)v).ToList()); }
        /// <summary>
        /// The submesh index is ignored, so there is one index list and each call replaces it.
        /// </summary>
        public void SetTriangles(int[] tris, int submesh) { triangles = tris; }
        public void SetTriangles(List<int> tris, int submesh) { triangles = tris.ToArray(); }
        public void SetTriangles(int[] tris, int submesh, bool calculateBounds) { triangles = tris; }
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { triangles = indices; }
        public int[] GetIndices(int submesh) { return triangles; }

        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (var v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        public void MarkDynamic() { }
    }

    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> s_all = new List<Camera>();

        public Camera() { }

        public static Camera main
        {
            get { return allCameras.FirstOrDefault(c => c.CompareTag("MainCamera")); }
        }

        /// <summary>
        /// current gives the main camera, while Unity gives the camera rendering at that moment, or
        /// null otherwise.
        /// </summary>
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return Object.FindObjects(typeof(Camera), false).Cast<Camera>().Where(c => c.enabled).ToArray(); } }

        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public bool allowHDR { get; set; }
        [Obsolete] public bool hdr { get { return allowHDR; } set { allowHDR = value; } }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public bool useOcclusionCulling { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public int targetDisplay { get; set; }

        public Rect pixelRect
        {
            get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
            set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        }

        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        /// <summary>
        /// Setting aspect is ignored, so it always follows the pixel rectangle.
        /// </summary>
        public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } set { } }

        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                var m = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
                m.m20 = -m.m20; m.m21 = -m.m21; m.m22 = -m.m22; m.m23 = -m.m23;
                return m;
            }
        }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (orthographic) return Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane);
                return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
            }
            // Setting projectionMatrix is ignored, so it is always rebuilt from the camera's
            // fields.
            set { }
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var cam = worldToCameraMatrix.MultiplyPoint3x4(position);
            var v = projectionMatrix * new Vector4(cam.x, cam.y, cam.z, 1f);
            float w = v.w == 0f ? 1f : v.w;
            return new Vector3((v.x / w + 1f) * 0.5f, (v.y / w + 1f) * 0.5f, -cam.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var ndc = new Vector4(position.x * 2f - 1f, position.y * 2f - 1f, 0f, 1f);
            if (orthographic)
            {
                var local = new Vector3(ndc.x * orthographicSize * aspect, ndc.y * orthographicSize, position.z);
                return transform.TransformPoint(new Vector3(local.x / transform.lossyScale.x, local.y / transform.lossyScale.y, local.z / transform.lossyScale.z));
            }
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * position.z;
            var lp = new Vector3(ndc.x * h * aspect, ndc.y * h, position.z);
            return transform.position + transform.rotation * lp;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var v = WorldToViewportPoint(position);
            var pr = pixelRect;
            return new Vector3(pr.x + v.x * pr.width, pr.y + v.y * pr.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var pr = pixelRect;
            return ViewportToWorldPoint(new Vector3((position.x - pr.x) / pr.width, (position.y - pr.y) / pr.height, position.z));
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            var near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            var far = ScreenToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
            return new Ray(near, far - near);
        }

        public void Render() { }
        /// <summary>
        /// Only the fields listed here are copied, so targetTexture, allowHDR and the rest keep
        /// their own values.
        /// </summary>
        public void CopyFrom(Camera other)
        {
            if (other == null) return;
            orthographic = other.orthographic; orthographicSize = other.orthographicSize; fieldOfView = other.fieldOfView;
            nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; depth = other.depth; cullingMask = other.cullingMask;
            backgroundColor = other.backgroundColor; clearFlags = other.clearFlags; rect = other.rect;
        }
    }

    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public struct Ray
    {
        Vector3 m_Origin;
        Vector3 m_Direction;
        public Ray(Vector3 origin, Vector3 direction) { m_Origin = origin; m_Direction = direction.normalized; }
        public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
        public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }
        public Vector3 GetPoint(float distance) { return m_Origin + m_Direction * distance; }
        public override string ToString() { return "Origin: " + m_Origin + ", Dir: " + m_Direction; }
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
        /// <summary>
        /// Only ForceUpdateCanvases raises this event; nothing fires it before each frame as Unity
        /// does.
        /// </summary>
        public static event WillRenderCanvases willRenderCanvases;

        RenderMode m_renderMode;

        public RenderMode renderMode
        {
            get { return m_renderMode; }
            set { m_renderMode = value; FitToScreen(); }
        }

        public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas { get { var c = this; for (var t = transform.parent; t != null; t = t.parent) { var p = t.GetComponent<Canvas>(); if (p != null) c = p; } return c; } }
        public Camera worldCamera { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool pixelPerfect { get; set; }
        public int targetDisplay { get; set; }
        public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }

        /// <summary>
        /// Each call builds a new material, unlike Unity, which returns one shared default
        /// material.
        /// </summary>
        public static Material GetDefaultCanvasMaterial() { return new Material(Shader.Find("UI/Default")) { name = "Default UI Material" }; }
        public static Material GetETC1SupportedCanvasMaterial() { return GetDefaultCanvasMaterial(); }
        public static void ForceUpdateCanvases() { willRenderCanvases?.Invoke(); }

        internal override void EngineActivated() { FitToScreen(); }

        // A root canvas drawn on the screen covers the whole screen.
        internal void FitToScreen()
        {
            if (m_renderMode == RenderMode.WorldSpace || !isRootCanvas || !(transform is RectTransform rt)) return;
            rt.m_anchorMin = Vector2.zero; rt.m_anchorMax = Vector2.zero; rt.m_pivot = new Vector2(0.5f, 0.5f);
            rt.m_sizeDelta = new Vector2(Screen.width / scaleFactor, Screen.height / scaleFactor);
            rt.m_anchoredPosition = rt.m_sizeDelta * 0.5f;
        }
    }

    public sealed class CanvasGroup : Behaviour
    {
        float m_alpha = 1f;
        bool m_interactable = true, m_blocksRaycasts = true, m_ignoreParentGroups;

        // As in the engine: the scripts below a group hear OnCanvasGroupChanged when it changes.
        void Changed() { if (gameObject != null) LifeCycle.SendDown(gameObject, "OnCanvasGroupChanged"); }

        public float alpha { get { return m_alpha; } set { if (m_alpha == value) return; m_alpha = value; Changed(); } }
        public bool interactable { get { return m_interactable; } set { if (m_interactable == value) return; m_interactable = value; Changed(); } }
        public bool blocksRaycasts { get { return m_blocksRaycasts; } set { if (m_blocksRaycasts == value) return; m_blocksRaycasts = value; Changed(); } }
        public bool ignoreParentGroups { get { return m_ignoreParentGroups; } set { if (m_ignoreParentGroups == value) return; m_ignoreParentGroups = value; Changed(); } }
        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return blocksRaycasts; }
    }

    public sealed class CanvasRenderer : Component
    {
        Color m_color = Color.white;
        float m_alpha = 1f;
        readonly List<Material> m_materials = new List<Material>();
        Texture m_texture;
        /// <summary>
        /// The setter only grows the list, so a smaller count never drops materials.
        /// </summary>
        public int materialCount { get { return m_materials.Count; } set { while (m_materials.Count < value) m_materials.Add(null); } }

        public void SetColor(Color color) { m_color = color; }
        public Color GetColor() { return m_color; }
        public void SetAlpha(float alpha) { m_alpha = alpha; }
        public void SetMaterial(Material material, int index) { materialCount = Math.Max(materialCount, index + 1); m_materials[index] = material; }
        public void SetMaterial(Material material, Texture texture) { SetMaterial(material, 0); m_texture = texture; }
        public Material GetMaterial() { return GetMaterial(0); }
        public Material GetMaterial(int index) { return index < m_materials.Count ? m_materials[index] : null; }
        public void SetTexture(Texture texture) { m_texture = texture; }
        public void SetAlphaTexture(Texture texture) { }
        /// <summary>
        /// SetMesh does nothing, and Clear does nothing either.
        /// </summary>
        public void SetMesh(Mesh mesh) { }
        public void Clear() { }
    }

    [Serializable]
    public class RectOffset
    {
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        [SerializeField] int m_Left, m_Right, m_Top, m_Bottom;
        public int left { get { return m_Left; } set { m_Left = value; } }
        public int right { get { return m_Right; } set { m_Right = value; } }
        public int top { get { return m_Top; } set { m_Top = value; } }
        public int bottom { get { return m_Bottom; } set { m_Bottom = value; } }
        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
        public Rect Add(Rect rect) { return new Rect(rect.x - left, rect.y - top, rect.width + horizontal, rect.height + vertical); }
        public Rect Remove(Rect rect) { return new Rect(rect.x + left, rect.y + top, rect.width - horizontal, rect.height - vertical); }
        public override string ToString() { return string.Format("RectOffset (l:{0} r:{1} t:{2} b:{3})", left, right, top, bottom); }
    }

    public sealed class Font : Object
    {
        public static event Action<Font> textureRebuilt;

        public Font() { RegisterOther(); }
        public Font(string name) { RegisterOther(); this.name = name; }

        public Material material { get; set; }
        public bool dynamic { get { return true; } }
        public int fontSize { get; set; } = 14;
        public int lineHeight { get { return fontSize + 2; } }
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }

        public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, fontSize, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }

        /// <summary>
        /// Every character is reported as present, with width and advance set at 0.6 times the size
        /// rounded up, while Unity returns false for characters missing from the font texture.
        /// </summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            int s = size > 0 ? size : fontSize;
            info = new CharacterInfo { index = ch, size = s, style = style, advance = (int)Math.Ceiling(s * 0.6f), glyphWidth = (int)Math.Ceiling(s * 0.6f), glyphHeight = s };
            return true;
        }

        public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return new Font(fontname) { fontSize = size }; }
        public static Font CreateDynamicFontFromOSFont(string[] fontnames, int size) { return new Font(fontnames.FirstOrDefault() ?? "Arial") { fontSize = size }; }
        internal static void RaiseRebuilt(Font f) { textureRebuilt?.Invoke(f); }
    }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance;
        public int glyphWidth;
        public int glyphHeight;
        public Rect uv;
        public Rect vert;
        public float width;
        public bool flipped;
    }
}
