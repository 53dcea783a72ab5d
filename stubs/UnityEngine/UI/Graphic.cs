// Plain stand-in for the game engine's UI graphics (UnityEngine.UI), written for this project (not the real engine):
// the components keep their state (text, color, sprite, fill...) and draw nothing; no mesh is built.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface IMeshModifier
    {
        void ModifyMesh(VertexHelper verts);
    }

    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    [RequireComponent(typeof(CanvasRenderer))]
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        private static Material s_DefaultUI;
        protected static Texture2D s_WhiteTexture;
        private static Mesh s_Mesh;

        [SerializeField] protected Material m_Material;
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;

        private RectTransform m_RectTransform;
        private CanvasRenderer m_CanvasRenderer;

        public static Material defaultGraphicMaterial
        {
            get { return s_DefaultUI != null ? s_DefaultUI : (s_DefaultUI = Canvas.GetDefaultCanvasMaterial()); }
        }

        protected static Mesh workerMesh
        {
            get { return s_Mesh != null ? s_Mesh : (s_Mesh = new Mesh { name = "Shared UI Mesh" }); }
        }

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                if (m_Color == value) return;
                m_Color = value;
                SetVerticesDirty();
            }
        }

        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }

        public RectTransform rectTransform
        {
            get { return m_RectTransform != null ? m_RectTransform : (m_RectTransform = GetComponent<RectTransform>()); }
        }

        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        public CanvasRenderer canvasRenderer
        {
            get
            {
                if (m_CanvasRenderer == null)
                {
                    m_CanvasRenderer = GetComponent<CanvasRenderer>();
                    if (m_CanvasRenderer == null)
                        m_CanvasRenderer = gameObject.AddComponent<CanvasRenderer>();
                }
                return m_CanvasRenderer;
            }
        }

        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }

        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set
            {
                if (m_Material == value) return;
                m_Material = value;
                SetMaterialDirty();
            }
        }

        public virtual Texture mainTexture { get { return s_WhiteTexture; } }

        // Nothing is drawn: no rebuild follows a change.
        public virtual void SetAllDirty()
        {
            SetVerticesDirty();
            SetMaterialDirty();
        }

        /// <summary>
        /// Both are empty here, so setters that call them only store the value. In Unity they
        /// register the graphic with the canvas update registry, which rebuilds its vertices or
        /// material.
        /// </summary>
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }

        protected virtual void UpdateGeometry() { }
        protected virtual void UpdateMaterial() { }
        /// <summary>
        /// This only clears the helper and adds nothing. Unity's Graphic fills in a quad that
        /// covers the rect in the graphic's color.
        /// </summary>
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }

        public virtual void SetNativeSize() { }

        // Fades end at once: the graphic's renderer takes the target color.
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            var c = targetColor;
            if (!useAlpha) c.a = canvasRenderer.GetColor().a;
            canvasRenderer.SetColor(c);
        }

        /// <summary>
        /// Duration and ignoreTimeScale are ignored, so the alpha is set at once. Unity tweens the
        /// renderer's alpha over the duration.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            var c = canvasRenderer.GetColor();
            c.a = alpha;
            canvasRenderer.SetColor(c);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetAllDirty();
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        [SerializeField] private bool m_Maskable = true;

        public bool maskable { get { return m_Maskable; } set { m_Maskable = value; } }
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] private FontData m_FontData = new FontData();
        [TextArea(3, 10)] [SerializeField] private string m_Text = String.Empty;

        private TextGenerator m_TextCache;
        private TextGenerator m_TextCacheForLayout;
        protected bool m_DisableFontTextureRebuiltCallback;

        public TextGenerator cachedTextGenerator
        {
            get { return m_TextCache ?? (m_TextCache = new TextGenerator()); }
        }

        public TextGenerator cachedTextGeneratorForLayout
        {
            get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); }
        }

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                if (value == null) value = "";
                if (m_Text == value) return;
                m_Text = value;
                SetVerticesDirty();
            }
        }

        public Font font { get { return m_FontData.font; } set { m_FontData.font = value; } }
        public int fontSize { get { return m_FontData.fontSize; } set { m_FontData.fontSize = value; } }
        public TextAnchor alignment { get { return m_FontData.alignment; } set { m_FontData.alignment = value; } }

        /// <summary>
        /// Here this is always the canvas scale factor, or 1 without a canvas. Unity uses the scale
        /// factor only for dynamic fonts; for a non-dynamic font it gives the font's size over
        /// fontSize.
        /// </summary>
        public float pixelsPerUnit
        {
            get
            {
                var c = canvas;
                return c != null ? c.scaleFactor : 1f;
            }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            // No line is wrapped, so the extents change nothing.
            return new TextGenerationSettings
            {
                fontSize = m_FontData.fontSize,
                lineSpacing = m_FontData.lineSpacing,
                scaleFactor = pixelsPerUnit
            };
        }

        public static Vector2 GetTextAnchorPivot(TextAnchor anchor)
        {
            switch (anchor)
            {
                case TextAnchor.LowerLeft: return new Vector2(0, 0);
                case TextAnchor.LowerCenter: return new Vector2(0.5f, 0);
                case TextAnchor.LowerRight: return new Vector2(1, 0);
                case TextAnchor.MiddleLeft: return new Vector2(0, 0.5f);
                case TextAnchor.MiddleCenter: return new Vector2(0.5f, 0.5f);
                case TextAnchor.MiddleRight: return new Vector2(1, 0.5f);
                case TextAnchor.UpperLeft: return new Vector2(0, 1);
                case TextAnchor.UpperCenter: return new Vector2(0.5f, 1);
                case TextAnchor.UpperRight: return new Vector2(1, 1);
                default: return Vector2.zero;
            }
        }

        // Layout sizes (read through LayoutUtility by the layout groups): the text generator's estimate, no font is rendered.
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0; } }
        public virtual float preferredWidth { get { return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float preferredHeight { get { return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }
    }

    [Serializable]
    public class FontData
    {
        public Font font;
        public int fontSize = 14;
        public TextAnchor alignment = TextAnchor.UpperLeft;
        public float lineSpacing = 1f;
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private bool m_FillCenter = true;
        [Range(0, 1)] [SerializeField] private float m_FillAmount = 1.0f;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set
            {
                if (m_Sprite == value) return;
                m_Sprite = value;
                SetAllDirty();
            }
        }

        public bool fillCenter { get { return m_FillCenter; } set { m_FillCenter = value; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }

        private float pixelsPerUnit
        {
            get
            {
                float spritePixelsPerUnit = m_Sprite != null ? m_Sprite.pixelsPerUnit : 100;
                var c = canvas;
                float referencePixelsPerUnit = c != null ? c.referencePixelsPerUnit : 100;
                return spritePixelsPerUnit / referencePixelsPerUnit;
            }
        }

        /// <summary>The rect takes the sprite's size in canvas units.</summary>
        public override void SetNativeSize()
        {
            if (m_Sprite == null || rectTransform == null) return;
            float w = m_Sprite.rect.width / pixelsPerUnit;
            float h = m_Sprite.rect.height / pixelsPerUnit;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(w, h);
            SetAllDirty();
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] private Texture m_Texture;
        [SerializeField] private Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }

        public Texture texture
        {
            get { return m_Texture; }
            set
            {
                if (m_Texture == value) return;
                m_Texture = value;
                SetMaterialDirty();
            }
        }

        public override Texture mainTexture
        {
            get
            {
                if (m_Texture == null)
                {
                    if (material != null && material.mainTexture != null) return material.mainTexture;
                    return s_WhiteTexture;
                }
                return m_Texture;
            }
        }
    }

    /// <summary>The vertex list a mesh effect edits (no mesh is drawn from it here).</summary>
    public class VertexHelper
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<int> m_Indices = new List<int>();

        public int currentVertCount { get { return m_Verts.Count; } }

        public void Clear()
        {
            m_Verts.Clear();
            m_Indices.Clear();
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = m_Verts.Count;
            for (int i = 0; i < 4; i++) m_Verts.Add(verts[i]);
            m_Indices.AddRange(new[] { start, start + 1, start + 2, start + 2, start + 3, start });
        }

        // The mesh stays as it is: nothing is drawn.
        public void FillMesh(Mesh mesh) { }
    }

    [ExecuteInEditMode]
    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        private Graphic m_Graphic;

        protected Graphic graphic
        {
            get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); }
        }

        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] private Vector2 m_EffectDistance = new Vector2(1f, -1f);

        public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; if (graphic != null) graphic.SetVerticesDirty(); } }
        public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; if (graphic != null) graphic.SetVerticesDirty(); } }

        // No mesh is drawn here, so the effect leaves the vertices as they are.
        public override void ModifyMesh(VertexHelper vh) { }
    }

    /// <summary>
    /// Outline adds nothing of its own, so it inherits Shadow's empty ModifyMesh. Unity's Outline
    /// draws the shadow four times, offset by effectDistance with each combination of signs.
    /// </summary>
    public class Outline : Shadow
    {
    }
}
