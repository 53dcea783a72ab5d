// Plain stand-in for the game engine, written for this project (draws nothing): Color, Color32,
// Rect, Bounds and Random (real math).
using System;
using System.Globalization;

namespace UnityEngine
{
    [Serializable]
    public struct Color : IEquatable<Color>
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }

        public float this[int index]
        {
            get { switch (index) { case 0: return r; case 1: return g; case 2: return b; case 3: return a; default: throw new IndexOutOfRangeException("Invalid Color index(" + index + ")!"); } }
            set { switch (index) { case 0: r = value; break; case 1: g = value; break; case 2: b = value; break; case 3: a = value; break; default: throw new IndexOutOfRangeException("Invalid Color index(" + index + ")!"); } }
        }

        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
        public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
        public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
        public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f, 1f); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
        public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
        public static Color clear { get { return new Color(0f, 0f, 0f, 0f); } }

        public float grayscale { get { return 0.299f * r + 0.587f * g + 0.114f * b; } }
        public Color linear { get { return new Color(Mathf.GammaToLinearSpace(r), Mathf.GammaToLinearSpace(g), Mathf.GammaToLinearSpace(b), a); } }

        public static Color Lerp(Color a, Color b, float t) { return LerpUnclamped(a, b, Mathf.Clamp01(t)); }
        public static Color LerpUnclamped(Color a, Color b, float t) { return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t); }

        public static Color operator +(Color a, Color b) { return new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a); }
        public static Color operator -(Color a, Color b) { return new Color(a.r - b.r, a.g - b.g, a.b - b.b, a.a - b.a); }
        public static Color operator *(Color a, Color b) { return new Color(a.r * b.r, a.g * b.g, a.b * b.b, a.a * b.a); }
        public static Color operator *(Color a, float b) { return new Color(a.r * b, a.g * b, a.b * b, a.a * b); }
        public static Color operator *(float b, Color a) { return new Color(a.r * b, a.g * b, a.b * b, a.a * b); }
        public static Color operator /(Color a, float b) { return new Color(a.r / b, a.g / b, a.b / b, a.a / b); }
        public static bool operator ==(Color lhs, Color rhs) { return (Vector4)lhs == (Vector4)rhs; }
        public static bool operator !=(Color lhs, Color rhs) { return !(lhs == rhs); }
        public static implicit operator Vector4(Color c) { return new Vector4(c.r, c.g, c.b, c.a); }
        public static implicit operator Color(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }

        public static Color HSVToRGB(float H, float S, float V) { return HSVToRGB(H, S, V, true); }

        public static Color HSVToRGB(float H, float S, float V, bool hdr)
        {
            if (S == 0f) return new Color(V, V, V, 1f);
            float h = (H - (float)Math.Floor(H)) * 6f;
            int i = (int)Math.Floor(h);
            float f = h - i, p = V * (1f - S), q = V * (1f - S * f), t = V * (1f - S * (1f - f));
            Color c;
            switch (i)
            {
                case 0: c = new Color(V, t, p); break;
                case 1: c = new Color(q, V, p); break;
                case 2: c = new Color(p, V, t); break;
                case 3: c = new Color(p, q, V); break;
                case 4: c = new Color(t, p, V); break;
                default: c = new Color(V, p, q); break;
            }
            if (!hdr) { c.r = Mathf.Clamp01(c.r); c.g = Mathf.Clamp01(c.g); c.b = Mathf.Clamp01(c.b); }
            return c;
        }

        public override bool Equals(object other) { return other is Color c && Equals(c); }
        public bool Equals(Color o) { return r == o.r && g == o.g && b == o.b && a == o.a; }
        public override int GetHashCode() { return ((Vector4)this).GetHashCode(); }

        public override string ToString()
        {
            var c = CultureInfo.InvariantCulture;
            return string.Format(c, "RGBA({0}, {1}, {2}, {3})", r.ToString("F3", c), g.ToString("F3", c), b.ToString("F3", c), a.ToString("F3", c));
        }
    }

    [Serializable]
    public struct Color32 : IEquatable<Color32>
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public byte this[int index]
        {
            get { switch (index) { case 0: return r; case 1: return g; case 2: return b; case 3: return a; default: throw new IndexOutOfRangeException("Invalid Color32 index(" + index + ")!"); } }
            set { switch (index) { case 0: r = value; break; case 1: g = value; break; case 2: b = value; break; case 3: a = value; break; default: throw new IndexOutOfRangeException("Invalid Color32 index(" + index + ")!"); } }
        }

        static byte B(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255f); }

        public static implicit operator Color32(Color c) { return new Color32(B(c.r), B(c.g), B(c.b), B(c.a)); }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }

        public static Color32 Lerp(Color32 a, Color32 b, float t) { t = Mathf.Clamp01(t); return LerpUnclamped(a, b, t); }

        public static Color32 LerpUnclamped(Color32 a, Color32 b, float t)
        {
            return new Color32((byte)(a.r + (b.r - a.r) * t), (byte)(a.g + (b.g - a.g) * t), (byte)(a.b + (b.b - a.b) * t), (byte)(a.a + (b.a - a.a) * t));
        }

        public override bool Equals(object other) { return other is Color32 c && Equals(c); }
        public bool Equals(Color32 o) { return r == o.r && g == o.g && b == o.b && a == o.a; }
        public override int GetHashCode() { return (r << 24) | (g << 16) | (b << 8) | a; }
        public override string ToString() { return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
    }

    [Serializable]
    public struct Rect : IEquatable<Rect>
    {
        float m_XMin, m_YMin, m_Width, m_Height;

        public Rect(float x, float y, float width, float height) { m_XMin = x; m_YMin = y; m_Width = width; m_Height = height; }
        public Rect(Vector2 position, Vector2 size) { m_XMin = position.x; m_YMin = position.y; m_Width = size.x; m_Height = size.y; }
        public Rect(Rect source) { this = source; }

        public static Rect zero { get { return new Rect(0f, 0f, 0f, 0f); } }
        public void Set(float x, float y, float width, float height) { m_XMin = x; m_YMin = y; m_Width = width; m_Height = height; }

        public float x { get { return m_XMin; } set { m_XMin = value; } }
        public float y { get { return m_YMin; } set { m_YMin = value; } }
        public float width { get { return m_Width; } set { m_Width = value; } }
        public float height { get { return m_Height; } set { m_Height = value; } }
        public Vector2 position { get { return new Vector2(m_XMin, m_YMin); } set { m_XMin = value.x; m_YMin = value.y; } }
        public Vector2 size { get { return new Vector2(m_Width, m_Height); } set { m_Width = value.x; m_Height = value.y; } }
        public Vector2 center
        {
            get { return new Vector2(x + m_Width / 2f, y + m_Height / 2f); }
            set { m_XMin = value.x - m_Width / 2f; m_YMin = value.y - m_Height / 2f; }
        }
        public Vector2 min { get { return new Vector2(xMin, yMin); } set { xMin = value.x; yMin = value.y; } }
        public Vector2 max { get { return new Vector2(xMax, yMax); } set { xMax = value.x; yMax = value.y; } }
        /// <summary>
        /// These getters report the smaller and the larger edge, so the min and max getters and the
        /// setters that read xMax or yMax see normalized edges. For example, Rect(10, 0, -4, 2)
        /// gives xMin 6 and xMax 10 here. Unity's getters return x and x + width, that is 10 and 6.
        /// The y edges behave the same way.
        /// </summary>
        public float xMin { get { return Math.Min(m_XMin, m_XMin + m_Width); } set { float oldxmax = xMax; m_XMin = value; m_Width = oldxmax - m_XMin; } }
        public float yMin { get { return Math.Min(m_YMin, m_YMin + m_Height); } set { float oldymax = yMax; m_YMin = value; m_Height = oldymax - m_YMin; } }
        public float xMax { get { return Math.Max(m_XMin, m_XMin + m_Width); } set { m_Width = value - m_XMin; } }
        public float yMax { get { return Math.Max(m_YMin, m_YMin + m_Height); } set { m_Height = value - m_YMin; } }

        /// <summary>
        /// Because the edges are normalized, a rect with a negative size still contains points
        /// here, and the allowInverse argument below is ignored. In Unity such a rect contains no
        /// point unless allowInverse is true.
        /// </summary>
        public bool Contains(Vector2 point) { return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax; }
        public bool Contains(Vector3 point) { return Contains((Vector2)point); }
        public bool Contains(Vector3 point, bool allowInverse) { return Contains((Vector2)point); }

        public bool Overlaps(Rect other)
        {
            return other.xMax > xMin && other.xMin < xMax && other.yMax > yMin && other.yMin < yMax;
        }

        /// <summary>
        /// The allowInverse argument is ignored, and normalized edges are always compared. In
        /// Unity, negative sizes count only when allowInverse is true.
        /// </summary>
        public bool Overlaps(Rect other, bool allowInverse) { return Overlaps(other); }

        public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
        public static bool operator !=(Rect a, Rect b) { return !(a == b); }
        public override bool Equals(object other) { return other is Rect r && Equals(r); }
        public bool Equals(Rect o) { return this == o; }
        public override int GetHashCode() { return x.GetHashCode() ^ (width.GetHashCode() << 2) ^ (y.GetHashCode() >> 2) ^ (height.GetHashCode() >> 1); }

        public override string ToString()
        {
            var c = CultureInfo.InvariantCulture;
            return string.Format(c, "(x:{0}, y:{1}, width:{2}, height:{3})", x.ToString("F2", c), y.ToString("F2", c), width.ToString("F2", c), height.ToString("F2", c));
        }
    }

    [Serializable]
    public struct Bounds : IEquatable<Bounds>
    {
        Vector3 m_Center;
        Vector3 m_Extents;

        public Bounds(Vector3 center, Vector3 size) { m_Center = center; m_Extents = size * 0.5f; }

        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
        public Vector3 extents { get { return m_Extents; } set { m_Extents = value; } }
        public Vector3 min { get { return m_Center - m_Extents; } set { SetMinMax(value, max); } }
        public Vector3 max { get { return m_Center + m_Extents; } set { SetMinMax(min, value); } }

        public void SetMinMax(Vector3 min, Vector3 max) { m_Extents = (max - min) * 0.5f; m_Center = min + m_Extents; }
        public void Encapsulate(Vector3 point) { SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point)); }
        public void Encapsulate(Bounds b) { Encapsulate(b.min); Encapsulate(b.max); }
        public void Expand(float amount) { m_Extents += new Vector3(amount, amount, amount) * 0.5f; }
        public void Expand(Vector3 amount) { m_Extents += amount * 0.5f; }

        public bool Contains(Vector3 p)
        {
            var mn = min; var mx = max;
            return p.x >= mn.x && p.x <= mx.x && p.y >= mn.y && p.y <= mx.y && p.z >= mn.z && p.z <= mx.z;
        }

        public Vector3 ClosestPoint(Vector3 p) { return Vector3.Max(min, Vector3.Min(max, p)); }

        public static bool operator ==(Bounds a, Bounds b) { return a.center == b.center && a.extents == b.extents; }
        public static bool operator !=(Bounds a, Bounds b) { return !(a == b); }
        public override bool Equals(object other) { return other is Bounds b && Equals(b); }
        public bool Equals(Bounds o) { return m_Center.Equals(o.m_Center) && m_Extents.Equals(o.m_Extents); }
        public override int GetHashCode() { return m_Center.GetHashCode() ^ (m_Extents.GetHashCode() << 2); }
        public override string ToString() { return "Center: " + m_Center + ", Extents: " + m_Extents; }
    }

    public static class Random
    {
        static System.Random s_rng = new System.Random();

        [Serializable]
        public struct State { internal int seed; internal int calls; }

        static int s_seed = Environment.TickCount, s_calls;

        /// <summary>
        /// The generator is System.Random, so a given seed yields a different sequence here than
        /// Unity's xorshift generator does.
        /// </summary>
        public static void InitState(int seed) { s_seed = seed; s_calls = 0; s_rng = new System.Random(seed); }

        public static State state
        {
            get { return new State { seed = s_seed, calls = s_calls }; }
            // The state holds only the seed and a count of draws. Setting it reseeds and then
            // redraws that many doubles: seed 5 with calls 3 means InitState(5) followed by three
            // NextDouble calls. Unity's state stores the generator's own internal words and
            // restores them directly.
            set { InitState(value.seed); for (int i = 0; i < value.calls; i++) Next(); }
        }

        static double Next() { s_calls++; return s_rng.NextDouble(); }

        /// <summary>
        /// NextDouble stays below 1, so value and the float Range below reach 1 or max only through
        /// float rounding. Unity's value and float Range include both ends.
        /// </summary>
        public static float value { get { return (float)Next(); } }
        public static float Range(float min, float max) { return min + (float)Next() * (max - min); }
        public static int Range(int min, int max) { if (max <= min) return min; s_calls++; return s_rng.Next(min, max); }
        public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
        public static Color ColorHSV() { return ColorHSV(0f, 1f, 0f, 1f, 0f, 1f, 1f, 1f); }
        public static Color ColorHSV(float hueMin, float hueMax) { return ColorHSV(hueMin, hueMax, 0f, 1f, 0f, 1f, 1f, 1f); }
        public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax) { return ColorHSV(hueMin, hueMax, saturationMin, saturationMax, 0f, 1f, 1f, 1f); }
        public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax) { return ColorHSV(hueMin, hueMax, saturationMin, saturationMax, valueMin, valueMax, 1f, 1f); }

        public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax, float alphaMin, float alphaMax)
        {
            var c = Color.HSVToRGB(Mathf.Lerp(hueMin, hueMax, value), Mathf.Lerp(saturationMin, saturationMax, value), Mathf.Lerp(valueMin, valueMax, value), true);
            c.a = Mathf.Lerp(alphaMin, alphaMax, value);
            return c;
        }
    }
}
