// Plain stand-in for the game engine's UI text and canvas rendering types (namespace UnityEngine), written for this
// project (not the real engine): no glyph is rendered; text sizes are estimated from the characters and the font size.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }

    public struct UILineInfo
    {
        public int startCharIdx;
        public int height;
    }

    public struct TextGenerationSettings
    {
        public int fontSize;
        public float lineSpacing;
        public float scaleFactor;
    }

    /// <summary>Lays text out without a font: every character is half the font size wide, every line
    /// one font size (times the line spacing) high; no line is wrapped.</summary>
    public sealed class TextGenerator
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<UILineInfo> m_Lines = new List<UILineInfo>();

        public IList<UIVertex> verts { get { return m_Verts; } }
        public IList<UILineInfo> lines { get { return m_Lines; } }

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
            foreach (var line in SplitLines(str))
            {
                m_Lines.Add(new UILineInfo { startCharIdx = start, height = height });
                start += line.Length + 1;
            }
            return true;
        }
    }
}
