/*
 * Adds request/reply helpers to IConnection. Ask registers a handler for reply type T and then
 * sends the request, while ExecuteWhenReceive registers the same kind of handler without sending
 * anything. Each handler is a private Requestor frame that runs the caller's callback as a
 * coroutine, ends its Wait loop on the first T it receives, and disposes itself once the callback
 * finishes. Callers can yield Wait to time out a request that never gets an answer.
 */
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.Spin.CommonMessages;
using Google.ProtocolBuffers;
using System;
using System.Collections;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    public static class IConnectionExtension
    {
        public static IRequestor Ask<T>(this IConnection conn, IMessageLite message, ServiceId serviceId, System.Action<T> onMessageReceived) where T : class, IMessageLite
        {
            return PrepareRequest<T>(conn, message, serviceId, t => Requestor<T>.Yieldable(onMessageReceived, t));
        }
        public static IRequestor ExecuteWhenReceive<T>(this IConnection conn, System.Action<T> onMessageReceived) where T : class, IMessageLite
        {
            return Requestor<T>.Prepare(conn, t => Requestor<T>.Yieldable(onMessageReceived, t));
        }

        /// <summary>
        /// The requestor is created before the send, so a handler for T is already registered when
        /// the reply arrives.
        /// </summary>
        private static IRequestor PrepareRequest<T>(this IConnection conn, IMessageLite message, ServiceId serviceId, System.Func<T, System.Collections.IEnumerator> onMessageReceived) where T : class, IMessageLite
        {
            var requestor = Requestor<T>.Prepare(conn, onMessageReceived);

            conn.Send(message, serviceId);

            return requestor;
        }

        /// <summary>
        /// Created only through Prepare. m_wait starts true and is cleared by the first T delivered
        /// to OnMessageReceived.
        /// </summary>
        private class Requestor<T> : MessageFrame, IRequestor where T : class, IMessageLite
        {
            private Requestor(IConnection connection, System.Func<T, System.Collections.IEnumerator> onMessageReceived) : base(connection)
            {
                m_onMessageReceived = onMessageReceived;

                WhenReceiveEnqueue<T>(OnMessageReceived);
            }

            public static IRequestor Prepare(IConnection connection, System.Func<T, System.Collections.IEnumerator> onMessageReceived)
            {
                return new Requestor<T>(connection, onMessageReceived);
            }

            /// <summary>
            /// Turns a plain Action into the coroutine form that handlers expect: the callback runs
            /// on the first MoveNext and the iterator then ends.
            /// </summary>
            public static IEnumerator Yieldable(System.Action<T> onMessageReceived, T arg)
            {
                onMessageReceived.SafeInvoke(arg);
                yield break;
            }
            
            IEnumerator OnMessageReceived(T msg)
            {
                // Cleared before the callback runs, so a pending Wait loop stops at its next check
                // even if the callback yields over several frames.
                m_wait = false;

                var it = m_onMessageReceived(msg);
                while(it.MoveNext())
                {
                    yield return it.Current;
                }

                // Dispose runs only after the callback iterator is exhausted.
                Dispose();
            }

            /// <summary>
            /// Polls at each end of frame against real time, so Time.timeScale has no effect. For
            /// example, timeoutDuration 5 started at realtime 10 gives up after 15 if no reply
            /// came, then calls onTimeout, logs and disposes. If the reply already arrived, the
            /// loop body never runs.
            /// </summary>
            public IEnumerator Wait(float timeoutDuration, System.Action onTimeout = null)
            {
                WaitForEndOfFrame waitEndOfFrame = new WaitForEndOfFrame();

                float timeout = Time.realtimeSinceStartup + timeoutDuration;
                while (m_wait)
                {
                    if (Time.realtimeSinceStartup > timeout)
                    {
                        onTimeout.SafeInvoke();
                        Debug.LogError("request timeout");
                        Dispose();
                        break;
                    }
                    yield return waitEndOfFrame;
                }
            }

            private readonly System.Func<T, System.Collections.IEnumerator> m_onMessageReceived;
            private bool m_wait = true;
        }
    }
}
