using System;
using System.Linq;
using System.Collections.Generic;

using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector
{
    /// <summary>
    /// spin proxy connector
    /// </summary>
    public sealed class SpinConnector : IDisposable, Network.Channel.IChannel
    {
        /// <summary>
        /// Creates connector.
        /// </summary>
        /// <param name="settings">network settings</param>
        /// <param name="protocolClasses">proxy protocol</param>
        public static SpinConnector Create(Network.NetworkSettings settings, IEnumerable<Type> protocolClasses)
        {
            return Create(new Network.Transport.TcpTransport(settings), protocolClasses);
        }

        /// <summary>
        /// internal use only
        /// </summary>
        internal static SpinConnector Create(Network.Transport.ITransport baseTransport, IEnumerable<Type> protocolClasses)
        {
            // ProxyProtocol is always included in the classes passed to the codec factory; Union
            // also drops any type listed twice, including ProxyProtocol itself.
            return new SpinConnector(baseTransport, Codec.CodecFactory.ForProtocol(protocolClasses.Union(new[] { typeof(ProxyProtocol) })));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpinConnector" /> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">If either parameter is null.</exception>
        /// <param name="baseTransport">The base transport.</param>
        /// <param name="codec">The codec.</param>
        // ReSharper disable once MemberCanBePrivate.Global
        internal SpinConnector(
            Network.Transport.ITransport baseTransport,
            Codec.ICodec codec)
        {
            // Both arguments are checked before the frame and channel layers are built on them.
            if (baseTransport == null) throw new ArgumentNullException("baseTransport");
            if (codec == null) throw new ArgumentNullException("codec");

            this.transport = baseTransport;
            // 1. Headers are split into a length (4 bytes) and a content (length-based interpretation)
            // 2. A message is represented by the serialization of an object of type ClientToProxy / ProxyToClient (respectively clt server)
            // Having these attributes are necessary to be able to trust the specified length
            this.channel = new Network.Channel.CodecChannelHandler(
                new Network.Frame.LengthFieldFrame(baseTransport, (int)this.transport.Settings.MaximumFrameSize, Network.ByteOrder.BigEndian, 4, true), codec);

            // Received data is relayed through this connector's own handler list, unlike the other
            // channel events, which subscribe directly on the channel.
            this.channel.OnDataReceived += this.RaiseDataReceived;
        }

        /// <summary>
        /// Gets the type of the transport. (Internal use only)
        /// </summary>
        /// <value>The type of the transport.</value>
        internal System.Type TransportType
        {
            get
            {
                return transport.GetType();
            }
        }

        /// <summary>
        /// The event fired when data are received through the channel.
        /// </summary>
        public event Network.DataReceivedHandler OnDataReceived
        {
            // Add and remove are serialised on this instance.
            add { lock (this) { this.dataReceivedHandler += value; } }
            remove { lock (this) { this.dataReceivedHandler -= value; } }
        }

        private void RaiseDataReceived(object message)
        {
            // The copy means the null check and the call use the same delegate; a handler removed
            // after the copy can still be called once.
            var h = dataReceivedHandler;
            if (h != null) h(message);
        }

        #region Channel

        #region Properties

        public Network.NetworkSettings Settings
        {
            get { return transport.Settings; }
        }

        public Network.ConnectionStatus State
        {
            get { return this.channel.State; }
        }

        #endregion

        #region Events

        public event Network.ConnectionHandler OnConnectionStateChange
        {
            add { this.channel.OnConnectionStateChange += value; }
            remove { this.channel.OnConnectionStateChange -= value; }
        }

        public event Network.ErrorHandler OnError
        {
            add { this.channel.OnError += value; }
            remove { this.channel.OnError -= value; }
        }

        public event Network.WriteCompletedHandler OnWriteComplete
        {
            add { this.channel.OnWriteComplete += value; }
            remove { this.channel.OnWriteComplete -= value; }
        }

        #endregion

        public void Connect()
        {
            this.channel.Connect();
        }

        public void Disconnect()
        {
            this.channel.Disconnect();
        }

        /// <summary>
        /// Only the transport passed in is disposed, so the connector owns it from construction on.
        /// </summary>
        public void Dispose()
        {
            transport.Dispose();
        }

        /// <summary>
        /// Where ProtocolCodec encodes the message, the default null serviceId makes Encode throw
        /// ArgumentException.
        /// </summary>
        public void Write(IMessageLite message, CommonMessages.ServiceId serviceId = null)
        {
            this.channel.Write(message, serviceId);
       }

        /// <summary>
        /// Reached only through an IChannel reference; raw data goes to ChannelBase.Write instead
        /// of the typed overload above.
        /// </summary>
        void Network.Channel.IChannel.Write(object data)
        {
            channel.Write(data);
        }

        #endregion

        private readonly Network.Transport.ITransport transport;
        private readonly Network.Channel.SpinChannelDecorator channel;

        private Network.DataReceivedHandler dataReceivedHandler;
    }
}
