// Plain stand-in for the game engine's UI text and canvas rendering types (namespace UnityEngine), written for this
// project (not the real engine): no glyph is rendered; text sizes are estimated from the characters and the font size.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public enum HorizontalWrapMode { Wrap, Overflow }

    public enum VerticalWrapMode { Truncate, Overflow }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector2 uv0;
        public Vector2 uv1;
        public Vector2 uv2;
        public Vector2 uv3;

        public static UIVertex simpleVert = new UIVertex
        {
            position = Vector3.zero, normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f),
            color = new Color32(255, 255, 255, 255), uv0 = Vector2.zero, uv1 = Vector2.zero, uv2 = Vector2.zero, uv3 = Vector2.zero
        };
    }

    public struct UILineInfo
    {
        public int startCharIdx;
        public int height;
        public float topY;
        public float leading;
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public FontStyle fontStyle;
        public TextAnchor textAnchor;
        public bool alignByGeometry;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize;
        public int resizeTextMaxSize;
        public bool updateBounds;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
        public bool generateOutOfBounds;
    }

    /// <summary>Lays text out without a font: every character is half the font size wide, every line one font size high.</summary>
    public sealed class TextGenerator
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<UILineInfo> m_Lines = new List<UILineInfo>();

        public IList<UIVertex> verts { get { return m_Verts; } }
        public IList<UILineInfo> lines { get { return m_Lines; } }
        public int lineCount { get { return m_Lines.Count; } }
        public int characterCount { get { return m_Verts.Count / 4; } }

        private static int Size(TextGenerationSettings settings) { return settings.fontSize > 0 ? settings.fontSize : 14; }

        private static string[] SplitLines(string str) { return (str ?? "").Split('\n'); }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            int longest = 0;
            foreach (var line in SplitLines(str)) longest = Math.Max(longest, line.Length);
            return longest * Size(settings) * 0.5f * Math.Max(settings.scaleFactor, 1e-3f);
        }

        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            float spacing = settings.lineSpacing > 0 ? settings.lineSpacing : 1f;
            return SplitLines(str).Length * Size(settings) * spacing * Math.Max(settings.scaleFactor, 1e-3f);
        }

        /// <summary>Builds the lines (and no glyph quads: nothing is drawn).</summary>
        public bool Populate(string str, TextGenerationSettings settings)
        {
            m_Verts.Clear();
            m_Lines.Clear();
            int start = 0;
            int height = Size(settings);
            float spacing = settings.lineSpacing > 0 ? settings.lineSpacing : 1f;
            foreach (var line in SplitLines(str))
            {
                m_Lines.Add(new UILineInfo { startCharIdx = start, height = height, topY = -m_Lines.Count * height * spacing });
                start += line.Length + 1;
            }
            return true;
        }

        public void Invalidate()
        {
            m_Verts.Clear();
            m_Lines.Clear();
        }
    }
}
