// Plain stand-in for the game engine's UI layout, scrolling, masking and canvas helpers (UnityEngine.UI), written for this
// project (not the real engine): the components keep their settings; sizes are read from the layout elements, children
// are not moved (nothing is drawn), and a scroll view keeps its normalized position and reports its changes.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ILayoutController
    {
        void SetLayoutHorizontal();
        void SetLayoutVertical();
    }

    public interface ILayoutGroup : ILayoutController { }
    public interface ILayoutSelfController : ILayoutController { }

    public interface ILayoutIgnorer
    {
        bool ignoreLayout { get; }
    }

    public static class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis) { return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect); }
        public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
        public static float GetFlexibleSize(RectTransform rect, int axis) { return axis == 0 ? GetFlexibleWidth(rect) : GetFlexibleHeight(rect); }

        public static float GetMinWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.minWidth, 0); }
        public static float GetMinHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.minHeight, 0); }
        public static float GetPreferredWidth(RectTransform rect) { return Mathf.Max(GetMinWidth(rect), GetLayoutProperty(rect, e => e.preferredWidth, 0)); }
        public static float GetPreferredHeight(RectTransform rect) { return Mathf.Max(GetMinHeight(rect), GetLayoutProperty(rect, e => e.preferredHeight, 0)); }
        public static float GetFlexibleWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleWidth, 0); }
        public static float GetFlexibleHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleHeight, 0); }

        /// <summary>The value of the enabled layout element of highest priority that sets it (a negative value sets nothing).</summary>
        public static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue)
        {
            if (rect == null) return 0;
            float result = defaultValue;
            int priority = int.MinValue;
            foreach (var c in rect.GetComponents<Component>())
            {
                var e = c as ILayoutElement;
                if (e == null) continue;
                var b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                float v = property(e);
                if (v < 0) continue;
                if (e.layoutPriority > priority)
                {
                    result = v;
                    priority = e.layoutPriority;
                }
                else if (e.layoutPriority == priority && v > result)
                {
                    result = v;
                }
            }
            return result;
        }
    }

    public static class LayoutRebuilder
    {
        /// <summary>Runs the layout pass on the rect and its children at once: the sizes are computed, nothing is moved.</summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null) return;
            CalculateInputs(layoutRoot, true);
            CalculateInputs(layoutRoot, false);
            SetLayouts(layoutRoot, true);
            SetLayouts(layoutRoot, false);
        }

        public static void MarkLayoutForRebuild(RectTransform rect) { }

        private static void CalculateInputs(Transform t, bool horizontal)
        {
            if (!t.gameObject.activeInHierarchy) return;
            for (int i = 0; i < t.childCount; i++)
                CalculateInputs(t.GetChild(i), horizontal);
            foreach (var c in t.GetComponents<Component>())
            {
                var e = c as ILayoutElement;
                var b = c as Behaviour;
                if (e == null || (b != null && !b.isActiveAndEnabled)) continue;
                if (horizontal) e.CalculateLayoutInputHorizontal();
                else e.CalculateLayoutInputVertical();
            }
        }

        private static void SetLayouts(Transform t, bool horizontal)
        {
            if (!t.gameObject.activeInHierarchy) return;
            foreach (var c in t.GetComponents<Component>())
            {
                var e = c as ILayoutController;
                var b = c as Behaviour;
                if (e == null || (b != null && !b.isActiveAndEnabled)) continue;
                if (horizontal) e.SetLayoutHorizontal();
                else e.SetLayoutVertical();
            }
            for (int i = 0; i < t.childCount; i++)
                SetLayouts(t.GetChild(i), horizontal);
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;

        private readonly List<RectTransform> m_RectChildren = new List<RectTransform>();
        private Vector2 m_TotalMinSize = Vector2.zero;
        private Vector2 m_TotalPreferredSize = Vector2.zero;
        private Vector2 m_TotalFlexibleSize = Vector2.zero;

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }

        protected RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
        protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

        public virtual void CalculateLayoutInputHorizontal()
        {
            m_RectChildren.Clear();
            var rt = rectTransform;
            if (rt == null) return;
            for (int i = 0; i < rt.childCount; i++)
            {
                var child = rt.GetChild(i) as RectTransform;
                if (child == null || !child.gameObject.activeInHierarchy) continue;
                bool ignore = false;
                foreach (var c in child.GetComponents<Component>())
                {
                    var ig = c as ILayoutIgnorer;
                    var b = c as Behaviour;
                    if (ig != null && ig.ignoreLayout && (b == null || b.isActiveAndEnabled)) { ignore = true; break; }
                }
                if (!ignore) m_RectChildren.Add(child);
            }
        }

        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        public virtual float minWidth { get { return GetTotalMinSize(0); } }
        public virtual float preferredWidth { get { return GetTotalPreferredSize(0); } }
        public virtual float flexibleWidth { get { return GetTotalFlexibleSize(0); } }
        public virtual float minHeight { get { return GetTotalMinSize(1); } }
        public virtual float preferredHeight { get { return GetTotalPreferredSize(1); } }
        public virtual float flexibleHeight { get { return GetTotalFlexibleSize(1); } }
        public virtual int layoutPriority { get { return 0; } }

        protected float GetTotalMinSize(int axis) { return m_TotalMinSize[axis]; }
        protected float GetTotalPreferredSize(int axis) { return m_TotalPreferredSize[axis]; }
        protected float GetTotalFlexibleSize(int axis) { return m_TotalFlexibleSize[axis]; }

        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
        {
            m_TotalMinSize[axis] = totalMin;
            m_TotalPreferredSize[axis] = totalPreferred;
            m_TotalFlexibleSize[axis] = totalFlexible;
        }

        protected void SetDirty() { }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;
        [SerializeField] protected bool m_ChildForceExpandWidth = true;
        [SerializeField] protected bool m_ChildForceExpandHeight = true;
        [SerializeField] protected bool m_ChildControlWidth = true;
        [SerializeField] protected bool m_ChildControlHeight = true;

        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { m_ChildForceExpandWidth = value; } }
        public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { m_ChildForceExpandHeight = value; } }
        public bool childControlWidth { get { return m_ChildControlWidth; } set { m_ChildControlWidth = value; } }
        public bool childControlHeight { get { return m_ChildControlHeight; } set { m_ChildControlHeight = value; } }

        /// <summary>Sizes of the group on an axis: summed along the group's own axis with spacing, the largest child across it.</summary>
        protected void CalcAlongAxis(int axis, bool isVertical)
        {
            float pad = axis == 0 ? padding.horizontal : padding.vertical;
            bool alongOtherAxis = isVertical ^ (axis == 1);
            float totalMin = pad, totalPreferred = pad, totalFlexible = 0;
            for (int i = 0; i < rectChildren.Count; i++)
            {
                var child = rectChildren[i];
                float min = LayoutUtility.GetMinSize(child, axis);
                float preferred = LayoutUtility.GetPreferredSize(child, axis);
                float flexible = LayoutUtility.GetFlexibleSize(child, axis);
                if (alongOtherAxis)
                {
                    totalMin = Mathf.Max(min + pad, totalMin);
                    totalPreferred = Mathf.Max(preferred + pad, totalPreferred);
                    totalFlexible = Mathf.Max(flexible, totalFlexible);
                }
                else
                {
                    totalMin += min + (i > 0 ? spacing : 0);
                    totalPreferred += preferred + (i > 0 ? spacing : 0);
                    totalFlexible += flexible;
                }
            }
            SetLayoutInputForAxis(totalMin, Mathf.Max(totalMin, totalPreferred), totalFlexible, axis);
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, false);
        }

        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, false); }
        public override void SetLayoutHorizontal() { }
        public override void SetLayoutVertical() { }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, true);
        }

        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
        public override void SetLayoutHorizontal() { }
        public override void SetLayoutVertical() { }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        [SerializeField] protected Corner m_StartCorner = Corner.UpperLeft;
        [SerializeField] protected Axis m_StartAxis = Axis.Horizontal;
        [SerializeField] protected Vector2 m_CellSize = new Vector2(100, 100);
        [SerializeField] protected Vector2 m_Spacing = Vector2.zero;
        [SerializeField] protected Constraint m_Constraint = Constraint.Flexible;
        [SerializeField] protected int m_ConstraintCount = 2;

        public Corner startCorner { get { return m_StartCorner; } set { m_StartCorner = value; } }
        public Axis startAxis { get { return m_StartAxis; } set { m_StartAxis = value; } }
        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public Constraint constraint { get { return m_Constraint; } set { m_Constraint = value; } }
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Mathf.Max(1, value); } }

        private int Lines(int axis)
        {
            int n = rectChildren.Count;
            if (m_Constraint == Constraint.FixedColumnCount)
                return axis == 0 ? Math.Min(m_ConstraintCount, Math.Max(n, 1)) : (n + m_ConstraintCount - 1) / m_ConstraintCount;
            if (m_Constraint == Constraint.FixedRowCount)
                return axis == 1 ? Math.Min(m_ConstraintCount, Math.Max(n, 1)) : (n + m_ConstraintCount - 1) / m_ConstraintCount;
            return axis == 0 ? Math.Max(n, 1) : 1;
        }

        private void CalcAxis(int axis)
        {
            int lines = Lines(axis);
            float pad = axis == 0 ? padding.horizontal : padding.vertical;
            float size = pad + (m_CellSize[axis] + m_Spacing[axis]) * lines - m_Spacing[axis];
            SetLayoutInputForAxis(size, size, -1, axis);
        }

        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAxis(0);
        }

        public override void CalculateLayoutInputVertical() { CalcAxis(1); }
        public override void SetLayoutHorizontal() { }
        public override void SetLayoutVertical() { }
    }

    [RequireComponent(typeof(RectTransform))]
    public class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
    {
        [SerializeField] private bool m_IgnoreLayout;
        [SerializeField] private float m_MinWidth = -1;
        [SerializeField] private float m_MinHeight = -1;
        [SerializeField] private float m_PreferredWidth = -1;
        [SerializeField] private float m_PreferredHeight = -1;
        [SerializeField] private float m_FlexibleWidth = -1;
        [SerializeField] private float m_FlexibleHeight = -1;
        [SerializeField] private int m_LayoutPriority = 1;

        public virtual bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; } }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }
        public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
        public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
        public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
        public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; } }
        public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; } }
        public virtual int layoutPriority { get { return m_LayoutPriority; } set { m_LayoutPriority = value; } }
    }

    [RequireComponent(typeof(RectTransform))]
    public class AspectRatioFitter : UIBehaviour, ILayoutSelfController
    {
        public enum AspectMode { None, WidthControlsHeight, HeightControlsWidth, FitInParent, EnvelopeParent }

        [SerializeField] private AspectMode m_AspectMode = AspectMode.None;
        [SerializeField] private float m_AspectRatio = 1;

        public AspectMode aspectMode { get { return m_AspectMode; } set { m_AspectMode = value; } }
        public float aspectRatio { get { return m_AspectRatio; } set { m_AspectRatio = value; } }

        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

        [SerializeField] private ScaleMode m_UiScaleMode = ScaleMode.ConstantPixelSize;
        [SerializeField] private Vector2 m_ReferenceResolution = new Vector2(800, 600);
        [SerializeField] private ScreenMatchMode m_ScreenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
        [Range(0, 1)] [SerializeField] private float m_MatchWidthOrHeight;
        [SerializeField] protected float m_ScaleFactor = 1;
        [SerializeField] protected float m_ReferencePixelsPerUnit = 100;

        public ScaleMode uiScaleMode { get { return m_UiScaleMode; } set { m_UiScaleMode = value; } }
        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
        public ScreenMatchMode screenMatchMode { get { return m_ScreenMatchMode; } set { m_ScreenMatchMode = value; } }
        public float matchWidthOrHeight { get { return m_MatchWidthOrHeight; } set { m_MatchWidthOrHeight = value; } }
        public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = Mathf.Max(0.01f, value); } }
        public float referencePixelsPerUnit { get { return m_ReferencePixelsPerUnit; } set { m_ReferencePixelsPerUnit = value; } }
    }

    /// <summary>Finds nothing under the pointer by itself (nothing is drawn); EventSystem.RaycastAll answers for the host's pointer.</summary>
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        [Flags]
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

        [SerializeField] private bool m_IgnoreReversedGraphics = true;
        [SerializeField] private BlockingObjects m_BlockingObjects = BlockingObjects.None;

        public bool ignoreReversedGraphics { get { return m_IgnoreReversedGraphics; } set { m_IgnoreReversedGraphics = value; } }
        public BlockingObjects blockingObjects { get { return m_BlockingObjects; } set { m_BlockingObjects = value; } }

        public override Camera eventCamera
        {
            get
            {
                var c = GetComponent<Canvas>();
                if (c == null || c.renderMode == RenderMode.ScreenSpaceOverlay) return null;
                return c.worldCamera;
            }
        }

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
    }

    public class Mask : UIBehaviour
    {
        [SerializeField] private bool m_ShowMaskGraphic = true;

        public bool showMaskGraphic { get { return m_ShowMaskGraphic; } set { m_ShowMaskGraphic = value; } }
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
        public Graphic graphic { get { return GetComponent<Graphic>(); } }

        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
    }

    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        public enum ScrollbarVisibility { Permanent, AutoHide, AutoHideAndExpandViewport }

        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] private RectTransform m_Content;
        [SerializeField] private bool m_Horizontal = true;
        [SerializeField] private bool m_Vertical = true;
        [SerializeField] private MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] private float m_Elasticity = 0.1f;
        [SerializeField] private bool m_Inertia = true;
        [SerializeField] private float m_DecelerationRate = 0.135f;
        [SerializeField] private float m_ScrollSensitivity = 1.0f;
        [SerializeField] private RectTransform m_Viewport;
        [SerializeField] private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        // Nothing is drawn: the scroll position is kept as given (0 = left/bottom, 1 = right/top).
        private Vector2 m_NormalizedPosition = new Vector2(0f, 1f);

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public MovementType movementType { get { return m_MovementType; } set { m_MovementType = value; } }
        public float elasticity { get { return m_Elasticity; } set { m_Elasticity = value; } }
        public bool inertia { get { return m_Inertia; } set { m_Inertia = value; } }
        public float decelerationRate { get { return m_DecelerationRate; } set { m_DecelerationRate = value; } }
        public float scrollSensitivity { get { return m_ScrollSensitivity; } set { m_ScrollSensitivity = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public Vector2 velocity { get; set; }

        public Vector2 normalizedPosition
        {
            get { return m_NormalizedPosition; }
            set
            {
                var v = new Vector2(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y));
                if (v == m_NormalizedPosition) return;
                m_NormalizedPosition = v;
                m_OnValueChanged.Invoke(v);
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return m_NormalizedPosition.x; }
            set { normalizedPosition = new Vector2(value, m_NormalizedPosition.y); }
        }

        public float verticalNormalizedPosition
        {
            get { return m_NormalizedPosition.y; }
            set { normalizedPosition = new Vector2(m_NormalizedPosition.x, value); }
        }

        public virtual void StopMovement() { velocity = Vector2.zero; }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { velocity = Vector2.zero; }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnScroll(PointerEventData data) { }
    }
}
