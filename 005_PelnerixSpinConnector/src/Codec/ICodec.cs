using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Codec
{
    /// <summary>
    /// Turns protocol messages into the proxy's envelopes and back.
    /// </summary>
    public interface ICodec
    {
        ProxyProtocol.ClientToProxy Encode(IMessageLite message, CommonMessages.ServiceId serviceId);

        /// <exception cref="UnknownMessageException">If no known message type has the envelope's uuid.</exception>
        IMessageLite Decode(ProxyProtocol.ProxyToClient proxyMessage);
    }
}
