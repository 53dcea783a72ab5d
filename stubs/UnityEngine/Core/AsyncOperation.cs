// Plain stand-in for the game engine, written for this project (draws nothing): AsyncOperation and
// the resource request; an operation is done when its work is done, and `completed` fires from the frame loop.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> m_doneCheck;
        internal bool m_done;
        Action<AsyncOperation> m_completed;
        bool m_fired;

        public AsyncOperation() { m_done = true; }

        internal AsyncOperation(Func<bool> doneCheck)
        {
            m_doneCheck = doneCheck;
            EngineLoop.Track(this);
        }

        public bool isDone
        {
            get
            {
                if (!m_done && m_doneCheck != null && m_doneCheck()) m_done = true;
                return m_done;
            }
        }

        public virtual float progress { get { return isDone ? 1f : 0f; } }
        public int priority { get; set; }

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (isDone && m_fired) { value?.Invoke(this); return; }
                if (isDone && m_doneCheck == null) { value?.Invoke(this); return; }
                m_completed += value;
            }
            remove { m_completed -= value; }
        }

        internal void FireCompleted()
        {
            if (m_fired) return;
            m_fired = true;
            var c = m_completed;
            m_completed = null;
            c?.Invoke(this);
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;
        internal ResourceRequest(Object asset) : base(() => true) { m_asset = asset; }
        public Object asset { get { return m_asset; } }
    }
}
