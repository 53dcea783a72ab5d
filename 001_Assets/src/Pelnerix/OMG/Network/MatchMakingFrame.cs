/*
 * Handles game creation for the player. CreateGameCmd stores the chosen deck as the last selected
 * one and saves preferences on the server. It then sends a create request to the game service
 * carrying the deck id and the god's chosen customisations. CancelGameCreationCmd sends a cancel
 * request. The server's status events are turned into success, cancelled or error events, and the
 * error id is passed on as a Guid.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using com.pelnerix.omg.data;

namespace Pelnerix.OMG.Network
{
    public class MatchMakingFrame : MessageFrame
    {
        public MatchMakingFrame(IOmgConnection connection)
            : base(connection)
        {
            this.WhenReceiveEnqueue<GameCreationStatusEvent>(OnGameCreationStatusEvent);
        }

        public event Action GameCreationSuccess;
        public event Action GameCreationCancelled;
        public event Action<Guid> GameCreationError;

        private IEnumerator OnGameCreationStatusEvent(GameCreationStatusEvent evt)
        {
            // The handler yields once before it dispatches the status to listeners.
            yield return null;

            // A status other than these three cases raises no event.
            switch (evt.Status)
            {
                case GameCreationStatusEvent.Types.CreationStatus.CREATED:
                    GameCreationSuccess.SafeInvoke();
                    break;

                case GameCreationStatusEvent.Types.CreationStatus.CANCELLED:
                    GameCreationCancelled.SafeInvoke();
                    break;

                case GameCreationStatusEvent.Types.CreationStatus.ERROR:
                    UnityEngine.Debug.LogError("Error creating game : " + AppErrors.GetMessage(evt.ErrorId.ToGuid()));
                    GameCreationError.SafeInvoke(evt.ErrorId.ToGuid());
                    break;
            }
        }

        public void CreateGameCmd(CreateGameCmd.Types.GameType gameType, Deck selectedDeck)
        {
            var localSelectedDeck = selectedDeck;

            // When the deck is null, the error is logged and the method returns before preferences
            // are touched or anything is sent.
            if (localSelectedDeck == null)
            {
                UnityEngine.Debug.LogError("No selected deck");
                return;
            }

            Guid selectedDeckId = localSelectedDeck.Id.Value;

            // Preferences are saved on the server before the create command goes out.
            PlayerPreferences.SetLastSelectedDeck(localSelectedDeck);
            PlayerPreferences.SaveOnServer(OmgMain.Connection);

            var builder = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.CreateBuilder()
                                       .SetType(gameType)
                                       .SetDeckId(selectedDeckId.ToUuid());
            // Customisations are looked up by the selected deck's god.
            var selectedCusto = PlayerPreferences.GetSelectedCustos(selectedDeck.God);
            foreach (var custoPair in selectedCusto)
            {
                // Slots whose value is uint.MaxValue are left out of the command. For example, a
                // slot 2 mapped to 5 adds a setting with slot 2 and custom id 5, while a slot
                // mapped to uint.MaxValue adds nothing.
                if (custoPair.Value == uint.MaxValue)
                    continue;

                var setting = SelectedCustomisationSlot.CreateBuilder().SetSlot((int)custoPair.Key).SetCustomId((int)custoPair.Value);
                builder.AddCustom(setting.Build());
            }

            m_connection.Send(builder.Build(), OmgServerConnection.GAME_SERVICE_ID);
        }

        public void CancelGameCreationCmd()
        {
            var cancelGameCreationCmd = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelGameCreationCmd.CreateBuilder().Build();
            m_connection.Send(cancelGameCreationCmd, OmgServerConnection.GAME_SERVICE_ID);
        }
    }
}
