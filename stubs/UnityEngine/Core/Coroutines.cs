// Plain stand-in for the game engine, written for this project (draws nothing): coroutines, the
// yield instructions and MonoBehaviour.Invoke, resumed by the frame loop (EngineLoop).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>
    /// No case of its own handles this in the resume code, so yielding it waits like yield return
    /// null and resumes after the next frame's Update; Unity resumes it after the next fixed
    /// physics step.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_WaitUntilTime = -1f;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }

        public override bool keepWaiting
        {
            get
            {
                if (m_WaitUntilTime < 0f) m_WaitUntilTime = Time.realtimeSinceStartup + waitTime;
                bool wait = Time.realtimeSinceStartup < m_WaitUntilTime;
                if (!wait) m_WaitUntilTime = -1f;
                return wait;
            }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_root;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal bool m_done;
        internal string m_methodName;
        // what the coroutine waits for
        internal int m_resumeFrame;
        internal bool m_endOfFrame;
        internal float m_resumeTime = -1f;
        internal Coroutine m_waitCoroutine;
        internal AsyncOperation m_waitOperation;

        internal Coroutine() { }
    }

    internal static class Coroutines
    {
        internal static readonly List<Coroutine> s_running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine { m_owner = owner, m_root = routine, m_methodName = methodName };
            co.m_stack.Push(routine);
            s_running.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            co.m_waitCoroutine = null;
            co.m_waitOperation = null;
            co.m_resumeTime = -1f;
            co.m_endOfFrame = false;
            while (!co.m_done)
            {
                if (co.m_stack.Count == 0) { Finish(co); return; }
                var top = co.m_stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception ex)
                {
                    Debug.LogException(ex, co.m_owner);
                    Finish(co);
                    return;
                }
                if (co.m_done) return;
                if (!moved) { co.m_stack.Pop(); continue; }
                var cur = top.Current;
                co.m_resumeFrame = Time.frameCount + 1;
                switch (cur)
                {
                    case null:
                        return;
                    case WaitForEndOfFrame _:
                        co.m_endOfFrame = true;
                        co.m_resumeFrame = EngineLoop.s_inFrame && !EngineLoop.s_pastEndOfFrame ? Time.frameCount : Time.frameCount + 1;
                        return;
                    case WaitForSeconds w:
                        co.m_resumeTime = Time.time + w.m_Seconds;
                        return;
                    case Coroutine c:
                        if (!c.m_done) co.m_waitCoroutine = c;
                        return;
                    case AsyncOperation op:
                        co.m_waitOperation = op;
                        return;
                    case IEnumerator nested:
                        co.m_stack.Push(nested);
                        continue;
                    default:
                        return;
                }
            }
        }

        static void Finish(Coroutine co)
        {
            co.m_done = true;
            co.m_stack.Clear();
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.m_endOfFrame != endOfFrame) return false;
            if (Time.frameCount < co.m_resumeFrame) return false;
            if (co.m_resumeTime >= 0f && Time.time < co.m_resumeTime) return false;
            if (co.m_waitCoroutine != null && !co.m_waitCoroutine.m_done) return false;
            if (co.m_waitOperation != null && !co.m_waitOperation.isDone) return false;
            return true;
        }

        internal static void Tick(bool endOfFrame)
        {
            foreach (var co in s_running.ToArray())
            {
                if (co.m_done) continue;
                var o = co.m_owner;
                if (Object.IsNull(o) || !o.gameObject.activeInHierarchy) { Finish(co); continue; }
                if (Ready(co, endOfFrame)) Advance(co);
            }
            s_running.RemoveAll(c => c.m_done);
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in s_running)
                if (co.m_owner == owner && co.m_root == routine) Finish(co);
        }

        internal static void Stop(MonoBehaviour owner, Coroutine routine)
        {
            if (routine != null && routine.m_owner == owner) Finish(routine);
        }

        internal static void StopByName(MonoBehaviour owner, string name)
        {
            foreach (var co in s_running)
                if (co.m_owner == owner && co.m_methodName == name) Finish(co);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (var co in s_running)
                if (co.m_owner == owner) Finish(co);
        }

        internal static void Clear()
        {
            foreach (var co in s_running) Finish(co);
            s_running.Clear();
        }
    }

    internal static class Invoker
    {
        class Entry { public MonoBehaviour owner; public string method; public float due; public float repeat; public bool cancelled; }

        static readonly List<Entry> s_entries = new List<Entry>();

        internal static void Add(MonoBehaviour owner, string method, float time, float repeat)
        {
            s_entries.Add(new Entry { owner = owner, method = method, due = Time.time + Mathf.Max(0f, time), repeat = repeat });
        }

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            foreach (var e in s_entries)
                if (e.owner == (object)owner && (method == null || e.method == method)) e.cancelled = true;
            s_entries.RemoveAll(e => e.cancelled);
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_entries.Any(e => !e.cancelled && e.owner == (object)owner && (method == null || e.method == method));
        }

        internal static void Tick()
        {
            foreach (var e in s_entries.ToArray())
            {
                if (e.cancelled || Time.time < e.due) continue;
                if (Object.IsNull(e.owner)) { e.cancelled = true; continue; }
                if (e.repeat > 0f) e.due += e.repeat; else e.cancelled = true;
                LifeCycle.InvokeMessage(e.owner, e.method, null);
            }
            s_entries.RemoveAll(e => e.cancelled);
        }

        internal static void Clear() { s_entries.Clear(); }
    }
}
