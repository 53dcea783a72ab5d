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

    public interface IMaskable
    {
        void RecalculateMasking();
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
        protected static Material s_DefaultUI;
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

        public virtual Material materialForRendering { get { return material; } }

        public virtual Texture mainTexture { get { return s_WhiteTexture; } }

        // Nothing is drawn: the dirty marks are kept for nobody.
        public virtual void SetAllDirty()
        {
            SetLayoutDirty();
            SetVerticesDirty();
            SetMaterialDirty();
        }

        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }

        protected virtual void UpdateGeometry() { }
        protected virtual void UpdateMaterial() { }
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }

        public virtual void SetNativeSize() { }

        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            return isActiveAndEnabled;
        }

        public Rect GetPixelAdjustedRect()
        {
            return rectTransform != null ? rectTransform.rect : new Rect();
        }

        // Fades end at once: the graphic's renderer takes the target color.
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true);
        }

        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
        {
            if (!useRGB && !useAlpha) return;
            var current = canvasRenderer.GetColor();
            var c = targetColor;
            if (!useRGB) c = new Color(current.r, current.g, current.b, targetColor.a);
            if (!useAlpha) c.a = current.a;
            canvasRenderer.SetColor(c);
        }

        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            CrossFadeColor(new Color(1f, 1f, 1f, alpha), duration, ignoreTimeScale, true, false);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetAllDirty();
        }
    }

    public abstract class MaskableGraphic : Graphic, IMaskable
    {
        [SerializeField] private bool m_Maskable = true;

        public bool maskable { get { return m_Maskable; } set { m_Maskable = value; } }

        public virtual void RecalculateMasking() { }

        [Serializable]
        public class CullStateChangedEvent : UnityEngine.Events.UnityEvent<bool> { }

        public CullStateChangedEvent onCullStateChanged = new CullStateChangedEvent();
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] private FontData m_FontData = FontData.defaultFontData;
        [TextArea(3, 10)] [SerializeField] protected string m_Text = String.Empty;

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

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                generationExtents = extents,
                font = font,
                fontSize = fontSize,
                fontStyle = fontStyle,
                textAnchor = alignment,
                lineSpacing = lineSpacing,
                richText = supportRichText,
                color = color,
                scaleFactor = pixelsPerUnit,
                resizeTextForBestFit = resizeTextForBestFit,
                resizeTextMinSize = resizeTextMinSize,
                resizeTextMaxSize = resizeTextMaxSize,
                horizontalOverflow = horizontalOverflow,
                verticalOverflow = verticalOverflow,
                pivot = rectTransform != null ? rectTransform.pivot : new Vector2(0.5f, 0.5f),
                generateOutOfBounds = false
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

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                if (value == null) value = "";
                if (m_Text == value) return;
                m_Text = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }

        public Font font { get { return m_FontData.font; } set { m_FontData.font = value; } }
        public int fontSize { get { return m_FontData.fontSize; } set { m_FontData.fontSize = value; } }
        public FontStyle fontStyle { get { return m_FontData.fontStyle; } set { m_FontData.fontStyle = value; } }
        public TextAnchor alignment { get { return m_FontData.alignment; } set { m_FontData.alignment = value; } }
        public bool supportRichText { get { return m_FontData.richText; } set { m_FontData.richText = value; } }
        public bool resizeTextForBestFit { get { return m_FontData.bestFit; } set { m_FontData.bestFit = value; } }
        public int resizeTextMinSize { get { return m_FontData.minSize; } set { m_FontData.minSize = value; } }
        public int resizeTextMaxSize { get { return m_FontData.maxSize; } set { m_FontData.maxSize = value; } }
        public float lineSpacing { get { return m_FontData.lineSpacing; } set { m_FontData.lineSpacing = value; } }
        public HorizontalWrapMode horizontalOverflow { get { return m_FontData.horizontalOverflow; } set { m_FontData.horizontalOverflow = value; } }
        public VerticalWrapMode verticalOverflow { get { return m_FontData.verticalOverflow; } set { m_FontData.verticalOverflow = value; } }

        public float pixelsPerUnit
        {
            get
            {
                var c = canvas;
                return c != null ? c.scaleFactor : 1f;
            }
        }

        public override Texture mainTexture { get { return s_WhiteTexture; } }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }

        // No font is rendered: the sizes are the text generator's estimate.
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
        public FontStyle fontStyle = FontStyle.Normal;
        public bool bestFit;
        public int minSize = 10;
        public int maxSize = 40;
        public TextAnchor alignment = TextAnchor.UpperLeft;
        public bool alignByGeometry;
        public bool richText = true;
        public HorizontalWrapMode horizontalOverflow = HorizontalWrapMode.Wrap;
        public VerticalWrapMode verticalOverflow = VerticalWrapMode.Truncate;
        public float lineSpacing = 1f;

        public static FontData defaultFontData { get { return new FontData(); } }
    }

    public class Image : MaskableGraphic, ICanvasRaycastFilter, ILayoutElement
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }
        public enum Origin90 { BottomLeft, TopLeft, TopRight, BottomRight }
        public enum Origin180 { Bottom, Left, Top, Right }
        public enum Origin360 { Bottom, Right, Top, Left }

        [SerializeField] private Sprite m_Sprite;
        [NonSerialized] private Sprite m_OverrideSprite;
        [SerializeField] private Type m_Type = Type.Simple;
        [SerializeField] private bool m_PreserveAspect;
        [SerializeField] private bool m_FillCenter = true;
        [SerializeField] private FillMethod m_FillMethod = FillMethod.Radial360;
        [Range(0, 1)] [SerializeField] private float m_FillAmount = 1.0f;
        [SerializeField] private bool m_FillClockwise = true;
        [SerializeField] private int m_FillOrigin;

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

        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; }
            set { m_OverrideSprite = value; SetAllDirty(); }
        }

        public Type type { get { return m_Type; } set { m_Type = value; SetVerticesDirty(); } }
        public bool preserveAspect { get { return m_PreserveAspect; } set { m_PreserveAspect = value; } }
        public bool fillCenter { get { return m_FillCenter; } set { m_FillCenter = value; } }
        public FillMethod fillMethod { get { return m_FillMethod; } set { m_FillMethod = value; m_FillOrigin = 0; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
        public bool fillClockwise { get { return m_FillClockwise; } set { m_FillClockwise = value; } }
        public int fillOrigin { get { return m_FillOrigin; } set { m_FillOrigin = value; } }
        public float alphaHitTestMinimumThreshold { get; set; }

        public bool hasBorder { get { return overrideSprite != null && overrideSprite.border.sqrMagnitude > 0f; } }

        public float pixelsPerUnit
        {
            get
            {
                float spritePixelsPerUnit = 100;
                if (overrideSprite != null) spritePixelsPerUnit = overrideSprite.pixelsPerUnit;
                float referencePixelsPerUnit = 100;
                if (canvas != null) referencePixelsPerUnit = canvas.referencePixelsPerUnit;
                return spritePixelsPerUnit / referencePixelsPerUnit;
            }
        }

        public override Texture mainTexture
        {
            get
            {
                if (overrideSprite == null)
                {
                    if (material != null && material.mainTexture != null) return material.mainTexture;
                    return s_WhiteTexture;
                }
                return overrideSprite.texture;
            }
        }

        public override void SetNativeSize()
        {
            if (overrideSprite == null || rectTransform == null) return;
            float w = overrideSprite.rect.width / pixelsPerUnit;
            float h = overrideSprite.rect.height / pixelsPerUnit;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(w, h);
            SetAllDirty();
        }

        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera) { return true; }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0; } }
        public virtual float preferredWidth { get { return overrideSprite == null ? 0 : overrideSprite.rect.size.x / pixelsPerUnit; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float preferredHeight { get { return overrideSprite == null ? 0 : overrideSprite.rect.size.y / pixelsPerUnit; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] private Texture m_Texture;
        [SerializeField] private Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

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

        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }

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

        public override void SetNativeSize()
        {
            var tex = mainTexture;
            if (tex == null || rectTransform == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(tex.width * uvRect.width, tex.height * uvRect.height);
        }
    }

    /// <summary>The vertex and index lists a mesh effect edits (no mesh is drawn from them here).</summary>
    public class VertexHelper : IDisposable
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<int> m_Indices = new List<int>();

        public VertexHelper() { }

        public int currentVertCount { get { return m_Verts.Count; } }
        public int currentIndexCount { get { return m_Indices.Count; } }

        public void Clear()
        {
            m_Verts.Clear();
            m_Indices.Clear();
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }

        public void AddVert(UIVertex v) { m_Verts.Add(v); }

        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            var v = UIVertex.simpleVert;
            v.position = position;
            v.color = color;
            v.uv0 = uv0;
            m_Verts.Add(v);
        }

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            m_Indices.Add(idx0);
            m_Indices.Add(idx1);
            m_Indices.Add(idx2);
        }

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = currentVertCount;
            for (int i = 0; i < 4; i++) AddVert(verts[i]);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            if (verts == null) return;
            for (int i = 0; i < verts.Count; i++)
            {
                m_Verts.Add(verts[i]);
                m_Indices.Add(m_Verts.Count - 1);
            }
        }

        public void GetUIVertexStream(List<UIVertex> stream)
        {
            if (stream == null) return;
            stream.Clear();
            foreach (var i in m_Indices) stream.Add(m_Verts[i]);
        }

        public void FillMesh(Mesh mesh) { }

        public void Dispose() { Clear(); }
    }

    [ExecuteInEditMode]
    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        private Graphic m_Graphic;

        protected Graphic graphic
        {
            get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (graphic != null) graphic.SetVerticesDirty();
        }

        protected override void OnDisable()
        {
            if (graphic != null) graphic.SetVerticesDirty();
            base.OnDisable();
        }

        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] private Vector2 m_EffectDistance = new Vector2(1f, -1f);
        [SerializeField] private bool m_UseGraphicAlpha = true;

        public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; if (graphic != null) graphic.SetVerticesDirty(); } }
        public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; if (graphic != null) graphic.SetVerticesDirty(); } }
        public bool useGraphicAlpha { get { return m_UseGraphicAlpha; } set { m_UseGraphicAlpha = value; } }

        // No mesh is drawn here, so the effect leaves the vertices as they are.
        public override void ModifyMesh(VertexHelper vh) { }
    }

    public class Outline : Shadow
    {
    }
}
