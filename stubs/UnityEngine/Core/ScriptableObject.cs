// Plain stand-in for the game engine, written for this project (draws nothing): ScriptableObject
// (a data asset; Awake/OnEnable run when it is created, OnDisable/OnDestroy when destroyed).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Builds data assets by reflection: CreateInstance runs the constructor, even a non-public
    /// one, then Awake and OnEnable. Destroying runs OnDisable and OnDestroy once. Each message is
    /// the parameterless method on the most derived type that declares it, and its exceptions are
    /// logged rather than thrown.
    /// </summary>
    public class ScriptableObject : Object
    {
        public ScriptableObject() { RegisterOther(); }

        public static ScriptableObject CreateInstance(string className)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = null;
                try { t = asm.GetType(className); } catch { }
                if (t == null)
                    foreach (var x in SafeTypes(asm)) if (x.Name == className) { t = x; break; }
                if (t != null && typeof(ScriptableObject).IsAssignableFrom(t)) return CreateInstance(t);
            }
            Debug.LogError("Instance of " + className + " couldn't be created because there is no script with that name.");
            return null;
        }

        static Type[] SafeTypes(System.Reflection.Assembly asm)
        {
            try { return asm.GetTypes(); } catch { return Type.EmptyTypes; }
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            var so = CreateBlank(type);
            so.RunCreated();
            return so;
        }

        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        internal static ScriptableObject CreateBlank(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.m_name = "";
            return so;
        }

        internal void RunCreated()
        {
            CallMessage("Awake");
            CallMessage("OnEnable");
        }

        internal void CallMessage(string name)
        {
            for (var t = GetType(); t != null && t != typeof(ScriptableObject); t = t.BaseType)
            {
                var m = t.GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                try { m.Invoke(this, null); }
                catch (System.Reflection.TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
                return;
            }
        }

        internal override void DestroyNow()
        {
            if (m_destroyed) return;
            CallMessage("OnDisable");
            CallMessage("OnDestroy");
            m_destroyed = true;
        }
    }
}
