// Plain stand-in for the game engine, written for this project (draws nothing): RectTransform
// with anchors, pivot, size and the rectangle worked out from the parent's rectangle.
using System;

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        /// <summary>
        /// Edge is declared, but no member here takes it, unlike Unity, where
        /// SetInsetAndSizeFromParentEdge uses it.
        /// </summary>
        public enum Edge { Left, Right, Top, Bottom }
        public enum Axis { Horizontal, Vertical }

        internal Vector2 m_anchorMin = new Vector2(0.5f, 0.5f);
        internal Vector2 m_anchorMax = new Vector2(0.5f, 0.5f);
        internal Vector2 m_anchoredPosition;
        internal Vector2 m_sizeDelta = new Vector2(100f, 100f);
        internal Vector2 m_pivot = new Vector2(0.5f, 0.5f);

        internal RectTransform() { }

        internal override void CopyTransformFrom(Transform src)
        {
            if (src is RectTransform r)
            {
                m_anchorMin = r.m_anchorMin; m_anchorMax = r.m_anchorMax; m_anchoredPosition = r.m_anchoredPosition;
                m_sizeDelta = r.m_sizeDelta; m_pivot = r.m_pivot; m_localPosition.z = r.m_localPosition.z;
                m_localRotation = r.m_localRotation; m_localScale = r.m_localScale;
            }
            else base.CopyTransformFrom(src);
        }

        Rect ParentRect
        {
            get
            {
                var p = m_parent as RectTransform;
                return p != null ? p.rect : new Rect(0f, 0f, 0f, 0f);
            }
        }

        Vector2 AnchorReference
        {
            get
            {
                var pr = ParentRect;
                var a = new Vector2(Mathf.Lerp(m_anchorMin.x, m_anchorMax.x, m_pivot.x), Mathf.Lerp(m_anchorMin.y, m_anchorMax.y, m_pivot.y));
                return pr.min + Vector2.Scale(pr.size, a);
            }
        }

        internal override Vector3 LocalPos
        {
            get { var r = AnchorReference + m_anchoredPosition; return new Vector3(r.x, r.y, m_localPosition.z); }
            set { m_anchoredPosition = (Vector2)value - AnchorReference; m_localPosition.z = value.z; }
        }

        public Rect rect
        {
            get
            {
                var size = Vector2.Scale(ParentRect.size, m_anchorMax - m_anchorMin) + m_sizeDelta;
                return new Rect(-m_pivot.x * size.x, -m_pivot.y * size.y, size.x, size.y);
            }
        }

        public Vector2 anchorMin { get { return m_anchorMin; } set { m_anchorMin = value; Changed(); } }
        public Vector2 anchorMax { get { return m_anchorMax; } set { m_anchorMax = value; Changed(); } }
        public Vector2 anchoredPosition { get { return m_anchoredPosition; } set { m_anchoredPosition = value; hasChanged = true; } }

        public Vector2 sizeDelta { get { return m_sizeDelta; } set { m_sizeDelta = value; Changed(); } }

        public Vector2 pivot { get { return m_pivot; } set { m_pivot = value; Changed(); } }

        public Vector2 offsetMin
        {
            get { return m_anchoredPosition - Vector2.Scale(m_sizeDelta, m_pivot); }
            set
            {
                var offset = value - offsetMin;
                m_sizeDelta -= offset;
                m_anchoredPosition += Vector2.Scale(offset, Vector2.one - m_pivot);
                Changed();
            }
        }

        public Vector2 offsetMax
        {
            get { return m_anchoredPosition + Vector2.Scale(m_sizeDelta, Vector2.one - m_pivot); }
            set
            {
                var offset = value - offsetMax;
                m_sizeDelta += offset;
                m_anchoredPosition += Vector2.Scale(offset, m_pivot);
                Changed();
            }
        }

        void Changed()
        {
            hasChanged = true;
            LifeCycle.RectChanged(this);
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            var sd = m_sizeDelta;
            sd[i] = size - ParentRect.size[i] * (m_anchorMax[i] - m_anchorMin[i]);
            sizeDelta = sd;
        }

        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            if (fourCornersArray == null || fourCornersArray.Length < 4) { Debug.LogError("Calling GetLocalCorners with an array that is null or has less than 4 elements."); return; }
            var r = rect;
            fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
            fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
            fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
            fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
        }

        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            GetLocalCorners(fourCornersArray);
            if (fourCornersArray == null || fourCornersArray.Length < 4) return;
            for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
        }
    }
}
