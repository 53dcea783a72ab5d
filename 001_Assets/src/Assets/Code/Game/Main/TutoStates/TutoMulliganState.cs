/*
 * Replaces the mulligan for Tuto1, Tuto2 and Tuto2Reward and falls back to the base mulligan for
 * other steps. In the tutorial case no choice is shown: an empty choice is sent at once, so the
 * starting hand is kept. The server's player and opponent results are then applied to the
 * fighters, the deck piles and the two card lists. When the mulligan ends, both lists go to the
 * tutorial manager and the frame is released. Terminate also releases the frame and restarts board
 * input.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Pelnerix.OMG.Network;
using Assets.Code.Game.Main.FightStates;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main.TutoStates
{
	public class TutoMulliganState : MulliganState
	{
		private List<CardInstance> m_playerCardList = new List<CardInstance>();
		private List<CardInstance> m_opponentCardList = new List<CardInstance>();

		/// <summary>
		/// Also checked in Terminate, so the step must not change between Enter and Terminate;
		/// otherwise a tutorial frame would be left to the base class, or the reverse.
		/// </summary>
		private static bool UseTutoMulligan()
		{
			return OmgMain.PlayerProfile.TutoStep == com.pelnerix.omg.data.TutorialStep.Tuto1
				|| OmgMain.PlayerProfile.TutoStep == com.pelnerix.omg.data.TutorialStep.Tuto2
				|| OmgMain.PlayerProfile.TutoStep == com.pelnerix.omg.data.TutorialStep.Tuto2Reward;
		}

		//On ne remplit pas la main si on joue contre un bot
		private static bool PushCardToHand => OmgMain.FightInfo.FightConfig.GameType != CreateGameCmd.Types.GameType.VERSUS_IA;

		public override IEnumerator Enter()
		{
			if (UseTutoMulligan())
			{
				SetupFrame();
				// The player's list now refers to the same list object as the starting hand, so
				// later adds and removes change both.
				m_playerCardList = m_startWithCard;
				// An empty id list means no card is replaced.
				m_frame.MulliganChoiceCmd(new List<CardInstanceId>());
			}
			else
			{
				yield return base.Enter();
			}
		}

		protected override IEnumerator Terminate(bool transition, Option<FightStateBehaviour> nextState)
		{
			if (UseTutoMulligan())
			{
				DisposeFrame();
				if (OmgMain.Playground != null)
				{
					OmgMain.Playground.Board.StartInputs();
				}
			}
			else
			{
				yield return base.Terminate(transition, nextState);
			}
		}

		private void SetupFrame()
		{
			m_frame = new MulliganFrame(OmgMain.Connection);
			m_frame.OnPlayerMulliganDone += OnPlayerMulliganDone;
			m_frame.OnOpponentMulliganDone += OnOpponentMulliganDone;
			m_frame.OnMulliganDone += OnMulliganDone;
		}

		private void DisposeFrame()
		{
			if (m_frame == null) return;
			m_frame.OnPlayerMulliganDone -= OnPlayerMulliganDone;
			m_frame.OnOpponentMulliganDone -= OnOpponentMulliganDone;
			m_frame.OnMulliganDone -= OnMulliganDone;
			Dispose(ref m_frame);
			m_frame = null;
		}

		/// <summary>
		/// removedCards and addedCards are paired by index, and each added card joins the hand
		/// before its paired card leaves. addedCards must therefore hold at least as many entries
		/// as removedCards. For example, removed [5,7] with added [12,3] swaps 5 for 12, then 7 for
		/// 3.
		/// </summary>
		private IEnumerator OnPlayerMulliganDone(IList<int> removedCards, IList<int> addedCards, IList<int> bonusCards)
		{
			int removedCount = removedCards.Count;
			int bonusCount = bonusCards.Count;
			Fighter player = OmgMain.FightInfo.Allied;
			var deck = player.Deck;
			if (removedCount > 0)
			{
				//On ajoute les cartes que l'on recois avant d'effacer les cartes qui etait dans la main.
				for (int i = 0; i < removedCount; i++)
				{
					int addedCardId = addedCards[i];
					player.AddCardInstanceIdToHand(addedCardId);
					CardInstance addedCard = deck.GetCard((CardInstanceId) addedCardId);
					m_playerCardList.Add(addedCard);

					//Retire la carte de la main virtuelle.
					int removedCardId = removedCards[i];
					player.RemoveCardInstanceIdFromHand(removedCardId);
					CardInstance removedCard = deck.GetCard((CardInstanceId) removedCardId);
					m_playerCardList.Remove(removedCard);
				}
			}
			//On instancie les cartes bonus à part 
			if (bonusCount > 0)
			{
				// Bonus cards come from the allied deck: one pile card is removed per bonus card,
				// and deckCardCount drops by the bonus count.
				BoardPile deckPile = OmgMain.Playground.Board.GetPile(FightSide.Allied, BoardPile.PileType.Deck);

				//J'ajoute les cartes bonus à la main sinon je pensais qu'elles allaient apparaitre à l'envers
				for (int i = 0; i < bonusCount; i++)
				{
					int bonusCardId = bonusCards[i];
					player.AddCardInstanceIdToHand(bonusCardId);
					CardInstance bonusCard = deck.GetCard((CardInstanceId) bonusCardId);
					m_playerCardList.Add(bonusCard);
					deckPile.RemoveCard();
				}
				player.deckCardCount -= bonusCount;
			}

			//Instanciation des cartes
			if (PushCardToHand)
			{
				foreach (CardInstance card in m_playerCardList)
				{
					OmgMain.InstantiateCard(card, OmgMain.FightInfo.Allied, CardLocation.OwnPile, CardLocation.OwnHand, true);
				}
			}

			yield break;
		}

		/// <summary>
		/// The whole final hand moves from deck to hand as unknown card instances. For example, 4
		/// final cards lower deckCardCount by 4, raise handCardCount by 4 and remove 4 cards from
		/// the opponent deck pile.
		/// </summary>
		private IEnumerator OnOpponentMulliganDone(IList<int> finalCardsList, int cardChangedCount)
		{
			OpponentFighter opponent = OmgMain.FightInfo.Opponent;
			int totalCardCount = finalCardsList.Count;
			opponent.deckCardCount -= totalCardCount;
			opponent.handCardCount += totalCardCount;


			OmgMain.FrontGameUI.OpponentHandView.Clear();
			for(int i = 0; i < totalCardCount; ++i)
			{
				var oppenentCardInstance = opponent.GetUnknownCardInstance((CardInstanceId) finalCardsList[i]);
				m_opponentCardList.Add(oppenentCardInstance);
			}

			BoardPile deckPile = OmgMain.Playground.Board.GetPile(FightSide.Opponent, BoardPile.PileType.Deck);
			deckPile.RemoveCards(totalCardCount);

			if (PushCardToHand)
			{
				foreach (CardInstance card in m_opponentCardList)
				{
					OmgMain.InstantiateCard(card, OmgMain.FightInfo.Opponent, CardLocation.OpponentPile, CardLocation.OpponentHand, true);
				}
			}

			yield break;
		}

		private void OnMulliganDone()
		{
			// Marks the mulligan step done after handing both lists over, then drops the frame.
			// DisposeFrame returns early once the frame is gone, so the later call from Terminate
			// does nothing.
			TutoManager.Instance.OnMulliganTerminated.SafeInvoke(m_playerCardList, m_opponentCardList);
			SetFightStepMulliganDone();
			DisposeFrame();
		}
	}
}
