/*
 * Handles loss of the server connection and retries it. When the status becomes Disconnected, the
 * current state (if it implements StateDisconnectionHandlable) picks a strategy, and the handler
 * either returns to login or starts a retry loop. Each attempt builds a fresh LoginFrame; its
 * ConnectionError schedules a coroutine that waits RECONNECTION_RETRY_TIME seconds and tries
 * again, with m_count counted into a shared popup. OnSessionCreationResult ends the loop via
 * CleanReco and stores the authentication error that OnDisconnection later maps to an error popup.
 * _reconnecting blocks overlapping attempts; _cancelling makes the next status change be ignored
 * after a user cancel.
 */
namespace Pelnerix.OMG.Network
{
    using System.Collections;
    using Assets.Code.Game.Main;
    using static Assets.Code.Network.ConnectionMethod.CredentialProvider;
    using Pelnerix.Framework.i18n;
    using static Pelnerix.Spin.AuthProtocol;
    using Pelnerix.Spin.Connector.Network;
    using static Pelnerix.Spin.ProxyProtocol;
    using UnityEngine;
    using UnityEngine.SocialPlatforms;

    public class DisconnectionHandler
    {
        /// <summary>
        /// Delay between attempts, passed to WaitForSeconds, so 3 means three seconds of scaled
        /// game time after each failure.
        /// </summary>
        public const int RECONNECTION_RETRY_TIME = 3;

        /// <summary>
        /// Frame of the attempt in progress; it is disposed and unhooked before being replaced or
        /// cleared, so only one frame's ConnectionError is wired to this handler at a time.
        /// </summary>
        private LoginFrame m_loginFrame;

        /// <summary>
        /// Shared across retries so each attempt updates one popup; its OnClose handler nulls this
        /// field, so the next Reconnect builds a new one.
        /// </summary>
        private PopupInfoUI _popupReconnecting;
        /// <summary>
        /// Set while an attempt is in flight so Reconnect returns early; cleared by the retry
        /// coroutine, CleanReco and a SoftReconnection disconnection.
        /// </summary>
        private bool _reconnecting    = false;
        /// <summary>
        /// Set when the user cancels from the reconnecting popup; the next ConnectionStatesChanged
        /// call is consumed whatever its status. OnConnectionError also clears it.
        /// </summary>
        private bool _cancelling      = false;
        /// <summary>
        /// Handle of the pending retry, kept so StopRecoCoroutine can stop it before it fires.
        /// </summary>
        private Coroutine _currentRecoCoroutine = null;

        /// <summary>
        /// Attempt number shown in the popup; after two failed attempts the third Reconnect shows
        /// "(3)". Reset on Connected or when a cancel is consumed, not by CleanReco.
        /// </summary>
        int m_count = 0;

        /// <summary>
        /// Read only by OnDisconnection when the reason is Closed; null after a successful result
        /// or a failure without an error.
        /// </summary>
        private AuthenticationError? _lastAuthenticationError = null;

        public void ConnectionStatesChanged(ConnectionStatus status)
        {
            // The cancel flag swallows exactly one call, so a Disconnected status arriving here
            // after a cancel does not restart the retry loop.
            if (_cancelling == true)
            {
                Debug.Log("Reconnection cancelled after " + m_count + " tries");
                m_count = 0;
                _cancelling = false;
                return;
            }

            if (status == ConnectionStatus.Disconnected)
            {
                HandleDisconnected();
            }

            // Only resets the counter; the popup and frame are torn down by
            // OnSessionCreationResult through CleanReco.
            if (status == ConnectionStatus.Connected)
            {
                Debug.Log("Reconnected after " + m_count + " tries");
                m_count = 0;
            }
        }

        /// <summary>
        /// Called for every session result: the current state is notified through
        /// OnSessionSuccessfullyCreated even when Success is false, and the retry loop is always
        /// cleaned up afterwards.
        /// </summary>
        public void OnSessionCreationResult(SessionCreationResult msg)
        {
            // A failure without HasError stores null, so a later Closed disconnection takes the
            // no-error branch.
            if (msg.Success == false && msg.HasError == true)
            {
                _lastAuthenticationError = msg.Error;
            }
            else
            {
                _lastAuthenticationError = null;
            }
            MainStateMachine mainIn = MainStateMachine.Instance;
            var hand = mainIn.CurrentState as StateDisconnectionHandlable;
            if (hand != null)
            {
                hand.OnSessionSuccessfullyCreated(msg);
            }

            CleanReco();
        }

        /// <summary>
        /// Shows an alert, then rebuilds its buttons from the strategy. Every button path clears
        /// credentials before returning to login or quitting.
        /// </summary>
        void PopupDisconnected(string cause, GlobalFrame.ErrorStrategy errorStrategy)
        {
            {
                PopupInfoUI popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nBootKey.CONNECTION_ERROR), cause, GameSingleton.GetText(i18nBootKey.OK), true);
                var showCancelButton = false;
                UnityEngine.Events.UnityAction okAction;
                switch (errorStrategy)
                {
                    case GlobalFrame.ErrorStrategy.ReturnToLogin:
                        okAction = () =>
                                   {
                                       popup.Close();
                                       GameCredentialProvider.CleanCredentials();
                                       MainStateMachine.Instance.ReturnToLogin();
                                   };
                        break;
                    case GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount:
                        // Under mandatory auto-connect, a return to login is replaced by quitting,
                        // with the single-button layout.
                        if (GameCredentialProvider.AutoConnectLevel() == Assets.Code.Network.ConnectionMethod.AutoConnectLevel.MANDATORY)
                        {
                            okAction = () =>
                                       {
                                           popup.Close();
                                           GameCredentialProvider.CleanCredentials();
                                           QuitApplication();
                                       };
                            showCancelButton = true;
                        }
                        else
                        {
                            okAction = () =>
                                       {
                                           popup.Close();
                                           GameCredentialProvider.CleanCredentials();
                                           MainStateMachine.Instance.ReturnToLogin();
                                       };
                        }
                        break;
                    // Unlisted strategies share the quit branch.
                    default:
                    case GlobalFrame.ErrorStrategy.QuitApplication:
                        okAction = () =>
                                   {
                                       popup.Close();
                                       GameCredentialProvider.CleanCredentials();
                                       QuitApplication();
                                   };
                        showCancelButton = true;
                        break;
                }
                // When true, a single button labelled GAME_QUIT runs okAction; otherwise OK runs
                // okAction and a second GAME_QUIT button quits directly.
                if (showCancelButton)
                {
                    popup.setInfoOk(GameSingleton.GetText(i18nBootKey.CONNECTION_ERROR), cause, string.Empty,
                                    GameSingleton.GetText(i18nBootKey.GAME_QUIT), false);
                    popup.setOnOkAction(okAction);
                }
                else
                {
                    popup.setInfoYesNo(GameSingleton.GetText(i18nBootKey.CONNECTION_ERROR), cause, string.Empty,
                                       GameSingleton.GetText(i18nBootKey.OK),
                                       GameSingleton.GetText(i18nBootKey.GAME_QUIT), false);
                    popup.setOnYesAction(okAction);
                    popup.setOnNoAction(() =>
                    {
                        GameCredentialProvider.CleanCredentials();
                        QuitApplication();
                    });
                }

            }
        }

        private static void QuitApplication()
        {
            Application.Quit();
        }

        public void OnDisconnection(Disconnection msg)
        {
            switch (msg.Reason)
            {
                // Closed alone carries no cause, so the error stored by the last
                // OnSessionCreationResult selects the message and strategy.
                case DisconnectionReason.Closed:
                    if (_lastAuthenticationError.HasValue)
                    {
                        switch (_lastAuthenticationError.Value)
                        {
                            case AuthenticationError.BadCredentials:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.CREDENTIALS_MISMATCH), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
                                break;
                            case AuthenticationError.AlreadyLoggedIn:
                                // AlreadyLoggedIn deliberately reuses the credentials-mismatch
                                // text.
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.CREDENTIALS_MISMATCH), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount); // we don't want to have the message "You are already logged" since the auto-connect popup will be displayed
                                break;
                            case AuthenticationError.HasAlreadyOmgSession:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.DOUBLE_CONNECTION_MESSAGE), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
                                break;
                            case AuthenticationError.IsNotSubscribed:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.ACCOUNT_NOT_SUBSCRIBED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
                                break;
                            case AuthenticationError.IsNotAdmin:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.ACCOUNT_NOT_ADMIN), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
                                break;
                            case AuthenticationError.IsBanned:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.ACCOUNT_BANNED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
                                break;
                            case AuthenticationError.IsCryoBanned:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.ACCOUNT_LOCKED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount); 
                                break;
                            case AuthenticationError.IsRefused:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.ACCOUNT_REFUSED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
                                break;
                            case AuthenticationError.IsBlacklisted:
                                // Blacklisted is the only authentication error that quits instead
                                // of offering a return to login.
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.ACCOUNT_BLACKLISTED), GlobalFrame.ErrorStrategy.QuitApplication);
                                break;
                            case AuthenticationError.IsNotBetaTester:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.ACCOUNT_NOT_BETATESTER), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
                                break;
                            case AuthenticationError.OptRequired:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.ACCOUNT_OPT_REQUIRED), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
                                break;
                            // Authentication errors not listed return to login without asking for
                            // another account.
                            default:
                                PopupDisconnected(GameSingleton.GetText(i18nBootKey.SERVER_DISCONNECT), GlobalFrame.ErrorStrategy.ReturnToLogin);
                                break;
                        }
                    }
                    else
                    {
                        // Closed with no stored error is treated as an account problem and offers
                        // a change of account.
                        PopupDisconnected(GameSingleton.GetText(i18nBootKey.SERVER_DISCONNECT), GlobalFrame.ErrorStrategy.ReturnToLoginAndChangeAccount);
                    }

                    break;
                case DisconnectionReason.ServerClosed:
                    PopupDisconnected(GameSingleton.GetText(i18nBootKey.SERVER_DISCONNECT), GlobalFrame.ErrorStrategy.ReturnToLogin);
                    break;
                case DisconnectionReason.Inactivity:
                    PopupDisconnected(GameSingleton.GetText(i18nBootKey.INACTIVITY_DISCONNECTION),
                                      GlobalFrame.ErrorStrategy.ReturnToLogin);
                    break;
                case DisconnectionReason.ExtraSession:
                    PopupDisconnected(GameSingleton.GetText(i18nBootKey.SAME_USER_RECONNECTED_DISCONNECTION),
                                      GlobalFrame.ErrorStrategy.QuitApplication);
                    break;
                // The guard is cleared first so the server-requested retry runs even if an attempt
                // was already in flight.
                case DisconnectionReason.SoftReconnection:
                    _reconnecting = false;
                    Reconnect();
                    break;
                case DisconnectionReason.VersionRequired:
                    PopupDisconnected(GameSingleton.GetText(i18nBootKey.UNSUPPORTED_APP_VERSION_DISCONNECTION),
                                      GlobalFrame.ErrorStrategy.QuitApplication);
                    break;
                case DisconnectionReason.UnsupportedSpin:
                    PopupDisconnected(GameSingleton.GetText(i18nBootKey.UNSUPPORTED_SPIN_VERSION_DISCONNECTION),
                                      GlobalFrame.ErrorStrategy.QuitApplication);
                    break;
                // Reasons not listed quit the application.
                default:
                    PopupDisconnected(GameSingleton.GetText(i18nBootKey.SERVER_DISCONNECT),
                                      GlobalFrame.ErrorStrategy.QuitApplication);
                    break;
            }
        }

        /// <summary>
        /// States that don't implement StateDisconnectionHandlable, and unlisted strategies, both
        /// fall back to Reconnect; only ReturnToLogin skips retrying.
        /// </summary>
        public void HandleDisconnected()
        {
            MainStateMachine mainIn = MainStateMachine.Instance;
            var hand = mainIn.CurrentState as StateDisconnectionHandlable;
            if (hand != null)
            {
                switch (hand.GetReconnectionStrategy())
                {
                    case DisconnectionStrategy.SoftReconnection:
                        Reconnect();
                        break;
                    case DisconnectionStrategy.ReturnToLogin:
                        mainIn.ReturnToLogin();
                        break;
                    default:
                        Reconnect();
                        break;
                }
            }
            else
            {
                Reconnect();
            }
        }

        private void Reconnect()
        {
            // Drops calls made while an attempt is still pending, so a status change during a
            // retry doesn't start a second frame.
            if (_reconnecting)
            {
                return;
            }

            m_count++;

            _reconnecting = true;

            // Built once per sequence; later attempts only update its text, which also replaces
            // the text set in PopupReConnecting.
            if (_popupReconnecting == null)
            {
                _popupReconnecting              = PopupReConnecting();
                _popupReconnecting.OnClose += () => { _popupReconnecting = null; };
            }
            Debug.Log("Try to reconnect: " + m_count);
            _popupReconnecting.SetDescriptionText(GameSingleton.GetText(i18nBootKey.RETRING_TO_CONNECT) + " (" + m_count + ")");
            // Turned off so the login state shows no error popup of its own while retries run;
            // StopReconnection turns it back on.
            LoginStateShowPopupError(false);
            // The old frame is disposed and unhooked so its late errors cannot schedule another
            // retry.
            if (m_loginFrame != null) {
                m_loginFrame.Dispose();
                m_loginFrame.ConnectionError -= OnConnectionError;
            }
            m_loginFrame                 =  new LoginFrame(OmgMain.Connection, false);
            m_loginFrame.ConnectionError += OnConnectionError;
            m_loginFrame.ConnectWithCredentials(GameSingleton.CurrentServerInfo.Urls.Server);
        }

        /// <summary>
        /// Under mandatory auto-connect the only button clears credentials and quits, without
        /// closing the popup; otherwise OK cancels reconnection.
        /// </summary>
        private PopupInfoUI PopupReConnecting()
        {
            PopupInfoUI popup;
            if (GameCredentialProvider.AutoConnectLevel() == Assets.Code.Network.ConnectionMethod.AutoConnectLevel.MANDATORY)
            {
                popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nBootKey.CONNECTION_ERROR),
                                                 GameSingleton.GetText(i18nBootKey.RETRING_TO_CONNECT) + "(" + m_count + ")",
                                                 GameSingleton.GetText(i18nBootKey.GAME_QUIT),
                                                 true);
                UnityEngine.Events.UnityAction okAction = () =>
                                                          {
                                                              GameCredentialProvider.CleanCredentials();
                                                              QuitApplication();
                                                          };
                popup.setOnOkAction(okAction);
            }
            else
            {
                popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nBootKey.CONNECTION_ERROR),
                                                 GameSingleton.GetText(i18nBootKey.RETRING_TO_CONNECT) + "(" + m_count + ")",
                                                 GameSingleton.GetText(i18nBootKey.OK),
                                                 true);
                popup.setOnOkAction(() =>
                                    {
                                        // The cancel flag is set before StopReconnection so the
                                        // next status change is ignored rather than starting a new
                                        // retry.
                                        _cancelling = true;
                                        StopReconnection();
                                        popup.Close();
                                    });
            }
            return popup;
        }

        private void StopReconnection()
        {
            // With no frame, nothing here runs and the user stays in place, though the popup
            // lambda still closes the popup.
            if (m_loginFrame == null)
            {
                return;
            }
            m_loginFrame.Disconnect();
            CleanReco();
            // Restores the login state's error popup before returning to login, undoing the
            // suppression made in Reconnect.
            LoginStateShowPopupError(true);
            GameCredentialProvider.CleanCredentials();
            MainStateMachine.Instance.ReturnToLogin();
        }

        /// <summary>
        /// Resets coroutine and closes popup and clears m_loginFrame.
        /// </summary>
        private void CleanReco()
        {
            StopRecoCoroutine();
            if (_popupReconnecting != null)
            {
                _popupReconnecting.Close();
                _popupReconnecting = null;
            }

            if (m_loginFrame != null)
            {
                m_loginFrame.Dispose();
                m_loginFrame.ConnectionError -= OnConnectionError;
                m_loginFrame                 =  null;
            }

            // Clearing the guard lets a later disconnection start a new sequence.
            _reconnecting = false;
        }
        /// <summary>
        /// Stops coroutine.
        /// </summary>
        private void StopRecoCoroutine()
        {
            if (_currentRecoCoroutine != null)
            {
                // The coroutine runs on GameSingleton.Instance, so it has to be stopped through
                // the same MonoBehaviour.
                GameSingleton.Instance.StopCoroutine(_currentRecoCoroutine);
                _currentRecoCoroutine = null;
            }
        }

        private void OnConnectionError()
        {
            // Any pending retry is stopped first, so after each failure exactly one retry waits.
            StopRecoCoroutine();
            _cancelling = false;
            _currentRecoCoroutine          = GameSingleton.Instance.StartCoroutine(reconnectionCoroutine());
        }


        private IEnumerator reconnectionCoroutine()
        {
            yield return new WaitForSeconds(RECONNECTION_RETRY_TIME);
            // Cleared here because the failed attempt never cleared it, and Reconnect would
            // otherwise return at once.
            _reconnecting = false;
            // Cleared before Reconnect. If Reconnect fails synchronously, OnConnectionError stores
            // the next retry's handle here, which must be kept so that a cancel can stop it.
            _currentRecoCoroutine = null;
            Reconnect();
        }

        private void LoginStateShowPopupError(bool show)
        {
            // Looks up the LoginState among the children of the state machine's object; if none is
            // found, the call does nothing.
            LoginState l = MainStateMachine.Instance.GetComponentInChildren<global::Assets.Code.Game.Main.LoginState>();
            if (l != null)
            {
                l.ShowErrorPopup = show;
            }
        }
    }
}
