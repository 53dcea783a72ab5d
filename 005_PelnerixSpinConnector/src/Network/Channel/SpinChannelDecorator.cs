using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Network.Channel
{
    /// <summary>
    /// A layer that takes protocol messages, each sent to a service, and hands over received ones.
    /// </summary>
    public abstract class SpinChannelDecorator : ChannelBase
    {
        protected SpinChannelDecorator(IChannel inner)
            : base(inner)
        {
        }

        public abstract void Write(IMessageLite message, CommonMessages.ServiceId serviceId);
    }
}
