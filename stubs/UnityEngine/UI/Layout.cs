// Plain stand-in for the game engine's UI layout, scrolling and canvas helpers (UnityEngine.UI), written for this project
// (not the real engine): the components keep their settings; a layout pass computes the groups' sizes from the layout
// elements but moves no child (nothing is drawn); a scroll view keeps its normalized position and reports its changes.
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

    public static class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis) { return GetLayoutProperty(rect, e => axis == 0 ? e.minWidth : e.minHeight); }

        public static float GetPreferredSize(RectTransform rect, int axis)
        {
            return Mathf.Max(GetMinSize(rect, axis), GetLayoutProperty(rect, e => axis == 0 ? e.preferredWidth : e.preferredHeight));
        }

        public static float GetFlexibleSize(RectTransform rect, int axis) { return GetLayoutProperty(rect, e => axis == 0 ? e.flexibleWidth : e.flexibleHeight); }

        /// <summary>The value of the enabled layout element of highest priority that sets it (a negative value sets nothing).</summary>
        private static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property)
        {
            if (rect == null) return 0;
            float result = 0;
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
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutController
    {
        [SerializeField] private RectOffset m_Padding = new RectOffset();
        [SerializeField] private TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;

        private readonly List<RectTransform> m_RectChildren = new List<RectTransform>();
        private Vector2 m_TotalMinSize = Vector2.zero;
        private Vector2 m_TotalPreferredSize = Vector2.zero;
        private Vector2 m_TotalFlexibleSize = Vector2.zero;

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }

        protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

        /// <summary>Collects the active child rects (the horizontal pass runs first, the vertical one reuses them).</summary>
        public virtual void CalculateLayoutInputHorizontal()
        {
            // Unity also leaves out children whose layout element ignores layout. Here every
            // active child rect is counted.
            m_RectChildren.Clear();
            var rt = GetComponent<RectTransform>();
            if (rt == null) return;
            for (int i = 0; i < rt.childCount; i++)
            {
                var child = rt.GetChild(i) as RectTransform;
                if (child != null && child.gameObject.activeInHierarchy) m_RectChildren.Add(child);
            }
        }

        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        public virtual float minWidth { get { return m_TotalMinSize.x; } }
        public virtual float preferredWidth { get { return m_TotalPreferredSize.x; } }
        public virtual float flexibleWidth { get { return m_TotalFlexibleSize.x; } }
        public virtual float minHeight { get { return m_TotalMinSize.y; } }
        public virtual float preferredHeight { get { return m_TotalPreferredSize.y; } }
        public virtual float flexibleHeight { get { return m_TotalFlexibleSize.y; } }
        public virtual int layoutPriority { get { return 0; } }

        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
        {
            m_TotalMinSize[axis] = totalMin;
            m_TotalPreferredSize[axis] = totalPreferred;
            m_TotalFlexibleSize[axis] = totalFlexible;
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] private float m_Spacing;

        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }

        /// <summary>Sizes of the group on an axis: summed along the group's own axis with spacing, the largest child across it.</summary>
        internal void CalcAlongAxis(int axis, bool isVertical)
        {
            float pad = axis == 0 ? padding.horizontal : padding.vertical;
            bool alongOtherAxis = isVertical ^ (axis == 1);
            float totalMin = pad, totalPreferred = pad, totalFlexible = 0;
            for (int i = 0; i < rectChildren.Count; i++)
            {
                var child = rectChildren[i];
                // These are the children's plain layout sizes. Unity's group also weighs
                // childControlWidth/Height (when off, the child's rect size is used),
                // childForceExpand (which raises flexible to at least 1) and child scale. This
                // stub has none of them.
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

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, true);
        }

        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
        /// <summary>
        /// This is empty here, so a rebuild leaves every child rect where it was. Unity's layout
        /// groups set each child's size and position on both axes.
        /// </summary>
        public override void SetLayoutHorizontal() { }
        public override void SetLayoutVertical() { }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        [SerializeField] private Vector2 m_CellSize = new Vector2(100, 100);
        [SerializeField] private Vector2 m_Spacing = Vector2.zero;
        [SerializeField] private Constraint m_Constraint = Constraint.Flexible;
        [SerializeField] private int m_ConstraintCount = 2;

        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public Constraint constraint { get { return m_Constraint; } set { m_Constraint = value; } }
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Mathf.Max(1, value); } }

        /// <summary>Cells on an axis: the constraint's count on its own axis, the rest on the other; all in one row when flexible.</summary>
        private int Lines(int axis)
        {
            // Unity's grid differs in two cases. First, a fixed count keeps that count on its axis
            // even with fewer children. Second, Flexible prefers ceil(sqrt(n)) columns and takes
            // the rows from the rect's width. For example, with 9 children Flexible gives 9
            // columns and 1 row here, but 3 preferred columns in Unity.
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
            // Min and preferred are the same size here. Unity's grid sets the minimum from its
            // minimum column count, which is 1 when flexible.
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
    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        [SerializeField] private float m_MinWidth = -1;
        [SerializeField] private float m_MinHeight = -1;
        [SerializeField] private float m_PreferredWidth = -1;
        [SerializeField] private float m_PreferredHeight = -1;
        [SerializeField] private float m_FlexibleWidth = -1;
        [SerializeField] private float m_FlexibleHeight = -1;

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }
        public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
        public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
        public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
        public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; } }
        public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; } }
        public virtual int layoutPriority { get { return 1; } }
    }

    [RequireComponent(typeof(RectTransform))]
    public class AspectRatioFitter : UIBehaviour
    {
        public enum AspectMode { None, WidthControlsHeight, HeightControlsWidth, FitInParent, EnvelopeParent }

        /// <summary>
        /// Mode and ratio are only stored, and no code here resizes the rect. Unity's fitter is a
        /// self layout controller that sets the rect's size from them.
        /// </summary>
        [SerializeField] private AspectMode m_AspectMode = AspectMode.None;
        [SerializeField] private float m_AspectRatio = 1;

        public AspectMode aspectMode { get { return m_AspectMode; } set { m_AspectMode = value; } }
        public float aspectRatio { get { return m_AspectRatio; } set { m_AspectRatio = value; } }
    }

    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }

        /// <summary>
        /// These settings are only stored here. Unity's scaler sets the canvas's scaleFactor from
        /// the mode and the reference resolution, but nothing here changes the scale factor that
        /// Text.pixelsPerUnit reads.
        /// </summary>
        [SerializeField] private ScaleMode m_UiScaleMode = ScaleMode.ConstantPixelSize;
        [SerializeField] private Vector2 m_ReferenceResolution = new Vector2(800, 600);

        public ScaleMode uiScaleMode { get { return m_UiScaleMode; } set { m_UiScaleMode = value; } }
        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
    }

    /// <summary>Finds nothing under the pointer by itself (nothing is drawn); EventSystem.RaycastAll answers for the host's pointer.</summary>
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        [Flags]
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

        [SerializeField] private BlockingObjects m_BlockingObjects = BlockingObjects.None;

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
    }

    public class ScrollRect : UIBehaviour
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] private RectTransform m_Content;
        [SerializeField] private RectTransform m_Viewport;
        [SerializeField] private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        // Nothing is drawn: the scroll position is kept as given (0 = left/bottom, 1 = right/top).
        private Vector2 m_NormalizedPosition = new Vector2(0f, 1f);

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public Vector2 normalizedPosition
        {
            get { return m_NormalizedPosition; }
            set
            {
                // Listeners run inside this setter, once per change after clamping. Unity's
                // ScrollRect moves the content rect instead and reports the change from its late
                // update.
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
    }
}
