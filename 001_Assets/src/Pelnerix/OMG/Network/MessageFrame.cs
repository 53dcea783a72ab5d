using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Groups the handlers of a feature on a connection. Each message received is queued on its
    /// connection, and the handlers' coroutines of all the connection's frames run one after the
    /// other in arrival order. Dispose unregisters every handler and drops what the frame still has queued.
    /// </summary>
    public class MessageFrame : IDisposable
    {
        protected readonly IConnection m_connection;

        private readonly List<IMessageHandler> m_handlers = new List<IMessageHandler>();
        private static readonly ConditionalWeakTable<IConnection, ConnectionQueue> s_queues = new ConditionalWeakTable<IConnection, ConnectionQueue>();
        private readonly ConnectionQueue m_queue;
        private bool m_disposed;

        public MessageFrame(IConnection connection)
        {
            m_connection = connection;
            m_queue = s_queues.GetOrCreateValue(connection);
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
            m_queue.Routines.Enqueue(new KeyValuePair<MessageFrame, IEnumerator>(this, routine));
            if (!m_queue.Running)
            {
                m_queue.Running = true;
                CoroutineHost().StartCoroutine(RunQueue(m_queue));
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

        private static IEnumerator RunQueue(ConnectionQueue queue)
        {
            while (queue.Routines.Count > 0)
            {
                KeyValuePair<MessageFrame, IEnumerator> next = queue.Routines.Dequeue();
                if (next.Key.m_disposed)
                {
                    continue;
                }
                IEnumerator routine = next.Value;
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
            queue.Running = false;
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
        }

        private class ConnectionQueue
        {
            public readonly Queue<KeyValuePair<MessageFrame, IEnumerator>> Routines = new Queue<KeyValuePair<MessageFrame, IEnumerator>>();
            public bool Running;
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
