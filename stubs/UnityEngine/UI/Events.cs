// Plain stand-in for the game engine's UI events (UnityEngine.Events), written for this project (not the real engine):
// listeners added at run time are kept in order and called by Invoke; nothing is serialized.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    [Serializable]
    public abstract class UnityEventBase
    {
        private readonly List<Delegate> m_Calls = new List<Delegate>();

        internal void AddCall(Delegate call)
        {
            if (call != null)
                m_Calls.Add(call);
        }

        internal void RemoveCall(Delegate call)
        {
            // Removes every registration of the same target and method.
            m_Calls.RemoveAll(c => c.Equals(call));
        }

        public void RemoveAllListeners()
        {
            m_Calls.Clear();
        }

        internal void InvokeAll(params object[] args)
        {
            // A copy: a listener may add or remove listeners while running.
            foreach (var call in m_Calls.ToArray())
                Dispatch(call, args);
        }

        internal abstract void Dispatch(Delegate call, object[] args);
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddCall(call); }
        public void RemoveListener(UnityAction call) { RemoveCall(call); }
        public void Invoke() { InvokeAll(); }
        internal override void Dispatch(Delegate call, object[] args) { ((UnityAction)call)(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddCall(call); }
        public void RemoveListener(UnityAction<T0> call) { RemoveCall(call); }
        public void Invoke(T0 arg0) { InvokeAll(arg0); }
        internal override void Dispatch(Delegate call, object[] args) { ((UnityAction<T0>)call)((T0)args[0]); }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2> call) { AddCall(call); }
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) { InvokeAll(arg0, arg1, arg2); }
        internal override void Dispatch(Delegate call, object[] args) { ((UnityAction<T0, T1, T2>)call)((T0)args[0], (T1)args[1], (T2)args[2]); }
    }
}
