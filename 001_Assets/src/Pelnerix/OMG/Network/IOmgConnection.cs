namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// The connection to the game server, with its debugging settings.
    /// </summary>
    public interface IOmgConnection : IConnection
    {
        bool LogMessage { get; set; }

        float SimulatedLag { get; set; }

        float SimulatedBandwidth { get; set; }

        /// <summary>
        /// Disconnects on the player's request and goes back to the login screen.
        /// </summary>
        void ManualDisconnect();
    }
}
