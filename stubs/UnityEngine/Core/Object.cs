// Plain stand-in for the game engine, written for this project (draws nothing): the base object
// with its "destroyed object compares equal to null" rule, Destroy, Instantiate and Find.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum HideFlags
    {
        None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8,
        DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61
    }

    public class Object
    {
        static int s_nextId;
        internal readonly int m_id = System.Threading.Interlocked.Increment(ref s_nextId);
        internal bool m_destroyed;
        internal bool m_destroyPending;
        internal string m_name;

        // Every live ScriptableObject and asset (not GameObjects/components: those live in the scene list).
        internal static readonly List<WeakReference<Object>> s_otherObjects = new List<WeakReference<Object>>();

        public Object() { }

        public string name
        {
            get { return GetNameInternal(); }
            set { SetNameInternal(value); }
        }
        internal virtual string GetNameInternal() { return m_name ?? ""; }
        internal virtual void SetNameInternal(string value) { m_name = value; }

        public HideFlags hideFlags { get; set; }

        public override int GetHashCode() { return m_id; }

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            var o = other as Object;
            if ((object)o == null) return false;
            return this == o;
        }

        public override string ToString()
        {
            return IsNull(this) ? "null" : name + " (" + GetType().FullName + ")";
        }

        internal static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }

        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn && yn) return true;
            if (xn || yn) return false;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        // ---- destruction ----
        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            // The allowDestroyingAssets flag is ignored here, so an asset is marked destroyed like
            // any other object; Unity refuses to destroy an asset unless that flag is true.
            obj.DestroyNow();
        }

        public static void DestroyObject(Object obj) { Destroy(obj); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

        internal virtual void DestroyNow() { m_destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // A GameObject or component that is not at the root marks its whole root tree as kept
            // in this stub, whereas Unity warns that DontDestroyOnLoad only works for root
            // GameObjects and leaves the object unmarked.
            if (go != null) go.transform.root.gameObject.m_dontDestroyOnLoad = true;
        }

        // ---- instantiate ----
        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null, false, null, null);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Cloner.Clone(original, parent, false, null, null);
        }

        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            return Cloner.Clone(original, parent, instantiateInWorldSpace, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, null, true, position, rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            return Cloner.Clone(original, parent, true, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null, false, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, false, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)Cloner.Clone(original, parent, worldPositionStays, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Clone(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, true, position, rotation);
        }

        // ---- find ----
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object FindObjectOfType(Type type)
        {
            return FindObjects(type, false).FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return FindObjects(typeof(T), false).Cast<T>().ToArray();
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return FindObjects(type, false).ToArray();
        }

        internal static IEnumerable<Object> FindObjects(Type type, bool includeInactive)
        {
            if (type == typeof(GameObject))
            {
                foreach (var go in GameObject.s_scene.ToArray())
                    if (!IsNull(go) && (includeInactive || go.activeInHierarchy)) yield return go;
                yield break;
            }
            if (typeof(Component).IsAssignableFrom(type) || type.IsInterface)
            {
                foreach (var go in GameObject.s_scene.ToArray())
                {
                    if (IsNull(go) || !(includeInactive || go.activeInHierarchy)) continue;
                    foreach (var c in go.m_components.ToArray())
                        if (!IsNull(c) && type.IsInstanceOfType(c)) yield return c;
                }
                if (!type.IsInterface) yield break;
            }
            lock (s_otherObjects)
            {
                s_otherObjects.RemoveAll(w => !w.TryGetTarget(out var o) || o.m_destroyed);
            }
            foreach (var w in s_otherObjects.ToArray())
                if (w.TryGetTarget(out var o) && !o.m_destroyed && type.IsInstanceOfType(o)) yield return o;
        }

        internal void RegisterOther()
        {
            lock (s_otherObjects) s_otherObjects.Add(new WeakReference<Object>(this));
        }
    }
}
