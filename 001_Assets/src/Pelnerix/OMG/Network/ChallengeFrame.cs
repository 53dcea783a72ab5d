/*
 * Links friendly-game challenges on the game server connection to the chat and challenge UI
 * components. The constructor registers coroutine handlers for four server events and subscribes
 * to request events on `OmgMain.Chat` and `OmgMain.Challenge` when they exist. Each user action
 * becomes a protobuf command built with a builder and sent through `Send` on the friend-game
 * service. Incoming requests reach the UI with accept and decline callbacks. A deck request moves
 * the main state machine into the defy matchmaking state, whose actions send the chosen deck or
 * cancel. Abort events return to the main menu, may show a popup and clear pending challenges.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types;
using Pelnerix.OMG.Network;
using System.Collections.Generic;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
	public class ChallengeFrame : MessageFrame
	{
		private bool m_connected;
		
		public ChallengeFrame(IOmgConnection connection)
			: base(connection)
		{
			// Every handler returns `IEnumerator`, so it can yield on UI work, as
			// `OnFriendGameRequested` does for the challenge dialogs.
			WhenReceiveEnqueue<Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameRequestEvent>(this.OnFriendGameRequested);
			WhenReceiveEnqueue<Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent>(this.OnFriendGameCreationAborted);
			WhenReceiveEnqueue<Pelnerix.OMG.Games.GamesCreationPublicProtocol.GetFriendlyDeckEvent>(this.OnGetFriendlyDeckEvent);
			WhenReceiveEnqueue<Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent>(OnGameCreationStatusEvent);

			// `Chat` and `Challenge` are checked separately because either may be null. The same
			// `OnChallengeRequested` handler is attached to both, so a request from either one
			// sends the same create command.
			if (OmgMain.Chat != null)
			{
				OmgMain.Chat.OnChallengeRequested += OnChallengeRequested;
			}

			if (OmgMain.Challenge != null)
			{
				OmgMain.Challenge.OnChallengeRequested += OnChallengeRequested;
				OmgMain.Challenge.OnCancelChallengeRequested += OnCancelChallengeRequested;
			}
		}

		private IEnumerator OnGameCreationStatusEvent(Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent arg1)
		{
			yield break;
		}

        /// <summary>
        /// Every outgoing command in this class goes through here, addressed to
        /// `OmgServerConnection.FRIEND_GAME_SERVICE_ID`.
        /// </summary>
        private void Send(IMessageLite message)
        {
	        m_connection.Send(message, OmgServerConnection.FRIEND_GAME_SERVICE_ID, false);
        }

		private IEnumerator OnGetFriendlyDeckEvent(Pelnerix.OMG.Games.GamesCreationPublicProtocol.GetFriendlyDeckEvent evt)
		{
			// `Goto` returns the state instance, which is then wired so that playing sends the
			// deck and both return and cancel-while-waiting go through the confirmation popup in
			// `ReturnAction`.
			DefyMatchMakingState s = MainStateMachine.Instance.Goto<DefyMatchMakingState>();
			s.OpponentName = evt.FriendNickname;
			s.ReturnAction = ReturnAction;
			s.PlayAction = SendDeck;
			s.CancelWhileWaitingAction = ReturnAction;

			if (OmgMain.Chat != null)
			{
				OmgMain.Chat.CleanChallengeInvitation(evt.FriendNickname);
			}
			yield break;
		}

		private void SendDeck(Deck deck, string opponentName)
		{
			var builderFriendlyDeckUsedCmd = Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeckUsedCmd.CreateBuilder()
				.SetFriendNickname(opponentName)
				.SetDeckId(deck.Id.Value.ToUuid());

			// Selected customisations for the deck's god are attached slot by slot. Entries
			// holding `uint.MaxValue` are left out. For example, {slot 2: 7, slot 3:
			// `uint.MaxValue`} adds only slot 2 with custom id 7. The unchecked cast turns any
			// value above `int.MaxValue` into a negative id.
			Dictionary<CustomisationSlotType, uint> dictionary = PlayerPreferences.GetSelectedCustos(deck.God);

			foreach (var custoPath in dictionary)
			{
				if (custoPath.Value != uint.MaxValue)
				{
					var customisationSlot = Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.CreateBuilder()
						.SetSlot((int) custoPath.Key)
						.SetCustomId((int) custoPath.Value);
					builderFriendlyDeckUsedCmd.AddCustom(customisationSlot.Build());
				}
			}

			Send(builderFriendlyDeckUsedCmd.Build());
		}

		/// <summary>
		/// OK sends a cancel command, but only when `opponentName` is non-null, then always returns
		/// to the main menu and closes the popup. Cancel only closes it and leaves the matchmaking
		/// state as it was.
		/// </summary>
		private void ReturnAction(string opponentName)
		{
			var popup = PopupInfoUI.DisplayWarning(
				GameSingleton.GetText(i18nTextKey.MATCHMAKING_CHALLENGE_CANCEL_TITLE),
				GameSingleton.GetText(i18nTextKey.MATCHMAKING_CHALLENGE_CANCEL_DESC, opponentName),
				string.Empty,
				GameSingleton.GetText(i18nTextKey.OK),
				GameSingleton.GetText(i18nTextKey.CANCEL),
				true);
			popup.setOnYesAction(() =>
			{
				if (opponentName != null)
				{
					var cancelFriendlyGameCreationCmdBuilder = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd.CreateBuilder()
						.SetFriendName(opponentName);

					Send(cancelFriendlyGameCreationCmdBuilder.Build());
				}

				MainStateMachine.Instance.Goto<MainMenuState>();
				popup.Close();
			});
			popup.setOnNoAction(popup.Close);
		}

		private IEnumerator OnFriendGameCreationAborted(Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent evt)
		{
			// This first stage acts only if the player is still on the defy matchmaking screen for
			// this same friend. It then leaves for the main menu and shows the canceled popup for
			// four of the reasons; any other reason leaves without a popup.
			if (MainStateMachine.Instance.CurrentState is DefyMatchMakingState)
			{
				DefyMatchMakingState defyMatchMakingState = MainStateMachine.Instance.CurrentState as DefyMatchMakingState;
				if (defyMatchMakingState != null && defyMatchMakingState.OpponentName == evt.FriendName)
				{
					MainStateMachine.Instance.Goto<MainMenuState>();
					switch (evt.Reason)
					{
						case Reason.FRIEND_NOT_FREE:
						case Reason.PLAYER_CANCELED:
						case Reason.TIMEOUT:
						case Reason.MANUAL_ABORTION:
							var errorPopup = CreateAlertPopup(i18nTextKey.MATCHMAKING_CHALLENGE_CANCELED_TITLE, evt.FriendName);
							errorPopup.setOnOkAction(errorPopup.Close);
							break;
					}
				}
			}

			// This second stage runs whatever screen is showing, and only `FRIEND_NOT_FOUND` shows
			// a popup. For example, `FRIEND_NOT_FOUND` while waiting on that friend goes to the
			// main menu without the first popup but shows the not-found popup here.
			switch (evt.Reason)
			{
				case Reason.FRIEND_NOT_FREE:
				case Reason.FRIEND_NOT_SAME_VERSION:
				case Reason.PLAYER_CANCELED:
					break;
				case Reason.FRIEND_NOT_FOUND:
					var popup = CreateAlertPopup(i18nTextKey.MATCHMAKING_CHALLENGE_OPPONENT_NOT_FOUND_DESC, evt.FriendName);
					popup.setOnOkAction(popup.Close);
					break;
            }

			// Whatever the reason, pending challenges with this friend are cleared in both UI
			// components.
			if (OmgMain.Chat != null)
			{
				OmgMain.Chat.CancelChallengeWith(evt.FriendName, null);
            }

			if (OmgMain.Challenge != null)
			{
				OmgMain.Challenge.CancelChallengeWith(evt.FriendName);
			}
			yield break;
		}

		private IEnumerator OnFriendGameRequested(Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameRequestEvent evt)
		{
			// The result of each call is yielded in turn, chat first and then challenge, each
			// given the same accept and decline callbacks.
			if (OmgMain.Chat != null)
			{
				yield return OmgMain.Chat.OnChallengeReceived(evt.FriendNickname, OnAcceptChallenge, OnDeclineChallenge);
			}

			if (OmgMain.Challenge != null)
			{
				yield return OmgMain.Challenge.ChallengeReceived(evt.FriendNickname, OnAcceptChallenge, OnDeclineChallenge);
			}
		}

		private void OnAcceptChallenge(string name)
		{
			var challengeCmd = Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyAcceptRequestCmd.CreateBuilder()
				.SetFriendNickname(name);
			
			Send(challengeCmd.Build());
		}

		private void OnDeclineChallenge(string name)
		{
			var declineChallengeCmd = Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeclineRequestCmd.CreateBuilder()
				.SetFriendNickname(name);

			Send(declineChallengeCmd.Build());
		}

		private void OnChallengeRequested(string name)
		{
			// The chat UI records the outgoing challenge with `OnCancelRequest` as its cancel
			// callback before the create command is sent.
			if (OmgMain.Chat != null)
			{
				OmgMain.Chat.ChallengeWith(name, OnCancelRequest);
			}

			var challengeCmd = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateFriendlyGameCmd.CreateBuilder()
				.SetFriendName(name);

			Send(challengeCmd.Build());
		}

		/// <summary>
		/// Sends the same cancel command as `SendCancelGameCreation` and the OK action in
		/// `ReturnAction`.
		/// </summary>
		private void OnCancelChallengeRequested(string name)
		{
			var cancelChallengeCmd = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd.CreateBuilder()
				.SetFriendName(name);

			Send(cancelChallengeCmd.Build());
		}

		private void OnCancelRequest(string userName)
		{
			SendCancelGameCreation(userName);
		}

		private void SendCancelGameCreation(string userName)
		{
			var cancelFriendlyGameCreationCmdBuilder = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd.CreateBuilder()
				.SetFriendName(userName);

			Send(cancelFriendlyGameCreationCmdBuilder.Build());
		}

		private PopupInfoUI CreateAlertPopup(i18nTextKey messageKey, string opponentName)
		{
			// The title is always the canceled-title text, and only the body comes from
			// `messageKey`, formatted with the opponent's name. Callers attach the OK action
			// themselves.
			var errorPopup = PopupInfoUI.DisplayAlert(
				GameSingleton.GetText(i18nTextKey.MATCHMAKING_CHALLENGE_CANCELED_TITLE),
				GameSingleton.GetText(messageKey, opponentName),
				GameSingleton.GetText(i18nTextKey.OK),
				true
			);
			return errorPopup;
		}
	}
}
