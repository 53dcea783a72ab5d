// Plain stand-in for the game engine, written for this project (draws nothing): Component,
// Behaviour and MonoBehaviour (coroutines, Invoke, enabled state).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject?.m_transform; } }

        internal override string GetNameInternal() { return m_gameObject != null ? m_gameObject.name : (m_name ?? ""); }
        internal override void SetNameInternal(string value) { if (m_gameObject != null) m_gameObject.name = value; else m_name = value; }

        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
        public bool CompareTag(string tag) { return m_gameObject.CompareTag(tag); }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public bool TryGetComponent<T>(out T component) { return m_gameObject.TryGetComponent(out component); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { m_gameObject.GetComponents(results); }
        public Component[] GetComponents(Type type) { return m_gameObject.GetComponents(type); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type t) { return m_gameObject.GetComponentInChildren(t); }
        public Component GetComponentInChildren(Type t, bool includeInactive) { return m_gameObject.GetComponentInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(List<T> results) { m_gameObject.GetComponentsInChildren(results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_gameObject.GetComponentsInChildren(includeInactive, results); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) { return m_gameObject.GetComponentsInChildren(t, includeInactive); }
        public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }
        public T GetComponentInParent<T>(bool includeInactive) { return m_gameObject.GetComponentInParent<T>(includeInactive); }
        public Component GetComponentInParent(Type t) { return m_gameObject.GetComponentInParent(t); }
        public T[] GetComponentsInParent<T>() { return m_gameObject.GetComponentsInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { return m_gameObject.GetComponentsInParent<T>(includeInactive); }
        public void GetComponentsInParent<T>(bool includeInactive, List<T> results) { m_gameObject.GetComponentsInParent(includeInactive, results); }
        public Component[] GetComponentsInParent(Type t, bool includeInactive = false) { return m_gameObject.GetComponentsInParent(t, includeInactive); }

        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_gameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { m_gameObject.SendMessageUpwards(methodName, value, options); }
        public void BroadcastMessage(string methodName) { m_gameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { m_gameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_gameObject.BroadcastMessage(methodName, parameter, options); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { m_gameObject.BroadcastMessage(methodName, options); }

        internal override void DestroyNow() { LifeCycle.DestroyComponent(this); }

        // Called when an engine component (not a script) becomes active in the scene.
        internal virtual void EngineActivated() { }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                LifeCycle.EnabledChanged(this);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return !m_destroyed && m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy && m_awoken; }
        }

        internal bool m_awoken;
        internal bool m_enableCalled;
        internal bool m_started;
    }

    public class MonoBehaviour : Behaviour
    {

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_gameObject == null || !m_gameObject.activeInHierarchy || m_destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutines.Start(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var e = LifeCycle.InvokeForResult(this, methodName, value) as IEnumerator;
            if (e == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var co = StartCoroutine(e);
            if (co != null) co.m_methodName = methodName;
            return co;
        }

        public void StopCoroutine(IEnumerator routine) { Coroutines.Stop(this, routine); }
        public void StopCoroutine(Coroutine routine) { Coroutines.Stop(this, routine); }
        public void StopCoroutine(string methodName) { Coroutines.StopByName(this, methodName); }
        public void StopAllCoroutines() { Coroutines.StopAll(this); }

        // ---- Invoke ----
        public void Invoke(string methodName, float time) { Invoker.Add(this, methodName, time, -1f); }
        public void CancelInvoke() { Invoker.Cancel(this, null); }
        public void CancelInvoke(string methodName) { Invoker.Cancel(this, methodName); }
        public bool IsInvoking() { return Invoker.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return Invoker.IsInvoking(this, methodName); }
    }
}
