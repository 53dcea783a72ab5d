using System;

using Google.ProtocolBuffers;
using Pelnerix.Spin.Connector.Codec;

namespace Pelnerix.Spin.Connector.Network.Channel
{
    /// <summary>
    /// Encodes each message written into a serialized ClientToProxy for the frame layer below, and
    /// decodes each received frame, a serialized ProxyToClient, into the message it carries. A frame
    /// that cannot be decoded is reported through OnError.
    /// </summary>
    public sealed class CodecChannelHandler : SpinChannelDecorator
    {
        public CodecChannelHandler(IChannel frame, ICodec codec)
            : base(frame)
        {
            if (codec == null) throw new ArgumentNullException("codec");
            this.codec = codec;
        }

        public override void Write(IMessageLite message, CommonMessages.ServiceId serviceId)
        {
            if (message == null) throw new ArgumentNullException("message");
            Inner.Write(codec.Encode(message, serviceId).ToByteArray());
        }

        protected override void HandleData(object data)
        {
            var frame = data as byte[];
            if (frame == null)
                throw new ArgumentException("Expected a frame of bytes, got " + (data == null ? "null" : data.GetType().FullName));

            RaiseDataReceived(codec.Decode(ProxyProtocol.ProxyToClient.ParseFrom(frame)));
        }

        private readonly ICodec codec;
    }
}
