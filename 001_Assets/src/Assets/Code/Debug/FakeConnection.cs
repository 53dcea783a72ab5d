/*
 * Stands in for a network connection in debug builds: messages the client sends are raised back
 * through OnServerReceive, and messages pushed in through ServerTriggerMessage go to the handlers
 * registered for their exact runtime type. A message whose type has no handler yet is stashed and
 * replayed the next time any handler registers. Connect and Disconnect only change
 * ConnectionState.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using Pelnerix.Spin;
using static Pelnerix.Spin.CommonMessages;
using Pelnerix.Spin.Connector.Network;
using Google.ProtocolBuffers;
using UnityEngine;

namespace Assets.Code.Debug
{
    class FakeConnection : IConnection, IOmgConnection
    {
        /// <summary>
        /// Keyed by handler.MessageType and looked up with message.GetType(), so a handler only
        /// sees messages of exactly that type, never of a subclass.
        /// </summary>
        private readonly IDictionary<Type, MessageHandlerList> m_messageRunners = new Dictionary<Type, MessageHandlerList>();
        /// <summary>
        /// Messages that arrived while no handler for their type was registered, kept in arrival
        /// order.
        /// </summary>
        private readonly List<IMessageLite> m_messageStash = new List<IMessageLite>();

        public FakeConnection()
        {
        }

        public bool LogMessage { get; set; }

        public float SimulatedLag { get; set; }

        public float SimulatedBandwidth { get; set; }

        public void ManualDisconnect()
        {
            Disconnect();
        }

        public void Connect(UrlsConf.ServerData server)
        {
            // Connect never reaches CONNECTED, and Send throws unless the state is CONNECTED, so a
            // caller must set ConnectionState to CONNECTED through its public setter before
            // sending.
            ConnectionState = ConnectionStatus.CONNECTING;
        }

        public void Disconnect()
        {
            ConnectionState = ConnectionStatus.DISCONNECTED;
        }

        public string Scheme
        {
            get;
            set;
        }

        public ConnectionStatus ConnectionState
        {
            get;
            set;
        }

        public string Hostname
        {
            get
            {
                return null;
            }
        }

        public string BundlesUrl { get; set; }

        public bool KeepAlive { get; set; }

        public void Register(IMessageHandler handler)
        {
            MessageHandlerList runnerList;
            if (!m_messageRunners.TryGetValue(handler.MessageType, out runnerList))
            {
                runnerList = new MessageHandlerList();
                m_messageRunners.Add(handler.MessageType, runnerList);
            }

            runnerList.Add(handler);

            UnstashMessages();
        }

        public void Unregister(IMessageHandler handler)
        {
            MessageHandlerList runnerList;
            if (m_messageRunners.TryGetValue(handler.MessageType, out runnerList))
            {
                runnerList.Remove(handler);

                // Dropping the emptied list removes the type key, so later messages of this type
                // are stashed again instead of going to an empty list.
                if (!runnerList.Any())
                {
                    m_messageRunners.Remove(handler.MessageType);
                }
            }
        }

        public bool AllowOnlyHighPriorityMessage
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public event Action<IMessageLite> OnServerReceive;
        public event ErrorHandler OnError;
        public event ConnectionHandler OnConnectionStateChange;
        public event Action<IMessageLite, ServiceId> OnSendMessage;

        public void Send(IMessageLite message, ServiceId serviceId, bool highPriorityMessage = false)
        {
            if (ConnectionState == ConnectionStatus.CONNECTED)
            {
                OnServerReceive.SafeInvoke(message);
            }
            else
            {
                throw new Exception("FakeConnection:server disconnected");
            }
        }

        public void ServerTriggerMessage(IMessageLite message)
        {
            MessageHandlerList runners;
            if (m_messageRunners.TryGetValue(message.GetType(), out runners))
            {
                UnityEngine.Debug.Log("FakeConnection: Received <<< " + message.GetType() + ": " + message);

                foreach (IMessageHandler runner in runners)
                {
                    runner.Execute(message);
                }
            }
            else
            {
                StashMessage(message);
            }
        }

        private void StashMessage(IMessageLite message)
        {
            UnityEngine.Debug.Log("FakeConnection: Received and stash <<< " + message.GetType() + ": " + message);

            m_messageStash.Add(message);
        }

        private void UnstashMessages()
        {
            // The stash is copied and cleared before replay because ServerTriggerMessage
            // re-stashes messages that still have no handler, which would change the list being
            // iterated; e.g. with A and B stashed and a handler just registered for A, A is
            // delivered and B ends up alone in the cleared stash.
            var unstashed = new List<IMessageLite>(m_messageStash);
            m_messageStash.Clear();

            foreach (var message in unstashed)
            {
                ServerTriggerMessage(message);
            }
        }
    }
}
