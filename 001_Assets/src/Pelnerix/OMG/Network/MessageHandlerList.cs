using System.Collections;
using System.Collections.Generic;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// The handlers of one message type, in registration order. It is enumerated over a copy, so a
    /// handler may register or unregister handlers while the message is dispatched.
    /// </summary>
    public class MessageHandlerList : IEnumerable<IMessageHandler>
    {
        private readonly List<IMessageHandler> m_handlers = new List<IMessageHandler>();

        public void Add(IMessageHandler handler)
        {
            m_handlers.Add(handler);
        }

        public bool Remove(IMessageHandler handler)
        {
            return m_handlers.Remove(handler);
        }

        public IEnumerator<IMessageHandler> GetEnumerator()
        {
            return new List<IMessageHandler>(m_handlers).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
