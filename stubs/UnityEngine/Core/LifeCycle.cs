// Plain stand-in for the game engine, written for this project (draws nothing): calls the
// script messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy...) found by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class LifeCycle
    {
        static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
        // Scene MonoBehaviours in the order they were added.
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();

        internal static MethodInfo FindMethod(Type type, string name)
        {
            var key = (type, name);
            lock (s_methods)
            {
                if (s_methods.TryGetValue(key, out var m)) return m;
                for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                {
                    var ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition)
                        .OrderBy(x => x.GetParameters().Length).ToArray();
                    if (ms.Length > 0) { m = ms[0]; break; }
                }
                s_methods[key] = m;
                return m;
            }
        }

        internal static bool Has(MonoBehaviour b, string name) { return FindMethod(b.GetType(), name) != null; }

        // Calls a message; exceptions are logged as the engine does. Returns whether a method was found.
        internal static bool Call(MonoBehaviour b, string name)
        {
            var m = FindMethod(b.GetType(), name);
            if (m == null) return false;
            try
            {
                // A message whose single parameter is of any type is still called here, with null
                // or a zeroed value, and so is a one-parameter Awake, Start or Update; Unity
                // reports a script error for a lifecycle message that takes parameters or has the
                // wrong parameter type, and does not call it.
                var args = m.GetParameters().Length == 0 ? null : new object[] { DefaultArg(m.GetParameters()[0].ParameterType) };
                var r = m.Invoke(b, args);
                if (r is IEnumerator e && name == "Start" && !Object.IsNull(b) && b.gameObject.activeInHierarchy)
                    b.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex, b); }
            catch (Exception ex) { Debug.LogException(ex, b); }
            return true;
        }

        static object DefaultArg(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

        internal static bool InvokeMessage(MonoBehaviour b, string name, object value)
        {
            var m = FindMethod(b.GetType(), name);
            if (m == null) return false;
            try
            {
                var ps = m.GetParameters();
                var r = m.Invoke(b, ps.Length == 0 ? null : new[] { value ?? DefaultArg(ps[0].ParameterType) });
                if (r is IEnumerator e && b.gameObject.activeInHierarchy) b.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex, b); }
            return true;
        }

        internal static object InvokeForResult(MonoBehaviour b, string name, object value)
        {
            var m = FindMethod(b.GetType(), name);
            if (m == null) return null;
            var ps = m.GetParameters();
            try { return m.Invoke(b, ps.Length == 0 ? null : new[] { value ?? DefaultArg(ps[0].ParameterType) }); }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex, b); return null; }
        }

        // ---- add / activate / enable ----
        internal static void Added(Component c)
        {
            var go = c.gameObject;
            if (go.m_isAsset) return;
            if (c is MonoBehaviour mb)
            {
                s_behaviours.Add(mb);
                if (go.activeInHierarchy) { if (s_holdWake > 0) s_held.Add(mb); else AwakeAndEnable(mb); }
            }
            else if (go.activeInHierarchy) EngineActivated(c);
        }

        // Made-up components of a scene object wake once their serialized fields are filled.
        internal static int s_holdWake;
        static readonly List<MonoBehaviour> s_held = new List<MonoBehaviour>();

        internal static void ReleaseWake()
        {
            if (--s_holdWake > 0) return;
            var held = s_held.ToArray();
            s_held.Clear();
            foreach (var mb in held)
                if (!Object.IsNull(mb) && mb.gameObject.activeInHierarchy) AwakeAndEnable(mb);
        }

        static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (Object.IsNull(mb)) return;
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                Call(mb, "Awake");
            }
            if (!Object.IsNull(mb) && mb.m_enabled && !mb.m_enableCalled && mb.gameObject.activeInHierarchy)
            {
                mb.m_enableCalled = true;
                Call(mb, "OnEnable");
            }
        }

        static void EngineActivated(Component c)
        {
            try { c.EngineActivated(); }
            catch (Exception ex) { Debug.LogException(ex, c); }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.m_enableCalled) return;
            mb.m_enableCalled = false;
            Call(mb, "OnDisable");
        }

        static void Subtree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (var c in go.m_transform.m_children.ToArray()) Subtree(c.gameObject, list);
        }

        // Runs a change that may alter which objects are active in the hierarchy, then calls
        // Awake/OnEnable on those that became active and OnDisable on those that became inactive.
        internal static void ChangeActivation(GameObject go, Action change)
        {
            if (go.m_isAsset) { change(); return; }
            var list = new List<GameObject>();
            Subtree(go, list);
            var before = list.Select(g => g.activeInHierarchy).ToArray();
            change();
            for (int i = 0; i < list.Count; i++)
            {
                var g = list[i];
                if (g.m_destroyed) continue;
                bool now = g.activeInHierarchy;
                if (now == before[i]) continue;
                foreach (var c in g.m_components.ToArray())
                {
                    if (!g.activeInHierarchy && now) break;
                    if (now && !(c is MonoBehaviour) && !Object.IsNull(c)) EngineActivated(c);
                    if (!(c is MonoBehaviour mb) || Object.IsNull(mb)) continue;
                    if (now) AwakeAndEnable(mb);
                    else
                    {
                        Disable(mb);
                        Coroutines.StopAll(mb);
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || b.gameObject == null || b.gameObject.m_isAsset) return;
            if (!b.gameObject.activeInHierarchy || !mb.m_awoken) return;
            if (b.m_enabled && !mb.m_enableCalled)
            {
                mb.m_enableCalled = true;
                Call(mb, "OnEnable");
            }
            else if (!b.m_enabled) Disable(mb);
        }

        // ---- hierarchy notifications ----
        internal static void ParentChanged(Transform t)
        {
            if (t.gameObject == null || t.gameObject.m_isAsset) return;
            var list = new List<GameObject>();
            Subtree(t.gameObject, list);
            foreach (var g in list) Send(g, "OnTransformParentChanged");
            foreach (var g in list) Send(g, "OnCanvasHierarchyChanged");
            if (t.m_parent != null) Send(t.m_parent.gameObject, "OnTransformChildrenChanged");
        }

        internal static void SiblingsChanged(Transform parent)
        {
            if (parent.gameObject != null && !parent.gameObject.m_isAsset) Send(parent.gameObject, "OnTransformChildrenChanged");
        }

        static int s_rectDepth;

        internal static void RectChanged(RectTransform rt)
        {
            if (rt.gameObject == null || rt.gameObject.m_isAsset || s_rectDepth > 8) return;
            s_rectDepth++;
            try
            {
                Send(rt.gameObject, "OnRectTransformDimensionsChange");
                foreach (var c in rt.m_children.ToArray())
                    if (c is RectTransform crt) RectChanged(crt);
            }
            finally { s_rectDepth--; }
        }

        internal static void BeforeParentChange(Transform t)
        {
            if (t.gameObject == null || t.gameObject.m_isAsset) return;
            var list = new List<GameObject>();
            Subtree(t.gameObject, list);
            foreach (var g in list) Send(g, "OnBeforeTransformParentChanged");
        }

        internal static void SendDown(GameObject root, string message)
        {
            if (root.m_isAsset) return;
            var list = new List<GameObject>();
            Subtree(root, list);
            foreach (var g in list) Send(g, message);
        }

        static void Send(GameObject g, string message)
        {
            foreach (var c in g.m_components.ToArray())
                if (c is MonoBehaviour mb && !Object.IsNull(mb) && mb.m_awoken && mb.isActiveAndEnabled) Call(mb, message);
        }

        // ---- destroy ----
        internal static void DestroyComponent(Component c)
        {
            if (c.m_destroyed) return;
            if (c is Transform && c.gameObject != null && !c.gameObject.m_destroyed)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (c is MonoBehaviour mb)
            {
                Disable(mb);
                if (mb.m_awoken) Call(mb, "OnDestroy");
                Coroutines.StopAll(mb);
                Invoker.Cancel(mb, null);
            }
            c.m_destroyed = true;
            c.gameObject?.m_components.Remove(c);
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_destroyed) return;
            var list = new List<GameObject>();
            Subtree(go, list);
            foreach (var g in list)
                foreach (var c in g.m_components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_destroyed) Disable(mb);
            foreach (var g in list)
                foreach (var c in g.m_components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_destroyed)
                    {
                        if (mb.m_awoken) Call(mb, "OnDestroy");
                        Coroutines.StopAll(mb);
                        Invoker.Cancel(mb, null);
                    }
            var t = go.m_transform;
            if (t.m_parent != null)
            {
                t.m_parent.m_children.Remove(t);
                var p = t.m_parent;
                t.m_parent = null;
                if (!p.m_destroyed) SiblingsChanged(p);
            }
            foreach (var g in list)
            {
                g.m_destroyed = true;
                foreach (var c in g.m_components) c.m_destroyed = true;
                GameObject.s_scene.Remove(g);
            }
        }

        // Puts a freshly built (asset-mode) hierarchy into the scene and runs Awake/OnEnable on it.
        internal static void EnterScene(GameObject root)
        {
            var list = new List<GameObject>();
            Subtree(root, list);
            foreach (var g in list)
            {
                g.m_isAsset = false;
                GameObject.s_scene.Add(g);
                foreach (var c in g.m_components)
                    if (c is MonoBehaviour mb) s_behaviours.Add(mb);
            }
            foreach (var g in list)
            {
                if (g.m_destroyed || !g.activeInHierarchy) continue;
                foreach (var c in g.m_components.ToArray())
                {
                    if (c is MonoBehaviour mb && !Object.IsNull(mb) && g.activeInHierarchy) AwakeAndEnable(mb);
                    else if (!(c is MonoBehaviour) && !Object.IsNull(c) && g.activeInHierarchy) EngineActivated(c);
                }
            }
        }

        // ---- per frame ----
        /// <summary>Start of the given behaviours (all by default) that are enabled and not started yet.</summary>
        internal static void RunStarts(IEnumerable<MonoBehaviour> behaviours = null)
        {
            foreach (var mb in (behaviours ?? s_behaviours).ToArray())
            {
                if (mb.m_started || Object.IsNull(mb) || !mb.isActiveAndEnabled) continue;
                mb.m_started = true;
                Call(mb, "Start");
            }
        }

        // before: called for each behaviour that has the message, before it is called.
        internal static void RunMessage(string name, Action<MonoBehaviour> before = null)
        {
            foreach (var mb in s_behaviours.ToArray())
            {
                if (!mb.m_started || Object.IsNull(mb) || !mb.isActiveAndEnabled) continue;
                if (before != null && Has(mb, name)) before(mb);
                Call(mb, name);
            }
        }

        internal static void Broadcast(string name, object arg)
        {
            foreach (var mb in s_behaviours.ToArray())
                if (!Object.IsNull(mb) && mb.isActiveAndEnabled) InvokeMessage(mb, name, arg);
        }

        internal static void Compact()
        {
            s_behaviours.RemoveAll(b => b.m_destroyed);
        }
    }
}
