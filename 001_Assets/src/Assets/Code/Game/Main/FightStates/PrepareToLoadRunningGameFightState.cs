/*
 * Rebuilds a fight already in progress from a ReconnectionEvent, which must be set before Enter;
 * without one, Enter only clears the reconnection flag. With ScriptManager.Reconnection set, it
 * skips the intro and restores turn, action points, piles, hands, graveyards and Dofus placement.
 * It then replays current summons and areas, followed by effects, and finally sets the fight step
 * and jumps to the state that matches the server's phase. Terminate drops the message, so a later
 * Enter without a new one does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Pelnerix.OMG.Network;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Events;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.Main.FightStates
{
	public class PrepareToLoadRunningGameFightState : FightStateBehaviour
	{
		/// <summary>
		/// Write-only from outside; Enter and every reset helper read it and assume it is not null.
		/// </summary>
		public ReconnectionEvent ReconnectionMessage
		{
			private get;
			set;
		}

		public PrepareToLoadRunningGameFightState()
		{
		}

		public override IEnumerator Enter()
		{
			if (this.ReconnectionMessage != null)
			{
				ScriptManager.Reconnection = true;
				OmgMain.Playground.SkipIntroAnimation();
				yield return FightState.CreateFastChatUI(true);
				// The turn owner's index is mapped to a side, which starts the turn UI for that
				// side and enables card play only when the side is the player's own.
				FightSide side = OmgMain.FightInfo.GetSide(this.ReconnectionMessage.PlayerTurnIndex);
				OmgMain.FrontGameUI.SetTurnStart(side);
				OmgMain.FrontGameUI.SetPlayCardEnable(side.IsMine());
				this.ResetPA();
				this.ResetPiles();
				this.ResetOwnHand();
				this.ResetOpponentHand();
				this.ResetGraveyard(true);
				this.ResetGraveyard(false);
				yield return PrepareDofusState.InitializeDofusPosition(this.ReconnectionMessage.DofusPlacementEvent);
				// Summons and areas are replayed before effects; each list goes through
				// ExecuteImmediate first and then through the yielded Execute.
				List<GameEvent> summonAndAoeEventList = this.ReconnectionMessage.CurrentSummonAndAoeList.Select((GameEventData e) => GameEventFactory.ToGameEvent(e)).ToList<GameEvent>();
				GameEventLogicExecutor.ExecuteImmediate(summonAndAoeEventList);
				yield return GameEventLogicExecutor.Execute(summonAndAoeEventList);
				List<GameEvent> effectEventList = this.ReconnectionMessage.CurrentEffectList.Select((GameEventData e) => GameEventFactory.ToGameEvent(e)).ToList<GameEvent>();
				GameEventLogicExecutor.ExecuteImmediate(effectEventList);
				yield return GameEventLogicExecutor.Execute(effectEventList);
				this.GotoNextState();
			}
			// Cleared on both paths, after GotoNextState has already picked the next state.
			ScriptManager.Reconnection = false;
			yield return null;
		}

		protected override IEnumerator Terminate(bool transition, Option<FightStateBehaviour> nextState)
		{
			this.ReconnectionMessage = null;
			yield break;
		}

		private void ResetPA()
		{
			// Both sides default to 0 current and 0 max, so a side with no entry ends at zero.
			ReconnectionEvent.Types.PlayerActionPoints alliedActionPoints = ReconnectionEvent.Types.PlayerActionPoints.CreateBuilder().SetCurrent(0).SetMaxAp(0).Build();
			ReconnectionEvent.Types.PlayerActionPoints opponentActionPoints = ReconnectionEvent.Types.PlayerActionPoints.CreateBuilder().SetCurrent(0).SetMaxAp(0).Build();
			for (int i = 0; i < this.ReconnectionMessage.ActionPointsCount; i++)
			{
				ReconnectionEvent.Types.PlayerActionPoints actionPoints = this.ReconnectionMessage.ActionPointsList[i];
				// List position i is a player index mapped to a side; for example, if index 0 is
				// the opponent, entry 0 sets the opponent's points. Reserve is reset to 0 for both
				// sides.
				FightSide side = OmgMain.FightInfo.GetSide(i);
				switch (side)
				{
				case FightSide.Allied:
					alliedActionPoints = actionPoints;
					break;
				case FightSide.Opponent:
					opponentActionPoints = actionPoints;
					break;
				}
			}
			PrepareFightState.ResetActionPoint(FightSide.Allied, alliedActionPoints.Current, alliedActionPoints.MaxAp, 0);
			PrepareFightState.ResetActionPoint(FightSide.Opponent, opponentActionPoints.Current, opponentActionPoints.MaxAp, 0);
		}

		private void GotoNextState()
		{
			// DofusDone is always set first. The waiting-for-ready phases then set the step to
			// Prepare and enter MulliganState.
			IFightStateMachine componentInParent = base.GetComponentInParent<IFightStateMachine>();
			componentInParent.FightFrame.SetStep(FightFrame.FightStep.DofusDone);
			ReconnectionEvent.Types.PhaseState state = this.ReconnectionMessage.State;
			ReconnectionEvent.Types.PhaseState phaseState = state;
			switch (phaseState)
			{
			case ReconnectionEvent.Types.PhaseState.WAITING_FOR_PLAYER_READY_MULLIGAN:
			case ReconnectionEvent.Types.PhaseState.WAITING_FOR_PLAYERS_READY_MULLIGAN:
				componentInParent.FightFrame.SetStep(FightFrame.FightStep.Prepare);
				this.Goto<MulliganState>();
				break;
			// In the mulligan phase no state change happens here: the step becomes MulliganDone,
			// input is enabled and a ready command is sent.
			case ReconnectionEvent.Types.PhaseState.MULLIGAN:
				componentInParent.FightFrame.SetStep(FightFrame.FightStep.MulliganDone);
				OmgMain.Playground.Board.StartInputs();
				OmgMain.Connection.Send(PlayerReadyCmd.DefaultInstance, OmgServerConnection.GAME_SERVICE_ID, false);
				break;
			case ReconnectionEvent.Types.PhaseState.MY_TURN:
				// MY_TURN and MOVEMENT both choose between the player's and the opponent's state
				// through IsMyTurn, not from the phase name.
				if (this.IsMyTurn)
				{
					this.Goto<MyTurnFightState>();
				}
				else
				{
					this.Goto<OpponentTurnFightState>();
				}
				OmgMain.Playground.Board.StartInputs();
				break;
			case ReconnectionEvent.Types.PhaseState.MOVEMENT:
				if (this.IsMyTurn)
				{
					this.Goto<MyMovementPhaseState>();
				}
				else
				{
					this.Goto<OpponentMovementPhaseState>();
				}
				OmgMain.Playground.Board.StartInputs();
				OmgMain.Connection.Send(PlayerReadyCmd.DefaultInstance, OmgServerConnection.GAME_SERVICE_ID, false);
				break;
			// Any other phase throws.
			default:
				throw new ArgumentOutOfRangeException();
			}
		}

		private bool IsMyTurn
		{
			get
			{
				// True when the server's turn index equals the player's own index from the event's
				// initial info.
				return this.ReconnectionMessage.PlayerTurnIndex == this.ReconnectionMessage.InitialInfo.MyIndex;
			}
		}

		private void ResetOwnHand()
		{
			IList<ReconnectionEvent.Types.Card> ownHandList = this.ReconnectionMessage.OwnHandList;
			Fighter allied = OmgMain.FightInfo.Allied;
			foreach (ReconnectionEvent.Types.Card card in ownHandList)
			{
				allied.AddCardInstanceIdToHand(card.Id);
				// Hand cards are taken from the deck when known; otherwise a new instance is built
				// from the trading card id.
				CardInstance cardFromDeck = allied.GetCardFromDeck((CardInstanceId)card.Id);
				if (cardFromDeck == null)
				{
					TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)card.TradingCardId);
					cardFromDeck = new CardInstance((CardInstanceId)card.Id, tradingCard);
				}
				OmgMain.InstantiateCardInOwnHand(cardFromDeck, false);
			}
		}

		private void ResetOpponentHand()
		{
			IList<int> opponentHandList = this.ReconnectionMessage.OpponentHandList;
			OpponentFighter opponent = OmgMain.FightInfo.Opponent;
			// The opponent's hand is rebuilt from ids only, as unknown cards, after the view is
			// cleared.
			opponent.handCardCount = opponentHandList.Count;
			OmgMain.FrontGameUI.OpponentHandView.Clear();
			foreach (int id in opponentHandList)
			{
				CardInstance unknownCardInstance = opponent.GetUnknownCardInstance((CardInstanceId)id);
				OmgMain.InstantiateCardInOpponentHand(unknownCardInstance, false);
			}
		}

		private void ResetPiles()
		{
			Board board = OmgMain.Playground.Board;
			for (int i = 0; i < this.ReconnectionMessage.PilesCount; i++)
			{
				// Pile position i is used as the fighter index, and the count sets both
				// deckCardCount and the drawing pile fill.
				Fighter fighter = OmgMain.FightInfo.GetFighter(i);
				int pileCount = this.ReconnectionMessage.PilesList[i];
				fighter.deckCardCount = pileCount;
				board.GetDrawingPile(i).Fill(pileCount);
			}
		}

		private void ResetGraveyard(bool mine)
		{
			// One routine serves both sides, with mine choosing the list and the fighter. The
			// discard pile is filled to the count, and each entry is added to the fighter's
			// graveyard as a new CardInstance.
			IList<ReconnectionEvent.Types.Card> list = (!mine) ? this.ReconnectionMessage.OpponentGraveyardList : this.ReconnectionMessage.OwnGraveyardList;
			int count = list.Count;
			Fighter fighter = (!mine) ? OmgMain.FightInfo.Opponent : OmgMain.FightInfo.Allied;
			fighter.graveyardCardCount = count;
			OmgMain.Playground.Board.GetDiscardPile(fighter.Index).Fill(count);
			for (int i = 0; i < count; i++)
			{
				ReconnectionEvent.Types.Card card = list[i];
				TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)card.TradingCardId);
				CardInstance cardInstance = new CardInstance((CardInstanceId)card.Id, tradingCard);
				fighter.AddCardToGraveyard(cardInstance);
			}
		}
	}
}
