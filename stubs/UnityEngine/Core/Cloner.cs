// Plain stand-in for the game engine, written for this project (draws nothing): Instantiate. A
// GameObject is copied with its children and components; serialized fields (public or
// [SerializeField]) are copied, references inside the copied hierarchy point at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        /// <summary>
        /// Serialized values nested deeper than this come out as null in the copy. Unity's
        /// serializer stops at a depth of 10 instead.
        /// </summary>
        const int MaxDepth = 8;
        static readonly Assembly s_engine = typeof(Object).Assembly;

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = CloneAsset(original);
                copy.m_name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root;
            GameObject.s_buildingAsset++;
            try
            {
                root = CloneTree(srcGo, map);
                foreach (var pair in new List<KeyValuePair<Object, Object>>(map))
                    if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)pair.Value, map);
            }
            finally { GameObject.s_buildingAsset--; }
            root.m_name = srcGo.name + "(Clone)";
            var rt = root.m_transform;
            Vector3 wp = srcGo.m_transform.position; Quaternion wr = srcGo.m_transform.rotation;
            if (parent != null && !parent.m_destroyed)
            {
                rt.m_parent = parent;
                parent.m_children.Add(rt);
            }
            if (position.HasValue) { rt.rotation = rotation ?? Quaternion.identity; rt.position = position.Value; }
            else if (worldPositionStays && parent != null) { rt.rotation = wr; rt.position = wp; }
            bool asset = parent != null ? parent.gameObject.m_isAsset : false;
            if (!asset) LifeCycle.EnterScene(root);
            if (original is GameObject) return root;
            return map.TryGetValue(original, out var c) ? c : root.GetComponent(original.GetType());
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name);
            go.m_activeSelf = src.m_activeSelf;
            go.m_placeholder = src.m_placeholder;
            go.tag = src.tag;
            go.layer = src.layer;
            if (src.m_transform is RectTransform) go.ReplaceTransform(new RectTransform());
            go.m_transform.CopyTransformFrom(src.m_transform);
            map[src] = go;
            map[src.m_transform] = go.m_transform;
            foreach (var c in src.m_components)
            {
                if (c is Transform || Object.IsNull(c)) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.m_gameObject = go;
                if (c is Behaviour b) ((Behaviour)nc).m_enabled = b.m_enabled;
                go.m_components.Add(nc);
                map[c] = nc;
            }
            foreach (var ch in src.m_transform.m_children)
            {
                if (ch.m_destroyed) continue;
                var cg = CloneTree(ch.gameObject, map);
                cg.m_transform.m_parent = go.m_transform;
                go.m_transform.m_children.Add(cg.m_transform);
            }
            return go;
        }

        static Object CloneAsset(Object original)
        {
            Object copy;
            if (original is ScriptableObject)
            {
                copy = ScriptableObject.CreateBlank(original.GetType());
                CopyFields(original, copy, null);
                ((ScriptableObject)copy).RunCreated();
            }
            else
            {
                copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, null);
            }
            return copy;
        }

        // Fields of the engine's own base classes hold identity and life-cycle state: never copied.
        static bool IsBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
                || t == typeof(ScriptableObject) || t == typeof(object);
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
            if (typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
            if (f.DeclaringType.Assembly == s_engine) return true;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), false) || f.IsDefined(typeof(SerializeReference), false);
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && !IsBase(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f)) yield return f;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            foreach (var f in SerializedFields(src.GetType()))
            {
                object v = CopyValue(f.GetValue(src), f.FieldType, map, 0);
                if (!ReferenceEquals(v, Skip)) f.SetValue(dst, v);
            }
        }

        static object CopyValue(object v, Type declared, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object o)
            {
                if (map != null && map.TryGetValue(o, out var mapped)) return mapped;
                return o;
            }
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType && t.Assembly == s_engine) return v;
            if (depth >= MaxDepth) return null;
            if (t.IsArray)
            {
                var a = (Array)v;
                var na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(Elem(CopyValue(a.GetValue(i), t.GetElementType(), map, depth + 1)), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var l = (IList)v;
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var e in l) nl.Add(Elem(CopyValue(e, t.GetGenericArguments()[0], map, depth + 1)));
                return nl;
            }
            // The new event is built empty, so it drops the original's persistent listeners set in
            // the inspector as well. Unity's Instantiate copies an event's serialized persistent
            // calls.
            if (t.Namespace == "UnityEngine.Events")
            {
                // Listeners added at run time are not part of the copy.
                try { return Activator.CreateInstance(t, true); } catch { return null; }
            }
            // Any other struct is copied whole here, even without [Serializable]. Unity's
            // serializer copies only structs marked [Serializable].
            if (t.IsValueType) return v;
            if (t.IsDefined(typeof(SerializableAttribute), false) && !(v is IDictionary) && !(v is Delegate))
            {
                object n;
                try { n = Activator.CreateInstance(t, true); } catch { n = RuntimeHelpers.GetUninitializedObject(t); }
                for (var bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                    foreach (var f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (IsSerialized(f))
                        {
                            var fv = CopyValue(f.GetValue(v), f.FieldType, map, depth + 1);
                            if (!ReferenceEquals(fv, Skip)) f.SetValue(n, fv);
                        }
                return n;
            }
            // Not serialized by the engine: the copy keeps what its constructor made.
            return Skip;
        }

        static readonly object Skip = new object();

        static object Elem(object v) { return ReferenceEquals(v, Skip) ? null : v; }
    }
}
