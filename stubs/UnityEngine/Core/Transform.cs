// Plain stand-in for the game engine, written for this project (draws nothing): Transform with
// its hierarchy (parent, children, Find by path, sibling order) and real position/rotation/scale math.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a parent/child tree of transforms and gets world position, rotation and scale by
    /// combining local values up through the parents. SetParent calls LifeCycle hooks before and
    /// after changing the parent. By default it then recomputes the local values so the world pose
    /// stays put: world scale divided by the parent's, where a zero parent axis leaves the value as
    /// it is. Find walks slash-separated child names and accepts "..".
    /// </summary>
    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        internal Vector3 m_localPosition;
        internal Quaternion m_localRotation = Quaternion.identity;
        internal Vector3 m_localScale = Vector3.one;

        internal Transform() { }

        internal virtual Vector3 LocalPos { get { return m_localPosition; } set { m_localPosition = value; } }

        internal virtual void CopyTransformFrom(Transform src)
        {
            LocalPos = src.LocalPos;
            m_localRotation = src.m_localRotation;
            m_localScale = src.m_localScale;
        }

        public bool hasChanged { get; set; }

        // ---- hierarchy ----
        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if ((object)p != null && p.m_destroyed) p = null;
            if (p == m_parent) return;
            for (var t = p; t != null; t = t.m_parent)
                if (t == this) { Debug.LogError("Cannot make a transform a child of itself"); return; }
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            LifeCycle.BeforeParentChange(this);
            Action change = () =>
            {
                if (m_parent != null) m_parent.m_children.Remove(this);
                m_parent = p;
                if (p != null) p.m_children.Add(this);
            };
            if (m_gameObject != null) LifeCycle.ChangeActivation(m_gameObject, change); else change();
            if (worldPositionStays)
            {
                rotation = wr;
                position = wp;
                var ps = p != null ? p.lossyScale : Vector3.one;
                m_localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            hasChanged = true;
            LifeCycle.ParentChanged(this);
        }

        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform root
        {
            get { var t = this; while (t.m_parent != null) t = t.m_parent; return t; }
        }

        public int childCount { get { return m_children.Count; } }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_children.Count) throw new UnityException("Transform child out of bounds");
            return m_children[index];
        }

        public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

        public Transform Find(string n)
        {
            if (n == null) return null;
            if (n == "") return this;
            var t = this;
            foreach (var part in n.Split('/'))
            {
                if (part == "") continue;
                if (part == "..") { t = t.m_parent; if (t == null) return null; continue; }
                Transform found = null;
                foreach (var c in t.m_children)
                    if (!c.m_destroyed && c.name == part) { found = c; break; }
                if (found == null) return null;
                t = found;
            }
            return t;
        }

        public bool IsChildOf(Transform p)
        {
            for (var t = this; t != null; t = t.m_parent) if (t == p) return true;
            return false;
        }

        int RootIndex()
        {
            int i = 0;
            foreach (var go in GameObject.s_scene)
            {
                if (go.m_transform == this) return i;
                if (go.m_transform.m_parent == null) i++;
            }
            return 0;
        }

        public void SetSiblingIndex(int index)
        {
            // A transform without a parent keeps its place, so this method, SetAsFirstSibling and
            // SetAsLastSibling do nothing for root objects, whereas Unity's reorder root objects
            // in the scene hierarchy.
            if (m_parent == null) return;
            var list = m_parent.m_children;
            list.Remove(this);
            index = Mathf.Clamp(index, 0, list.Count);
            list.Insert(index, this);
            LifeCycle.SiblingsChanged(m_parent);
        }

        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        // ---- local / world ----
        public Vector3 localPosition { get { return LocalPos; } set { LocalPos = value; hasChanged = true; } }
        public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value.normalized; hasChanged = true; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; hasChanged = true; } }
        public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return m_parent == null ? LocalPos : m_parent.TransformPoint(LocalPos); }
            set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 lossyScale
        {
            get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); }
        }

        public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
        public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                var local = Matrix4x4.TRS(LocalPos, m_localRotation, m_localScale);
                return m_parent == null ? local : m_parent.localToWorldMatrix * local;
            }
        }

        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

        /// <summary>
        /// World scale is applied per axis, then world rotation, then world position. Unity uses
        /// the full local-to-world matrix, so under a rotated parent with non-uniform scale (where
        /// shear appears) results here can differ from Unity's, and from localToWorldMatrix above.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var s = lossyScale;
            var v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
        }

        public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
        public Vector3 TransformVector(Vector3 v) { return rotation * Vector3.Scale(lossyScale, v); }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            if (relativeTo == Space.World) position += translation;
            else position += TransformDirection(translation);
        }

        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
        public void Translate(Vector3 translation, Transform relativeTo)
        {
            position += relativeTo != null ? relativeTo.TransformDirection(translation) : translation;
        }

        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            var q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = m_localRotation * q;
            else rotation = q * rotation;
        }

        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }
        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            if (relativeTo == Space.Self) localRotation = m_localRotation * q;
            else rotation = q * rotation;
        }

        public void LookAt(Transform target) { if (target != null) LookAt(target.position, Vector3.up); }
        public void LookAt(Transform target, Vector3 worldUp) { if (target != null) LookAt(target.position, worldUp); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            var d = worldPosition - position;
            if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d, worldUp);
        }
    }
}
