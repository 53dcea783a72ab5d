// Plain stand-in for the game engine, written for this project (draws nothing): GameObject with
// its name, active state, tag, layer and components. Life cycle calls go through LifeCycle.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        // Scene objects (not prefab/placeholder assets), in creation order.
        internal static readonly List<GameObject> s_scene = new List<GameObject>();
        // Set while the stand-in builds an asset (prefab placeholder): objects made then are not in the scene.
        [ThreadStatic] internal static int s_buildingAsset;

        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_activeSelf = true;
        internal bool m_isAsset;
        internal bool m_dontDestroyOnLoad;
        // A blank placeholder (prefab stand-in): asking it for a component it lacks adds one.
        internal bool m_placeholder;
        string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, null) { }

        public GameObject(string name, params Type[] components)
        {
            m_name = name;
            m_isAsset = s_buildingAsset > 0;
            bool rect = components != null && components.Any(t => t == typeof(RectTransform));
            m_transform = rect ? new RectTransform() : new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            if (!m_isAsset) s_scene.Add(this);
            if (components != null)
                foreach (var t in components)
                    if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Any string is kept and null becomes "Untagged". Unity raises an error for a tag that is
        /// not defined in the Tag Manager.
        /// </summary>
        public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }
        /// <summary>
        /// Any int is stored. Unity only accepts layers 0 to 31 and reports an error for others.
        /// </summary>
        public int layer { get; set; }
        public Scene scene { get { return m_isAsset ? default(Scene) : SceneManager.GetActiveScene(); } }

        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed || !m_activeSelf) return false;
                var p = m_transform.m_parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        [Obsolete("use activeSelf / SetActive")]
        public bool active { get { return activeSelf; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            // A destroyed object ignores the call silently. Unity throws MissingReferenceException
            // when a destroyed GameObject is used.
            if (m_destroyed || m_activeSelf == value) return;
            LifeCycle.ChangeActivation(this, () => m_activeSelf = value);
        }

        public bool CompareTag(string tag) { return m_tag == tag; }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            // A destroyed object gives null without an error. Unity throws
            // MissingReferenceException here.
            if (m_destroyed) return null;
            if (componentType == typeof(RectTransform))
            {
                if (m_transform is RectTransform) return m_transform;
                ReplaceTransform(new RectTransform());
                return m_transform;
            }
            if (componentType == typeof(Transform)) return m_transform;
            if (componentType.IsAbstract || componentType.IsInterface)
            {
                Debug.LogError("Cannot add a component of abstract type " + componentType.Name);
                return null;
            }
            // For a type marked DisallowMultipleComponent, this returns the component already
            // there and reports nothing. Unity refuses the add, logs a message and returns null.
            if (Attribute.IsDefined(componentType, typeof(DisallowMultipleComponent), true))
            {
                var existing = GetComponent(componentType);
                if (existing != null) return existing;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var rt in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (rt != null && GetComponent(rt) == null && !rt.IsAbstract) AddComponent(rt);
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_gameObject = this;
            m_components.Add(c);
            LifeCycle.Added(c);
            return c;
        }

        internal void ReplaceTransform(Transform nt)
        {
            var old = m_transform;
            nt.m_gameObject = this;
            nt.CopyTransformFrom(old);
            nt.m_parent = old.m_parent;
            if (old.m_parent != null)
            {
                int i = old.m_parent.m_children.IndexOf(old);
                old.m_parent.m_children[i] = nt;
            }
            nt.m_children.AddRange(old.m_children);
            foreach (var ch in nt.m_children) ch.m_parent = nt;
            old.m_children.Clear();
            m_components[m_components.IndexOf(old)] = nt;
            m_transform = nt;
            old.m_destroyed = true;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (var c in m_components)
                if (!IsNull(c) && type.IsInstanceOfType(c)) return c;
            return m_placeholder ? PlaceholderComponent(type) : null;
        }

        Component PlaceholderComponent(Type type)
        {
            if (m_destroyed || type.IsInterface || !typeof(Component).IsAssignableFrom(type) || typeof(Transform).IsAssignableFrom(type)) return null;
            // Only the game's own code gets components made up; the stand-in's own look-ups do not.
            var st = new System.Diagnostics.StackTrace(1, false);
            for (int i = 0; i < st.FrameCount; i++)
            {
                var m = st.GetFrame(i).GetMethod();
                var dt = m?.DeclaringType;
                if (dt == null || dt == typeof(GameObject) || dt == typeof(Component)) continue;
                if (dt.Assembly == typeof(GameObject).Assembly) return null;
                break;
            }
            // An object holding one kind of a family of the game's components (under a common base of the game's
            // own, itself derived from the game's) is not given another kind: a look-up for that kind finds none.
            foreach (var c in m_components)
                if (!IsNull(c) && SameFamily(c.GetType(), type)) return null;
            // On a scene object it stands for one the prefab held: it wakes once filled, as a loaded prefab's does.
            if (m_isAsset) s_buildingAsset++; else LifeCycle.s_holdWake++;
            // A prefab's root (e.g. a UI prefab loaded as a GameObject) is filled as deep as Placeholders.Prefab fills it.
            try { return Placeholders.AddFilled(this, type, m_isAsset && m_transform.m_parent == null ? 0 : 1); }
            finally { if (m_isAsset) s_buildingAsset--; else LifeCycle.ReleaseWake(); }
        }

        static bool SameFamily(Type held, Type asked)
        {
            for (var t = held.BaseType; t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
                if (t.IsAssignableFrom(asked) && t.BaseType != null && t.BaseType.Assembly == t.Assembly) return true;
            return false;
        }

        public Component GetComponent(string type)
        {
            foreach (var c in m_components)
                if (!IsNull(c) && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponents<T>());
        }

        public Component[] GetComponents(Type type)
        {
            return m_components.Where(c => !IsNull(c) && type.IsInstanceOfType(c)).ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            return GetComponentsInChildren(type, includeInactive).FirstOrDefault() ?? (m_placeholder ? PlaceholderComponent(type) : null);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        }

        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }

        void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (m_destroyed || (!includeInactive && !activeInHierarchy && !m_isAsset)) return;
            if (!includeInactive && m_isAsset && !m_activeSelf) return;
            foreach (var c in m_components)
                if (!IsNull(c) && type.IsInstanceOfType(c)) list.Add(c);
            foreach (var ch in m_transform.m_children.ToArray())
                ch.gameObject.CollectInChildren(type, includeInactive, list);
        }

        public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }

        public T GetComponentInParent<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInParent(typeof(T), includeInactive);
        }

        public Component GetComponentInParent(Type type) { return GetComponentInParent(type, false); }

        public Component GetComponentInParent(Type type, bool includeInactive)
        {
            return GetComponentsInParent(type, includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            return GetComponentsInParent(typeof(T), includeInactive).Cast<T>().ToArray();
        }

        public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInParent<T>(includeInactive));
        }

        public Component[] GetComponentsInParent(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            for (var t = m_transform; t != null; t = t.m_parent)
            {
                var go = t.gameObject;
                if (!includeInactive && !go.m_isAsset && !go.activeInHierarchy) continue;
                foreach (var c in go.m_components)
                    if (!IsNull(c) && type.IsInstanceOfType(c)) list.Add(c);
            }
            return list.ToArray();
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (var c in m_components.ToArray())
                if (c is MonoBehaviour mb && !IsNull(mb))
                    any |= LifeCycle.InvokeMessage(mb, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// The options argument is ignored: each level is sent with DontRequireReceiver, so nothing
        /// is logged when no method answers. Unity logs an error in that case under
        /// RequireReceiver.
        /// </summary>
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            for (var t = m_transform; t != null; t = t.m_parent)
                t.gameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }

        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

        /// <summary>
        /// Options are not used for the error check here. Every object, this one included, is sent
        /// with DontRequireReceiver, so no error is logged when nothing answers. Unity logs one
        /// under RequireReceiver.
        /// </summary>
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!activeInHierarchy && !m_isAsset) return;
            SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
            foreach (var ch in m_transform.m_children.ToArray())
                ch.gameObject.BroadcastMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
        }

        // ---- find ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                bool rooted = name.StartsWith("/");
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                foreach (var go in s_scene.ToArray())
                {
                    if (IsNull(go) || go.m_transform.m_parent != null || go.name != first) continue;
                    var t = slash < 0 ? go.m_transform : go.m_transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                if (rooted) return null;
                foreach (var go in s_scene.ToArray())
                {
                    if (IsNull(go) || !go.activeInHierarchy) continue;
                    var t = go.m_transform.Find(path);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (var go in s_scene.ToArray())
                if (!IsNull(go) && go.activeInHierarchy && go.name == name) return go;
            return null;
        }

        internal override void DestroyNow() { LifeCycle.DestroyGameObject(this); }
    }
}
