using System;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// Handles the received messages of one exact type.
    /// </summary>
    public interface IMessageHandler
    {
        Type MessageType { get; }

        void Execute(object message);
    }
}
