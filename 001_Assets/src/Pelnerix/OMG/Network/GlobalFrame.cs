/*
 * Handles session-wide traffic: pongs, disconnections ordered by the server, session creation
 * results, fatal errors and service notifications, plus changes of connection state. m_status
 * caches the last state, so a repeated report is ignored. A new Connected state sends the build
 * versions to the proxy service, and each change is passed to the DisconnectionHandler. Disconnect
 * closes the main connection and, if one exists, the chat.
 */
using System.Collections;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Network;
using static Pelnerix.Spin.ProxyProtocol;
using Google.ProtocolBuffers;
using Assets.Art.UI.NewUI.Code.Chat.Notifications;

using static Pelnerix.OMG.OmgPublicProtocol;
using UnityEngine.Assertions;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;

namespace Pelnerix.OMG.Network
{
    public class GlobalFrame : MessageFrame
    {
        public enum ErrorStrategy
        {
            ReturnToLogin,
            ReturnToLoginAndChangeAccount,
            QuitApplication
        }

        readonly DisconnectionHandler _disconnectionHandler = new DisconnectionHandler();
        /// <summary>
        /// The last connection state seen. Disconnect sets it to Disconnected, so a later Connected
        /// report counts as a change and resends the versions.
        /// </summary>
        ConnectionStatus m_status;

        public GlobalFrame(IOmgConnection connection) : base(connection)
        {
            WhenReceiveEnqueue<Pong>(OnPong);
            WhenReceiveEnqueue<Disconnection>(OnDisconnection);
            WhenReceiveEnqueue<SessionCreationResult>(OnSessionCreationResult);
            WhenReceiveEnqueue<FatalError>(OnFatalError);
            WhenReceiveEnqueue<ServiceMessage>(OnServiceMessage);

            connection.OnConnectionStateChange += OnConnectionStateChange;
        }

        IEnumerator OnServiceMessage(ServiceMessage msg)
        {
            var notificationText = GetServiceMessageText(msg);
            // Null or empty text shows nothing. The notification is added only if the notification
            // UI exists.
            if (string.IsNullOrEmpty(notificationText))
            {
                yield break;
            }

            NotificationUI notificationUI =
                UICreator.Instance.GetUI<NotificationUI>(ResourcesLoader.UIMenu.NotificationUI);
            if (notificationUI != null)
                notificationUI.AddServerMessage(notificationText, msg.MessageType);
        }

        string GetServiceMessageText(ServiceMessage msg)
        {
            // A translation key takes priority. Any exception from the lookup is logged, and the
            // raw key is shown in place of the text.
            if (msg.HasTranslationKey)
            {
                try
                {
                    if (msg.TranslationArgsCount > 0)
                    {
                        return GameSingleton.GetText(msg.TranslationKey, msg.TranslationArgsList.Cast<object>().ToArray());
                    }
                    else
                    {
                        return GameSingleton.GetText(msg.TranslationKey, new object[0]);
                    }
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogError(e);
                    return msg.TranslationKey;
                }
            }
            else
            {
                var fr = GameSingleton.Instance.Language.code == "FR";
                // French is chosen when the language code is "FR" or there is no English text,
                // provided French text exists. Otherwise English is used, and null if there is
                // neither. For example, an English user with only TextFr gets the French text.
                if ((fr || !msg.HasTextEn) && msg.HasTextFr)
                {
                    return msg.TextFr;
                }
                else if (msg.HasTextEn)
                {
                    return msg.TextEn;
                }
            }

            return null;
        }

        IEnumerator OnPong(Pong arg1)
        {
            yield break;
        }

        void OnConnectionStateChange(ConnectionStatus status)
        {
            if (m_status == status)
                return;
            m_status = status;
            if (status == ConnectionStatus.Connected)
            {
                m_connection.Send(BuildInfo.Versions, CoreSpinServices.ProxyService, true);
            }
            _disconnectionHandler.ConnectionStatesChanged(status);
        }

        IEnumerator OnFatalError(FatalError msg)
        {
            // Unsubscribing first means state changes from here on are no longer handled by this
            // frame. The throw carries the message's text.
            m_connection.OnConnectionStateChange -= OnConnectionStateChange;
            m_connection.Disconnect();
            throw new System.ApplicationException(string.Empty + msg);
        }

        IEnumerator OnDisconnection(Disconnection msg)
        {
            UnityEngine.Debug.LogError("Disconnection for reason: " + msg.Reason);

            // Local disconnection happens before the DisconnectionHandler sees the message.
            Disconnect();

            _disconnectionHandler.OnDisconnection(msg);
            yield break;
        }

        void Disconnect()
        {
            m_status = ConnectionStatus.Disconnected;
            m_connection.Disconnect();
            if(OmgMain.Chat != null)
            {
                UnityEngine.Debug.Log("Force chat disconnect");
                OmgMain.Chat.Disconnect();
            }
        }

        IEnumerator OnSessionCreationResult(SessionCreationResult msg)
        {
            _disconnectionHandler.OnSessionCreationResult(msg);
            yield break;
        }


        /// <summary>
        /// Disconnects locally and goes back to login without waiting for any reply from the
        /// server.
        /// </summary>
        public void ManualDisconnect()
        {
            Disconnect();
            MainStateMachine.Instance.ReturnToLogin();
        }
    }
}
