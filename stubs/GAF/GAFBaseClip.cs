// Plain stand-in for the GAF animation plug-in, written for this project (not the plug-in's code):
// an animation clip that draws nothing. A started animation has ended at once: it is complete and has
// passed every label. The clip keeps its tint, its current symbol name and its settings.
using UnityEngine;

namespace GAF.Core
{
    public class GAFClipSettings
    {
        public int spriteLayerID;
        public string spriteLayerName = "Default";
        public int spriteLayerValue;
    }

    public class GAFBaseClip : MonoBehaviour
    {
        private readonly GAFClipSettings m_settings = new GAFClipSettings();
        private Color m_color = Color.white;
        private string m_symbolName;
        private bool m_paused;

        public GAFClipSettings settings { get { return m_settings; } }

        /// <summary>Nothing is loaded for drawing, so a clip counts as loaded at once.</summary>
        public bool isLoaded { get { return true; } }

        /// <summary>Nothing is drawn, so applying the settings again has nothing to rebuild.</summary>
        public void reload() { }

        public Color GetColor() { return m_color; }

        public void SetColor(Color color) { m_color = color; }

        public string GetSymbolName() { return m_symbolName; }

        public bool StartAnim(string animationName, bool loop)
        {
            m_symbolName = animationName;
            m_paused = false;
            return true;
        }

        public bool StopAnim()
        {
            bool wasSet = m_symbolName != null;
            m_symbolName = null;
            return wasSet;
        }

        public bool AnimationReachedLabel(string label) { return m_symbolName != null; }

        public bool AnimationIsComplete() { return true; }

        public GAFBaseClip MovieClip() { return this; }

        public void pause() { m_paused = true; }
    }

    public class GAFBakedMovieClip : GAFBaseClip
    {
    }
}
