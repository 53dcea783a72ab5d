using System;

namespace Pelnerix.Spin.Connector.Codec
{
    /// <summary>
    /// A message was received whose uuid no protocol class of the codec declares.
    /// </summary>
    public class UnknownMessageException : Exception
    {
        public UnknownMessageException(ProxyProtocol.ProxyToClient proxyMessage)
            : base("Unknown message uuid " + Protobuf.Format(proxyMessage.MessageUuid, 80))
        {
            this.ProxyMessage = proxyMessage;
        }

        /// <summary>
        /// The envelope that could not be decoded.
        /// </summary>
        public ProxyProtocol.ProxyToClient ProxyMessage { get; private set; }
    }
}
