namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// The connection to the chat server, a second Spin connection beside the game server's.
    /// </summary>
    public interface IChatConnection : IConnection
    {
        bool LogMessage { get; set; }
    }
}
