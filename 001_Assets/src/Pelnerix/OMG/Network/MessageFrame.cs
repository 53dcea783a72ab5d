using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Groups the handlers of a feature on a connection. Each message received for the frame is
    /// queued, and the handlers' coroutines run one after the other in arrival order. Dispose
    /// unregisters every handler and drops what is still queued.
    /// </summary>
    public class MessageFrame : IDisposable
    {
        protected readonly IConnection m_connection;

        private readonly List<IMessageHandler> m_handlers = new List<IMessageHandler>();
        private readonly Queue<IEnumerator> m_queue = new Queue<IEnumerator>();
        private bool m_running;
        private bool m_disposed;

        public MessageFrame(IConnection connection)
        {
            m_connection = connection;
        }

        /// <summary>
        /// Registers onReceive for the messages of exact type T.
        /// </summary>
        public void WhenReceiveEnqueue<T>(Func<T, IEnumerator> onReceive) where T : class
        {
            var handler = new Handler<T>(this, onReceive);
            m_handlers.Add(handler);
            m_connection.Register(handler);
        }

        private void Enqueue(IEnumerator routine)
        {
            if (m_disposed)
            {
                return;
            }
            m_queue.Enqueue(routine);
            if (!m_running)
            {
                m_running = true;
                CoroutineHost().StartCoroutine(RunQueue());
            }
        }

        /// <summary>
        /// The connection runs the coroutines when it is a behaviour; otherwise the game singleton.
        /// </summary>
        private MonoBehaviour CoroutineHost()
        {
            var behaviour = m_connection as MonoBehaviour;
            return behaviour != null ? behaviour : GameSingleton.Instance;
        }

        /// <summary>
        /// Runs the routine on the frame's coroutine host, beside the queued handlers.
        /// </summary>
        protected Coroutine StartCoroutine(IEnumerator routine)
        {
            return CoroutineHost().StartCoroutine(routine);
        }

        protected void StopCoroutine(Coroutine routine)
        {
            CoroutineHost().StopCoroutine(routine);
        }

        private IEnumerator RunQueue()
        {
            while (!m_disposed && m_queue.Count > 0)
            {
                IEnumerator routine = m_queue.Dequeue();
                // A handler that disposes its own frame still runs to its end; only the queued ones are dropped.
                while (true)
                {
                    object current;
                    try
                    {
                        if (!routine.MoveNext())
                        {
                            break;
                        }
                        current = routine.Current;
                    }
                    catch (Exception e)
                    {
                        // A failing handler is logged; the next queued message still runs.
                        Debug.LogException(e);
                        break;
                    }
                    yield return current;
                }
            }
            m_running = false;
        }

        public virtual void Dispose()
        {
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
            foreach (IMessageHandler handler in m_handlers)
            {
                m_connection.Unregister(handler);
            }
            m_handlers.Clear();
            m_queue.Clear();
        }

        private class Handler<T> : IMessageHandler where T : class
        {
            private readonly MessageFrame m_frame;
            private readonly Func<T, IEnumerator> m_onReceive;

            public Handler(MessageFrame frame, Func<T, IEnumerator> onReceive)
            {
                m_frame = frame;
                m_onReceive = onReceive;
            }

            public Type MessageType
            {
                get { return typeof(T); }
            }

            public void Execute(object message)
            {
                IEnumerator routine;
                try
                {
                    routine = m_onReceive((T)message);
                }
                catch (Exception e)
                {
                    // A handler that is not an iterator runs here at once; its failure is logged.
                    Debug.LogException(e);
                    return;
                }
                m_frame.Enqueue(routine);
            }
        }
    }
}
