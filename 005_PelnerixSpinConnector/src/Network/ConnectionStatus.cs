namespace Pelnerix.Spin.Connector.Network
{
    /// <summary>
    /// State of a connection. The callers spell the members both in capitals and in Pascal case;
    /// the Pascal-case names are the same values.
    /// </summary>
    public enum ConnectionStatus
    {
        DISCONNECTED = 0,
        CONNECTING = 1,
        CONNECTED = 2,

        Disconnected = DISCONNECTED,
        Connecting = CONNECTING,
        Connected = CONNECTED,
        /// <summary>
        /// The connector knows no login: a connection counts as logged once it is connected.
        /// </summary>
        ConnectionLogged = CONNECTED
    }
}
