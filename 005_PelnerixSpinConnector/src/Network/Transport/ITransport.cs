using System;

namespace Pelnerix.Spin.Connector.Network.Transport
{
    /// <summary>
    /// The lowest layer: moves bytes to and from the server. Received data are byte arrays in the
    /// pieces the network delivers them.
    /// </summary>
    public interface ITransport : Channel.IChannel, IDisposable
    {
    }
}
