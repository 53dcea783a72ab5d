namespace Pelnerix.Spin.Connector.Network.Channel
{
    /// <summary>
    /// A connection layer: the transport, a frame layer or a codec layer stacked on it.
    /// </summary>
    public interface IChannel
    {
        NetworkSettings Settings { get; }

        ConnectionStatus State { get; }

        event ConnectionHandler OnConnectionStateChange;

        event ErrorHandler OnError;

        event DataReceivedHandler OnDataReceived;

        event WriteCompletedHandler OnWriteComplete;

        void Connect();

        void Disconnect();

        /// <summary>
        /// Writes data in the form this layer takes (bytes for the transport and frame layers).
        /// </summary>
        void Write(object data);
    }
}
