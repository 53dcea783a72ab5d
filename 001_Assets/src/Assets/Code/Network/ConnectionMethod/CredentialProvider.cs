/*
 * Chooses how the game and chat connections get their credentials, based on whether the transition
 * connection is open and whether the player is a guest. Two static wrappers are handed out as
 * provider objects, and each read of GameCredentialProvider or ChatCredentialProvider builds a new
 * provider from current state and passes it to its wrapper's SetProvider.
 * ResetGameCredentialProvider refreshes both wrappers and then raises onProviderReset. The
 * concrete providers differ in how they deliver credentials (an API token request or an empty
 * user/password object), in their auto-connect level, and in whether disconnecting or a guest
 * login is offered.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using System;
using Pelnerix.Transition.Messages;
using Pelnerix.Transition;


namespace Assets.Code.Network.ConnectionMethod
{
    public static class CredentialProvider
    {
        /// <summary>
        /// Raised at the end of ResetGameCredentialProvider, once both wrappers have been given new
        /// providers.
        /// </summary>
        public static event System.Action onProviderReset;

        const int ChatAppId = 99;
        /// <summary>
        /// The same wrapper instance is returned on every read of its property, so a caller can
        /// keep one reference while SetProvider is called on it again later.
        /// </summary>
        static CredentialProviderWrapper m_gameProvider = new CredentialProviderWrapper();
        static CredentialProviderWrapper m_chatProvider = new CredentialProviderWrapper();

        /// <summary>
        /// True only for a non-guest who lacks a stored login, lacks a stored password, or has
        /// RememberPassword off. For example, a non-guest with login and password saved but
        /// RememberPassword off gets true. A guest always gets false.
        /// </summary>
        public static bool DisplayGuestLogin()
        {
            return !PlayerPreferences.IsGuest && (string.IsNullOrEmpty(PlayerPreferences.LastLogin) || string.IsNullOrEmpty(PlayerPreferences.LastPassword) || !PlayerPreferences.RememberPassword);
        }

        /// <summary>
        /// Every read re-selects the chat provider from the state at that moment and pushes it into
        /// the shared wrapper before returning the wrapper.
        /// </summary>
        public static ICredentialProvider ChatCredentialProvider
        {
            get
            {
                m_chatProvider.SetProvider(ChatProvider());
                return m_chatProvider;
            }
        }

        /// <summary>
        /// Selection order matters: an open transition connection wins over the guest flag, then a
        /// guest gets the guest provider, and everyone else falls back to login/password. Only the
        /// transition provider is scoped to ChatAppId.
        /// </summary>
        private static ICredentialProvider ChatProvider()
        {
            if (GameSingleton.Instance.TransitionConnection.Opened)
            {
                return new TransitionCredentialProvider(ChatAppId);
            }

            if (PlayerPreferences.IsGuest)
            {
                return new GuestAccountCredentialProvider();
            }

            return new LoginPasswordCredentialProvider();
        }

        public static ICredentialProvider GameCredentialProvider
        {
            get
            {
                m_gameProvider.SetProvider(GameProvider());
                return m_gameProvider;
            }
        }

        /// <summary>
        /// Same precedence as ChatProvider, but the transition provider gets no service id, so
        /// RequestApiToken receives null. Unlike the property, this returns the bare provider, not
        /// the wrapper.
        /// </summary>
        public static ICredentialProvider GameProvider()
        {
            if (GameSingleton.Instance.TransitionConnection.Opened)
            {
                return new TransitionCredentialProvider();
            }

            if (PlayerPreferences.IsGuest)
            {
                return new GuestAccountCredentialProvider();
            }

            return new LoginPasswordCredentialProvider();
        }

        /// <summary>
        /// Refreshes the chat wrapper as well as the game one, then notifies listeners.
        /// </summary>
        public static void ResetGameCredentialProvider()
        {
            m_gameProvider.SetProvider(GameProvider());
            m_chatProvider.SetProvider(ChatProvider());
            onProviderReset.SafeInvoke();
        }
    }

    /// <summary>
    /// Leaves all six ICredentialProvider members abstract, so each concrete provider defines every
    /// behaviour itself.
    /// </summary>
    public abstract class BaseCredentialProvider : ICredentialProvider
    {
        public abstract void RequestCredentials(System.Action<ICredentials> onCredentials);

        public abstract AutoConnectLevel AutoConnectLevel();

        public abstract bool CanDisconnect();

        public abstract bool CanDisplayDisconnectButton();

        public abstract bool DisplayGuestLogin();

        public abstract void CleanCredentials();
    }

    /// <summary>
    /// Gets credentials by asking GameSingleton for an API token and wrapping it as token
    /// credentials. Connection is mandatory, the user can neither disconnect nor see a guest login,
    /// and there is nothing local to clean.
    /// </summary>
    public class TransitionCredentialProvider : BaseCredentialProvider
    {
        /// <summary>
        /// Null for the game connection and ChatAppId for chat; passed unchanged to
        /// RequestApiToken.
        /// </summary>
        private int? m_serviceId;

        public TransitionCredentialProvider(int? serviceId = null)
        {
            m_serviceId = serviceId;
        }

        public override void RequestCredentials(Action<ICredentials> onCredentials)
        {
            // onCredentials is called from inside the token callback, so it runs whenever
            // RequestApiToken delivers the token.
            GameSingleton.Instance.RequestApiToken(delegate (ApiToken token)
            {
                onCredentials(new Pelnerix.OMG.Network.TokenCredentials(token));
            }, m_serviceId);
        }

        public override Assets.Code.Network.ConnectionMethod.AutoConnectLevel AutoConnectLevel()
        {
            return Assets.Code.Network.ConnectionMethod.AutoConnectLevel.MANDATORY;
        }

        public override bool CanDisconnect()
        {
            return false;
        }

        public override bool CanDisplayDisconnectButton()
        {
            return false;
        }

        public override bool DisplayGuestLogin()
        {
            return false;
        }

        public override void CleanCredentials()
        {
        }
    }

    /// <summary>
    /// Hands over an empty UserPasswordCredentials object at once. Auto-connect is offered only
    /// when RememberPassword is on and both login and password are stored.
    /// </summary>
    public class LoginPasswordCredentialProvider : BaseCredentialProvider
    {
        public override void RequestCredentials(System.Action<ICredentials> onCredentials)
        {
            onCredentials.SafeInvoke(new Pelnerix.OMG.Network.UserPasswordCredentials());
        }

        public override AutoConnectLevel AutoConnectLevel()
        {
            // For example, RememberPassword on with a login set but an empty password gives
            // NO_AUTO_CONNECT.
            if(PlayerPreferences.RememberPassword && !string.IsNullOrEmpty(PlayerPreferences.LastLogin) && !string.IsNullOrEmpty(PlayerPreferences.LastPassword))
            {
                return Assets.Code.Network.ConnectionMethod.AutoConnectLevel.IF_AVAILABLE;
            }
            return Assets.Code.Network.ConnectionMethod.AutoConnectLevel.NO_AUTO_CONNECT;
        }

        public override bool CanDisconnect()
        {
            return true;
        }

        public override bool CanDisplayDisconnectButton()
        {
            return true;
        }

        public override bool DisplayGuestLogin()
        {
            return CredentialProvider.DisplayGuestLogin();
        }

        /// <summary>
        /// Clears only the stored password and keeps the login, then saves, so a later
        /// AutoConnectLevel call returns NO_AUTO_CONNECT.
        /// </summary>
        public override void CleanCredentials()
        {
            PlayerPreferences.LastPassword = string.Empty;
            PlayerPreferences.Save();
        }
    }

    /// <summary>
    /// Reuses the login/password request path but makes auto-connect mandatory, forbids
    /// disconnecting and keeps stored credentials on cleanup. It still inherits a
    /// CanDisplayDisconnectButton that returns true.
    /// </summary>
    public class GuestAccountCredentialProvider : LoginPasswordCredentialProvider
    {
        public override void CleanCredentials()
        {
// Ne devrait pas nettoyer quoi que ce soit !
        }
        public override bool CanDisconnect()
        {
            return false;
        }

        public override bool DisplayGuestLogin()
        {
            return CredentialProvider.DisplayGuestLogin();
        }

        public override AutoConnectLevel AutoConnectLevel()
        {
            return Assets.Code.Network.ConnectionMethod.AutoConnectLevel.MANDATORY;
        }
    }
}
