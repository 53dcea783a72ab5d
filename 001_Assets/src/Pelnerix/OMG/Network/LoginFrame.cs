/*
 * Logs in using the game credential provider and reports when the player's account is ready or has
 * failed to load. Account readiness comes from the static OmgMain.OnPlayerProfileLoaded event and
 * is passed on as AccountReady. A loading error event is logged, and PlayerAccountLoadingError is
 * raised two seconds later. Connection errors can show an alert before the base handling runs.
 * PlayerInitialData sends its request to the player service.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    public class LoginFrame : MessageFrameWithAuthentication
    {
        public LoginFrame(IOmgConnection connection, bool displayconnectionErrorPopup = true)
            : base(connection, Assets.Code.Network.ConnectionMethod.CredentialProvider.GameCredentialProvider)
        {
            ShowErrorPopup = displayconnectionErrorPopup;
            // This is a subscription to a static event, so Dispose has to run to remove it; until
            // then OmgMain keeps a reference to this frame and keeps raising AccountReady.
            OmgMain.OnPlayerProfileLoaded += OnPlayerAccountLoadedEvent;

            this.WhenReceiveEnqueue<PlayerAccountLoadingErrorEvent>(OnPlayerAccountLoadingErrorEvent);
        }

        public event Action AccountReady;
        public event Action PlayerAccountLoadingError;

        public bool ShowErrorPopup { get; set; }

        protected override void OnConnectionError(Exception ex)
        {
            if (ShowErrorPopup)
            {
                var popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(Framework.i18n.i18nBootKey.CONNECTION_ERROR),
                                                     GameSingleton.GetText(Framework.i18n.i18nBootKey.FAILED_TO_CONNECT),
                                                     GameSingleton.GetText(Framework.i18n.i18nBootKey.OK),
                                                     true);
                // The OK button only closes the alert, and the exception still reaches the base
                // handler below.
                popup.setOnOkAction(popup.Close);
            }
            base.OnConnectionError(ex);
        }

        public override void Dispose()
        {
            base.Dispose();
            OmgMain.OnPlayerProfileLoaded -= OnPlayerAccountLoadedEvent;
        }

        private void OnPlayerAccountLoadedEvent()
        {
            Debug.Log("OnPlayerAccountloadedEvent ; has action=" + (AccountReady != null));
            AccountReady.SafeInvoke();
        }

        private IEnumerator OnPlayerAccountLoadingErrorEvent(PlayerAccountLoadingErrorEvent msg)
        {
            Debug.LogError("PlayerAccountLoadingErrorEvent=" + AppErrors.GetMessage(msg.Error.ToGuid()));

            // The error message is logged at once, but listeners are told only after this
            // two-second wait.
            yield return new WaitForSeconds(2);

            PlayerAccountLoadingError.SafeInvoke();
        }

        public void PlayerInitialData()
        {
            m_connection.Send(GetPlayerInitialDataCmd.DefaultInstance, OmgServerConnection.PLAYER_SERVICE_ID);
        }
        
    }
}
