using System;
using System.Collections.Generic;

using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Codec
{
    /// <summary>
    /// Protocol Codec which encodes at byte streams into some protobuf objects.
    /// </summary>
    internal class ProtocolCodec : ICodec
    {
        internal delegate IMessageLite Parser(ByteString data); // Used to parse into IMessageLite from ByteString.

        /// <summary>
        /// Encode an IMessageLite object to ProxyProtocol.ClientToProxy.
        /// </summary>
        public ProxyProtocol.ClientToProxy Encode(IMessageLite message, CommonMessages.ServiceId serviceId)
        {
            Type type = message.GetType();
            // Checked before the type lookup, so a missing service id is reported even for an
            // unregistered type.
            if (serviceId == null)
                throw new ArgumentException("Cannot encode message without a service id: " + type.FullName);

            CommonMessages.Uuid uuid;
            // Lookup is by exact runtime type, so a type the builder did not register is rejected
            // here.
            if (!guidCache.TryGetValue(type, out uuid))
                throw new ArgumentException("Cannot encode message without an uid: " + Protobuf.Format(message, 80));

            // BuildPartial skips the required-field check that Build performs.
            return new ProxyProtocol.ClientToProxy.Builder
            {
                Data = message.ToByteString(),
                MessageUuid = uuid,
                ServiceId = serviceId
            }.BuildPartial();
        }

        /// <summary>
        /// Decode ProxyProtocol.ProxyToClient to IMessageLite.
        /// </summary>
        public IMessageLite Decode(ProxyProtocol.ProxyToClient proxyMessage)
        {
            Parser parser;
            // Matching depends on the dictionary's comparer; the builder supplies one that
            // compares LowBits and HighBits.
            if (!deserializers.TryGetValue(proxyMessage.MessageUuid, out parser))
                throw new UnknownMessageException(proxyMessage);

            // Malformed data surfaces as the parser's own exception.
            return parser(proxyMessage.Data);
        }

        /// <summary>
        /// Internal use only (ProtocolCodec is built by ProtocolCodecBuilder).
        /// </summary>
        internal ProtocolCodec(IDictionary<CommonMessages.Uuid, Parser> deserializers, IDictionary<Type, CommonMessages.Uuid> guidCache)
        {
            this.deserializers = deserializers;
            this.guidCache = guidCache;
        }

        private readonly IDictionary<CommonMessages.Uuid, Parser> deserializers; // Key is Uuid and value is Parser.
        private readonly IDictionary<Type, CommonMessages.Uuid> guidCache; // Key is Type and value is Uuid of Protocol.
    }
}
