using System;
using Google.ProtocolBuffers;
using Pelnerix.Spin.Connector.Network;
using static Pelnerix.Spin.CommonMessages;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// A connection to a Spin proxy: it connects, sends messages to a service and hands each
    /// received message to the handlers registered for its type.
    /// </summary>
    public interface IConnection
    {
        event ConnectionHandler OnConnectionStateChange;
        event ErrorHandler OnError;
        event Action<IMessageLite, ServiceId> OnSendMessage;

        ConnectionStatus ConnectionState { get; }

        /// <summary>
        /// The authentication scheme this connection asks for when the credentials accept it.
        /// </summary>
        string Scheme { get; }

        string Hostname { get; }

        bool KeepAlive { get; set; }

        /// <summary>
        /// While set, only messages sent as high priority go out (the session handshake).
        /// </summary>
        bool AllowOnlyHighPriorityMessage { get; set; }

        void Connect(UrlsConf.ServerData server);

        void Disconnect();

        void Send(IMessageLite message, ServiceId serviceId, bool highPriority = false);

        void Register(IMessageHandler handler);

        void Unregister(IMessageHandler handler);
    }
}
