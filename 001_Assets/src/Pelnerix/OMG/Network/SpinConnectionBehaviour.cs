/*
 * Unity component that wraps a SpinConnector and moves its callbacks onto the main thread. State
 * changes, received data and errors are turned into actions on a synchronized queue. Update drains
 * that queue, dispatches each message to the handlers registered for its exact runtime type,
 * retries stashed messages, and sends a keep-alive ping when asked. A message with no handler is
 * stashed, and while the stash is non-empty every new message is stashed behind it, which keeps
 * delivery in arrival order. Sending requires CONNECTED and, while the high-priority-only flag is
 * set, a high-priority call; simulated lag and bandwidth can delay both directions.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.CommonMessages;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Codec;
using Pelnerix.Spin.Connector.Network;
using Google.ProtocolBuffers;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using System;
using ConnectionStatus = Pelnerix.Spin.Connector.Network.ConnectionStatus;

namespace Pelnerix.OMG.Network
{


    public abstract class SpinConnectionBehaviour : MonoBehaviour, IConnection
    {
        protected SpinConnectionBehaviour()
        {
        }
        /// <summary>
        /// When set, every send, receive, stash and unstash is logged.
        /// </summary>
        [SerializeField]
        bool LOG_DEBUG = true;
        [SerializeField]
        int m_warnLimitSentMessage = 200;
        [SerializeField]
        int m_warnLimitReceivedMessage = 500;

        string m_debugName = "Connection: ";

        //simulate lag
        [TooltipAttribute("bandwith in byte per seconds")]
        [SerializeField]
        float m_simulatedBandwidth = 0;
        [SerializeField]
        float m_simulatedLag;
        public bool LogMessage { get { return LOG_DEBUG; } set { LOG_DEBUG = value; } }
        public float SimulatedLag { get { return m_simulatedLag; } set { m_simulatedLag = Math.Max(0, value); } }
        public float SimulatedBandwidth { get { return m_simulatedBandwidth; } set { m_simulatedBandwidth = value; } }
        /// <summary>
        /// Delay in seconds is the fixed lag plus serialized size divided by bandwidth. For
        /// example, lag 0.2, bandwidth 1000 bytes/s and a 500-byte message give 0.2 + 0.5 = 0.7. A
        /// null message or a bandwidth of zero or less adds nothing.
        /// </summary>
        float SimulatedLagFor(IMessageLite message)
        {
            float bandwith = SimulatedBandwidth > 0 && message != null ? message.SerializedSize / SimulatedBandwidth : 0;
            return Math.Max(0, m_simulatedLag) + bandwith;
        }

        [Space(10)]
        [SerializeField]
        [InspectorButton("SimulateDisconnection")]
        bool m_forceDisconnect = false;

        [SerializeField]
        [TooltipAttribute("en secondes")]
        float m_pingAliveInterval = 60;
        /// <summary>
        /// When true, Connect ignores the requested server and targets a fixed local endpoint
        /// instead.
        /// </summary>
        [SerializeField]
        protected bool m_keepDisconnected = false;
        /// <summary>
        /// Unscaled time of the last keep-alive ping. It starts at zero, so the first ping can go
        /// out once m_pingAliveInterval has passed since startup.
        /// </summary>
        float m_lastPing = 0;
        /// <summary>
        /// Define if connection must send a ping once when needed and enough time elapsed
        /// </summary>
        public bool KeepAlive { get; set; }

        [SerializeField]
        string scheme = "simple";
        public string Scheme { get { return scheme; } }

        public string Hostname { get { return m_connector == null ? null : m_connector.Settings.Hostname; } }

        protected virtual void Awake()
        {
            // Prefixes every log line with the GameObject's name.
            m_debugName = name + ": ";
        }

        /// <summary>
        /// Detaches the error handler, then disposes and drops the connector, so ConnectionState
        /// reports DISCONNECTED and Connect can be called again. High-priority-only mode is
        /// switched back on for the next session.
        /// </summary>
        private void CloseConnector()
        {
            if (m_connector != null)
            {
                m_connector.OnError -= OnConnectorError;
                m_connector.Dispose();
                m_connector = null;
            }
            _allowOnlyHighPriorityMessage = true;
        }

        public event ConnectionHandler OnConnectionStateChange;
        public event ErrorHandler OnError;
        public event Action<IMessageLite, ServiceId> OnSendMessage;

        private SpinConnector m_connector;

        /// <summary>
        /// Throws unless ConnectionState is DISCONNECTED. The three handlers are attached before
        /// Connect, so they are in place for the first state change or data.
        /// </summary>
        public void Connect(UrlsConf.ServerData server)
        {
            if (m_keepDisconnected)
            {
                server = new UrlsConf.ServerData() { Host = "127.0.0.1", Port = 1 };
            }
            if (ConnectionState != ConnectionStatus.DISCONNECTED)
            {
                throw new Exception(m_debugName + ": Already connected");
            }

            // The socket policy prefetch runs only when Unity's web security is enabled. Its
            // result is only logged, and connecting goes ahead either way.
            if (Application.webSecurityEnabled)
            {
                PrefetchSocketPolicy(server.Host, server.PrefetchPort);
            }

            m_connector = SpinConnector.Create(server.ToSpin(), ProtocolClasses);
            m_connector.OnConnectionStateChange += OnConnectorStateChange;
            m_connector.OnDataReceived += OnConnectorDataReceived;
            m_connector.OnError += OnConnectorError;

            m_connector.Connect();
        }



        private bool PrefetchSocketPolicy(string hostname, int prefetchPort)
        {
            bool success = UnityEngine.Security.PrefetchSocketPolicy(hostname, prefetchPort);
            Debug.Log(String.Format(m_debugName + "Prefetch socket policy on {0}:{1} => {2}", hostname, prefetchPort, success ? "OK" : "FAIL"));
            return success;
        }

        /// <summary>
        /// Starts true and is reset to true whenever the connector closes, so normal-priority sends
        /// only go out after something sets AllowOnlyHighPriorityMessage to false.
        /// </summary>
        private bool _allowOnlyHighPriorityMessage = true;
        public bool AllowOnlyHighPriorityMessage { get { return _allowOnlyHighPriorityMessage; } set { _allowOnlyHighPriorityMessage = value; } }

        /// <summary>
        /// Messages are dropped, not queued, when not CONNECTED or when normal priority is blocked;
        /// the first case logs an error and the second a warning.
        /// </summary>
        public void Send(IMessageLite message, ServiceId serviceId, bool isHighPrioriy = false)
        {
            if (ConnectionState != ConnectionStatus.CONNECTED || (AllowOnlyHighPriorityMessage && !isHighPrioriy))
            {
                if (ConnectionState != ConnectionStatus.CONNECTED)
                {
                    Debug.LogError(m_debugName + "Not connected. Please call 'Connect' before using 'Send'.");
                }
                else
                {
                    Debug.LogWarning(m_debugName + "Connected but Limited To High priority message");
                }
                return;
            }

            // message.ToString() is only called when logging is on.
            if (LOG_DEBUG)
            {
                string messageString = message.ToString();
                if ((message is Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials) || (message is Pelnerix.Spin.SimpleAuthProtocol.Credentials))
                {
                    messageString = "*******"; //ne surtout pas montrer les credentials
                }

                Debug.Log(String.Format(m_debugName + "Send >>> {0} to {1} : {2}", message.GetType(), serviceId, messageString));
            }

            // With simulation on, the write is deferred by a coroutine timed in real time.
            // OnSendMessage still fires at once, before the message is actually written.
            if (SimulatedBandwidth > 0 || SimulatedLag > 0)
            {
                StartCoroutine(ExecuteDelayed(SimulatedLagFor(message), () =>
                {
                    m_connector.Write(message, serviceId);
                }));
            }
            else
            {
                m_connector.Write(message, serviceId);
            }
            OnSendMessage.SafeInvoke(message, serviceId);
        }

        private static IEnumerator ExecuteDelayed(float waiting, Action action)
        {
            yield return new WaitForSecondsRealtime(waiting);
            action.SafeInvoke();
        }

        /// <summary>
        /// On DISCONNECTED the stash is cleared and the connector is closed inside this callback.
        /// OnConnectionStateChange listeners are only told later, when Update dequeues the action.
        /// </summary>
        private void OnConnectorStateChange(Pelnerix.Spin.Connector.Network.ConnectionStatus status)
        {
            if (LOG_DEBUG)
            {
                Debug.Log(m_debugName + "ConnectionStatus=" + status);
            }

            if (status == Pelnerix.Spin.Connector.Network.ConnectionStatus.DISCONNECTED)
            {
                lock(m_messageStash)
                {
                    m_messageStash.Clear();
                }
                Disconnect();
            }

            m_actions.Enqueue(() => OnConnectionStateChange.SafeInvoke(status));
        }

        /// <summary>
        /// Simulated delay here blocks the calling thread, converting seconds to milliseconds (0.7
        /// s becomes 700 ms), and the message is then queued for Update.
        /// </summary>
        private void OnConnectorDataReceived(object data)
        {
            IMessageLite iMessageLiteData = data as IMessageLite;
            if(LOG_DEBUG)
            {
                Debug.Log(m_debugName + "Received <<< " + data.GetType() + ": " + data);
            }
                

            if (SimulatedBandwidth > 0 || SimulatedLag > 0)
            {
                float waiting = SimulatedLagFor(iMessageLiteData)* 1000;
                Thread.Sleep((int)waiting);    // No Unity API function can be called from any thread other than the main thread unless specified otherwise.
            }
            EnqueueProcessMessage(data);
        }

        /// <summary>
        /// Unknown message types are only logged. Other errors are also forwarded to OnError
        /// listeners through the action queue.
        /// </summary>
        private void OnConnectorError(Exception ex)
        {
            if (ex is UnknownMessageException)
            {
                Debug.LogError(m_debugName + "unknown message received: " + ex);
            }
            else
            {
                Debug.LogError(m_debugName + "error " + ex);

                m_actions.Enqueue(() => OnError.SafeInvoke(ex));
            }
        }

        /// <summary>
        /// Filled from connector callbacks and drained in Update.
        /// </summary>
        private SynchronizedQueue<Action> m_actions = new SynchronizedQueue<Action>();
        /// <summary>
        /// Keyed by exact runtime type, so a message whose type is a subclass of a registered type
        /// finds no handler.
        /// </summary>
        private IDictionary<Type, MessageHandlerList> m_messageRunners = new Dictionary<Type, MessageHandlerList>();
        /// <summary>
        /// Messages waiting for a handler, oldest first, locked on every access because
        /// OnConnectorStateChange clears it from the connector callback.
        /// </summary>
        private List<object> m_messageStash = new List<object>();

        /// <summary>
        /// Drains queued actions first, so newly received messages are dispatched or stashed before
        /// stashed ones are retried. Then it retries the stash and checks the keep-alive ping.
        /// </summary>
        protected void Update()
        {
            float startUpdate = Time.unscaledTime;
            Action action;
            while (m_actions.TryDequeue(out action))
            {
                action();
                if ((Time.unscaledTime - startUpdate) > 0.05f)
                {
                    Debug.LogWarning(m_debugName + "Too long. Remaining actions will be processed next frame");
                    break;
                }
            }


            TryUnstashAll();

            // A ping goes out only when KeepAlive is set, the interval since the last ping has
            // passed and the connector is CONNECTED. KeepAlive is then cleared, so each request
            // gives at most one ping. For example, with interval 60 and the last ping at 100, a
            // request made at 130 waits until after 160.
            if (KeepAlive && Time.unscaledTime > (m_lastPing + m_pingAliveInterval) && m_connector != null && m_connector.State == ConnectionStatus.CONNECTED)
            {
                IMessageLite ping = Pelnerix.Spin.ProxyProtocol.Ping.CreateBuilder().Build();
                Send(ping, CoreSpinServices.ProxyService);
                m_lastPing = Time.unscaledTime;
                KeepAlive = false;
            }
        }

        protected void OnDestroy()
        {
            Terminate();
        }

        /// <summary>
        /// Overridable teardown called from OnDestroy; the base version only disconnects.
        /// </summary>
        protected virtual void Terminate()
        {
            Disconnect();
        }

        public void Disconnect()
        {
            CloseConnector();
        }

        protected void SimulateDisconnection()
        {
            Disconnect();
        }

        public ConnectionStatus ConnectionState
        {
            get
            {
                return m_connector == null ? ConnectionStatus.DISCONNECTED : m_connector.State;
            }
        }

        /// <summary>
        /// Creates the handler list for a type on its first registration, then appends the handler.
        /// </summary>
        public void Register(IMessageHandler handler)
        {
            MessageHandlerList messageHandlers;
            if (!m_messageRunners.TryGetValue(handler.MessageType, out messageHandlers))
            {
                messageHandlers = new MessageHandlerList();
                m_messageRunners.Add(handler.MessageType, messageHandlers);
            }
            messageHandlers.Add(handler);
        }

        /// <summary>
        /// Removes the type's entry once its list is empty, so later messages of that type are
        /// stashed rather than dispatched.
        /// </summary>
        public void Unregister(IMessageHandler handler)
        {
            MessageHandlerList messageHandlers;
            if (m_messageRunners.TryGetValue(handler.MessageType, out messageHandlers))
            {
                messageHandlers.Remove(handler);
                if (!messageHandlers.Any())
                {
                    m_messageRunners.Remove(handler.MessageType);
                }
            }
        }

        protected abstract IEnumerable<Type> ProtocolClasses { get; }

        private void EnqueueProcessMessage(object msg)
        {
            m_actions.Enqueue(() => ProcessMessage(msg));
        }

        /// <summary>
        /// While anything is stashed, new messages go to the back of the stash instead of running,
        /// so no message overtakes an earlier one that is still waiting.
        /// </summary>
        private void ProcessMessage(object data)
        {
            if (IsStashing)
            {
                StashMessage(data);
                return;
            }

            if (!tryRunning(data))
            {
                StashMessage(data);
            }
        }

        /// <summary>
        /// Runs every handler registered for the exact type, and returns true whenever an entry for
        /// that type exists.
        /// </summary>
        private bool tryRunning(object data)
        {
            MessageHandlerList runners;
            if (m_messageRunners.TryGetValue(data.GetType(), out runners))
            {
                foreach (var runner in runners)
                {
                    runner.Execute(data);
                }
                return true;
            }

            return false;
        }

        private bool IsStashing
        {
            get
            {
                bool stashing = false;
                lock (m_messageStash)
                {
                    stashing = m_messageStash.Count > 0;
                }
                return stashing;
            }
        }

        private void StashMessage(object data)
        {
            if (LOG_DEBUG)
            {
                Debug.Log(m_debugName + "Stash message " + data.GetType() + ": " + data);
            }

            lock (m_messageStash)
            {
                m_messageStash.Add(data);
            }
        }

        /// <summary>
        /// Retries from the front of the stash and stops at the first message that still has no
        /// handler, which keeps everything behind it waiting.
        /// </summary>
        private void TryUnstashAll()
        {
            float startUnstash = Time.unscaledTime;
            while (Unstash())
            {
                if ((Time.unscaledTime - startUnstash) > 0.1f)
                {
                    Debug.LogWarning(m_debugName + "Too long. Remaining stashed message will be processed next frame");
                    break;
                }
            }
        }

        /// <summary>
        /// The head is removed only after its handlers have run. For example, with stash [A, B] and
        /// a handler only for B, this returns false at A, so B stays stashed as well.
        /// </summary>
        private bool Unstash()
        {
            if (!IsStashing)
            {
                return false;
            }

            object message;
            lock (m_messageStash)
            {
                message = m_messageStash.FirstOrDefault();
            }

            if (!tryRunning(message))
            {
                return false;
            }

            if (LOG_DEBUG)
            {
                Debug.Log(m_debugName + "Unstash message " + message.GetType() + ": " + message);
            }

            lock (m_messageStash)
            {
                m_messageStash.RemoveAt(0);
            }
            return true;
        }
    }
}
