using static Pelnerix.Spin.ProxyProtocol;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// What to do on a lost connection.
    /// </summary>
    public enum DisconnectionStrategy
    {
        ReturnToLogin,
        SoftReconnection
    }

    /// <summary>
    /// A state of the main state machine that chooses how a lost connection is handled and hears
    /// of the session created again.
    /// </summary>
    public interface StateDisconnectionHandlable
    {
        DisconnectionStrategy GetReconnectionStrategy();

        void OnSessionSuccessfullyCreated(SessionCreationResult message);
    }
}
