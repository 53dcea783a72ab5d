/*
 * Runs the opening hand-replacement step. Enter loads and opens the mulligan UI, subscribes a
 * MulliganFrame built on OmgMain.Connection to server events, and deals the starting cards once
 * they are known, whether they come from Init before Enter or from setCards later. The player's
 * pick goes from the UI's OnReplace to the frame's MulliganChoiceCmd. The frame's callbacks then
 * animate both players' results and update hand and deck counts on the fighters. OnMulliganDone or
 * Terminate, whichever runs first, closes the UI and disposes the frame, and the other finds them
 * null and skips that work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Pelnerix.OMG.Network;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Events;
using UnityEngine;

namespace Assets.Code.Game.Main.FightStates
{
	public class MulliganState : FightStateBehaviour
	{
		private MulliganUI m_ui;
		protected List<CardInstance> m_startWithCard;
		protected MulliganFrame m_frame;
		/// <summary>
		/// Set once the starting cards have been dealt on screen; OnPlayerMulliganDone waits on it
		/// so the result animation does not start over cards still being dealt.
		/// </summary>
		private bool m_cardsDrawn;

		public MulliganState()
		{
		}

		/// <summary>
		/// Stores the starting hand before Enter; Enter deals it only if it is set by then.
		/// </summary>
		public void Init(List<CardInstance> cards)
		{
			this.m_startWithCard = cards;
		}

		public override IEnumerator Enter()
		{
			UICreator uiCreator = UICreator.Instance;
			yield return uiCreator.CreateUIAsync<MulliganUI>(ResourcesLoader.UIMenu.MulliganUI, UICreator.CanvasLevel.Standard, null, false);
			this.m_ui = uiCreator.GetUI<MulliganUI>(ResourcesLoader.UIMenu.MulliganUI);
			// Unloads the mulligan UI resource once the UI reports that its close has completed.
			this.m_ui.OnCloseComplete += new Action(() => uiCreator.UnloadUI(ResourcesLoader.UIMenu.MulliganUI));
			this.SetupFrame();
			yield return null;
			this.m_ui.OnReplace += new Action<IEnumerable<CardInstanceId>>(this.OnReplaceClick);
			this.m_ui.Open();
			if (this.m_startWithCard != null)
			{
				this.m_ui.SetCards(this.m_startWithCard);
				// Cards are dealt only after the open animation reports it has finished.
				while (!this.m_ui.hasFinishedOpening)
				{
					yield return null;
				}
				yield return this.m_ui.DrawCards();
				this.m_cardsDrawn = true;
			}
		}

		/// <summary>
		/// Handles cards that arrive after Enter. If the UI is already loaded they are dealt at
		/// once; otherwise they are only stored and Enter deals them. Unlike Enter it does not wait
		/// for the open animation, and because it cannot yield it hands the draw coroutine to
		/// InvokeRecursively.
		/// </summary>
		public void setCards(List<CardInstance> cards)
		{
			this.m_startWithCard = cards;
			if (this.m_startWithCard != null && this.m_ui != null)
			{
				this.m_ui.SetCards(this.m_startWithCard);
				this.m_ui.DrawCards().InvokeRecursively();
				this.m_cardsDrawn = true;
			}
		}

		protected override IEnumerator Terminate(bool transition, Option<FightStateBehaviour> nextState)
		{
			// The stored hand is cleared so a later Enter does not reuse it; the UI is closed here
			// only if OnMulliganDone has not already closed it and nulled the field.
			this.m_startWithCard = null;
			this.DisposeFrame();
			if (this.m_ui != null)
			{
				yield return base.CloseUI(this.m_ui, transition);
				this.m_ui = null;
			}
			if (OmgMain.Playground != null)
			{
				// Board input and the fast chat panel are restored on every exit, including one
				// that never went through OnMulliganDone.
				OmgMain.Playground.Board.StartInputs();
			}
			FastChatUI fastChatUI = UICreator.Instance.GetUI<FastChatUI>(ResourcesLoader.UIMenu.FastChatUI);
			if (fastChatUI != null)
			{
				fastChatUI.gameObject.SetActive(true);
			}
		}

		private void SetupFrame()
		{
			this.m_frame = new MulliganFrame(OmgMain.Connection);
			this.m_frame.OnPlayerMulliganDone += new Func<IList<int>, IList<int>, IList<int>, IEnumerator>(this.OnPlayerMulliganDone);
			this.m_frame.OnOpponentMulliganDone += new Func<IList<int>, int, IEnumerator>(this.OnOpponentMulliganDone);
			this.m_frame.OnEndWarning += new Action<float>(this.OnMulliganEndWarning);
			this.m_frame.OnWaitForOpponent += new Action(this.OnWaitForOpponent);
			this.m_frame.OnMulliganDone += new Action(this.OnMulliganDone);
		}

		private void DisposeFrame()
		{
			if (this.m_frame != null)
			{
				// Removal works by delegate equality, so these new delegates detach the handlers
				// added in SetupFrame; the frame is then disposed through the ref helper.
				this.m_frame.OnPlayerMulliganDone -= new Func<IList<int>, IList<int>, IList<int>, IEnumerator>(this.OnPlayerMulliganDone);
				this.m_frame.OnOpponentMulliganDone -= new Func<IList<int>, int, IEnumerator>(this.OnOpponentMulliganDone);
				this.m_frame.OnEndWarning -= new Action<float>(this.OnMulliganEndWarning);
				this.m_frame.OnWaitForOpponent -= new Action(this.OnWaitForOpponent);
				this.m_frame.OnMulliganDone -= new Action(this.OnMulliganDone);
				StateBehaviour<FightStateBehaviour>.Dispose<MulliganFrame>(ref this.m_frame);
				this.m_frame = null;
			}
		}

		private void OnReplaceClick(IEnumerable<CardInstanceId> cardsToReplace)
		{
			// With no frame the click is ignored. Otherwise the handler detaches itself before
			// sending, so only one choice is ever sent.
			if (this.m_frame != null)
			{
				this.m_ui.OnReplace -= new Action<IEnumerable<CardInstanceId>>(this.OnReplaceClick);
				this.m_frame.MulliganChoiceCmd(cardsToReplace);
			}
		}

		/// <summary>
		/// removedCards and addedCards are paired by index, and the loop runs removedCards.Count
		/// times, so addedCards needs at least that many entries. For example, removed [7, 9] with
		/// added [12, 15] puts 12 and 15 into the hand and takes 7 and 9 out. Swapped cards leave
		/// deckCardCount unchanged, while each bonus card takes one card off the allied deck pile
		/// and off the count. Each phase pauses (1.5 s, then 3 s) before the cards are pushed to
		/// the hand.
		/// </summary>
		private IEnumerator OnPlayerMulliganDone(IList<int> removedCards, IList<int> addedCards, IList<int> bonusCards)
		{
			int switchedCardCount = removedCards.Count;
			int bonusCardCount = bonusCards.Count;
			Fighter fighter = OmgMain.FightInfo.Allied;
			DeckInstance deck = fighter.Deck;
			// A spectator come during the watched player's mulligan may get its end while its own
			// cards are still being dealt; the state's end stops the wait.
			while (!this.m_cardsDrawn)
			{
				if (this.m_frame == null)
					yield break;
				yield return null;
			}
			this.m_ui.ConfirmButton.gameObject.SetActive(false);
			yield return this.m_ui.ClearCards();
			if (switchedCardCount > 0)
			{
				List<CardInstance> addedCardInstances = new List<CardInstance>(switchedCardCount);
				List<CardInstanceId> removedCardInstances = new List<CardInstanceId>(switchedCardCount);
				for (int i = 0; i < switchedCardCount; i++)
				{
					int addedCardId = addedCards[i];
					addedCardInstances.Add(deck.GetCard((CardInstanceId)addedCardId));
					fighter.AddCardInstanceIdToHand(addedCardId);
					int removedCardId = removedCards[i];
					removedCardInstances.Add((CardInstanceId)removedCardId);
					fighter.RemoveCardInstanceIdFromHand(removedCardId);
				}
				yield return this.m_ui.ReplaceCards(removedCardInstances, addedCardInstances);
				yield return new WaitForSeconds(1.5f);
			}
			if (bonusCardCount > 0)
			{
				List<CardInstance> bonusCardInstances = new List<CardInstance>(bonusCardCount);
				BoardPile deckPile = OmgMain.Playground.Board.GetPile(FightSide.Allied, BoardPile.PileType.Deck);
				for (int i = 0; i < bonusCardCount; i++)
				{
					int bonusCardId = bonusCards[i];
					fighter.AddCardInstanceIdToHand(bonusCardId);
					bonusCardInstances.Add(deck.GetCard((CardInstanceId)bonusCardId));
					deckPile.RemoveCard();
				}
				fighter.deckCardCount -= bonusCardCount;
				yield return this.m_ui.DrawBonusCards(bonusCardInstances);
				yield return new WaitForSeconds(3f);
			}
			yield return this.m_ui.PushCardsToHand();
		}

		/// <summary>
		/// finalCardsList is the opponent's whole dealt hand, and its length moves that many cards
		/// from deck count to hand count and off the opponent deck pile; for example, 4 ids lower
		/// deckCardCount by 4 and raise handCardCount by 4. cardChangedCount only drives the swap
		/// animation. The hand view is then cleared and rebuilt from the ids as unknown cards.
		/// </summary>
		private IEnumerator OnOpponentMulliganDone(IList<int> finalCardsList, int cardChangedCount)
		{
			OpponentFighter opponent = OmgMain.FightInfo.Opponent;
			int finalCardCount = finalCardsList.Count;
			opponent.deckCardCount -= finalCardCount;
			opponent.handCardCount += finalCardCount;
			yield return this.m_ui.OpponentChangeCards(cardChangedCount);
			yield return new WaitForSeconds(1f);
			OmgMain.FrontGameUI.OpponentHandView.Clear();
			for (int i = 0; i < finalCardCount; i++)
			{
				CardInstance cardInstance = opponent.GetUnknownCardInstance((CardInstanceId)finalCardsList[i]);
				OmgMain.InstantiateCardInOpponentHand(cardInstance, false);
			}
			BoardPile deckPile = OmgMain.Playground.Board.GetPile(FightSide.Opponent, BoardPile.PileType.Deck);
			deckPile.RemoveCards(finalCardCount);
		}

		private void OnMulliganEndWarning(float timeRemaining)
		{
			// The value is divided by 1000 and truncated, so 4500 starts a countdown from 4 and
			// anything under 1000 starts it from 0.
			this.m_ui.StartTimeoutCountdown((int)(timeRemaining / 1000f));
		}

		private void OnWaitForOpponent()
		{
			this.m_ui.WaitForOpponent();
		}

		/// <summary>
		/// Marks the fight step first, then closes the UI in a coroutine owned by this behaviour
		/// and nulls the field so Terminate will not close it again. The frame is disposed last,
		/// from inside its own callback.
		/// </summary>
		private void OnMulliganDone()
		{
			this.SetFightStepMulliganDone();
			if (this.m_ui != null)
			{
				base.StartCoroutine(base.CloseUI(this.m_ui, true));
				this.m_ui = null;
			}
			this.DisposeFrame();
		}

		protected void SetFightStepMulliganDone()
		{
			// This state must sit under a parent implementing IFightStateMachine, which is looked
			// up on every call.
			IFightStateMachine componentInParent = base.GetComponentInParent<IFightStateMachine>();
			componentInParent.FightFrame.SetStep(FightFrame.FightStep.MulliganDone);
		}
	}
}
