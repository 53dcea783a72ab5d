using System;
using Pelnerix.OMG.Network;

namespace Assets.Code.Network.ConnectionMethod
{
    /// <summary>
    /// Whether the game logs in without showing the login form.
    /// </summary>
    public enum AutoConnectLevel
    {
        NO_AUTO_CONNECT,
        IF_AVAILABLE,
        MANDATORY
    }

    /// <summary>
    /// Where the credentials of a connection come from, and what the login screen may offer.
    /// </summary>
    public interface ICredentialProvider
    {
        void RequestCredentials(Action<ICredentials> onCredentials);

        AutoConnectLevel AutoConnectLevel();

        bool CanDisconnect();

        bool CanDisplayDisconnectButton();

        bool DisplayGuestLogin();

        void CleanCredentials();
    }

    /// <summary>
    /// Hands every call to the provider set last, so holders of the wrapper follow a reset.
    /// </summary>
    public class CredentialProviderWrapper : ICredentialProvider
    {
        private ICredentialProvider m_provider;

        public void SetProvider(ICredentialProvider provider)
        {
            m_provider = provider;
        }

        public void RequestCredentials(Action<ICredentials> onCredentials)
        {
            m_provider.RequestCredentials(onCredentials);
        }

        public AutoConnectLevel AutoConnectLevel()
        {
            return m_provider.AutoConnectLevel();
        }

        public bool CanDisconnect()
        {
            return m_provider.CanDisconnect();
        }

        public bool CanDisplayDisconnectButton()
        {
            return m_provider.CanDisplayDisconnectButton();
        }

        public bool DisplayGuestLogin()
        {
            return m_provider.DisplayGuestLogin();
        }

        public void CleanCredentials()
        {
            m_provider.CleanCredentials();
        }
    }
}
