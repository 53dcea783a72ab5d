/*
 * Moves a card between hands, decks, graveyards, the playground and nowhere, keeping game data and
 * visuals in step. ExecuteImmediate updates the FightInfo bookkeeping at once: hand card ids, deck
 * counts and graveyard counts. The Execute coroutine finds or creates the card's view at the
 * source, updates board piles and the graveyard UI, plays an optional script and the move
 * animation, swaps the card back when needed and settles the card at its destination. Each
 * location is first converted by relativeToMe to the local player's viewpoint, and OnBeforeMove
 * and OnAfterMove let outside code await coroutines around the move.
 */
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using System;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.Events
{
	public class CardMovedExecutor : EventExecutor<CardMovedEvent>
	{
		private static readonly CardMovedExecutor m_instance = new CardMovedExecutor();

		public static CardMovedExecutor Instance
		{
			get { return m_instance; }
		}

		/// <summary>
		/// Awaited through RunEach. OnBeforeMove runs before any view lookup, while OnAfterMove is
		/// skipped if Execute leaves early on an unhandled location.
		/// </summary>
		public event Func<CardMovedEvent, IEnumerator> OnBeforeMove;
		public event Func<CardMovedEvent, IEnumerator> OnAfterMove;

		protected override void ExecuteImmediate(CardMovedEvent evt, GameEvent parent)
		{
			// The event's locations are relative to its concerned fighter, and converting them
			// makes Own always mean the local player from here on.
			var from = relativeToMe((com.pelnerix.omg.data.CardLocation)evt.CardLocationFrom, evt.ConcernedFighter);
			var to = relativeToMe((com.pelnerix.omg.data.CardLocation)evt.CardLocationTo, evt.ConcernedFighter);

			// A move within the same location changes no counts and triggers no hand refresh.
			if (from != to)
			{
				FightInfo fightInfo = OmgMain.FightInfo;

				// Remove cards from previous location
				switch (from)
				{
					// Nowhere and Playground have no case in either switch, so moves to or from
					// them only change the other end's tally.
					case com.pelnerix.omg.data.CardLocation.OwnHand:
						fightInfo.Allied.RemoveCardInstanceIdFromHand(evt.Card);
						break;
					case com.pelnerix.omg.data.CardLocation.OwnPile:
						--fightInfo.Allied.deckCardCount;
						break;
					case com.pelnerix.omg.data.CardLocation.OwnGraveyard:
						--fightInfo.Allied.graveyardCardCount;
						break;
					case com.pelnerix.omg.data.CardLocation.OpponentHand:
						fightInfo.Opponent.RemoveCardInstanceIdFromHand(evt.Card);
						break;
					case com.pelnerix.omg.data.CardLocation.OpponentPile:
						--fightInfo.Opponent.deckCardCount;
						break;
					case com.pelnerix.omg.data.CardLocation.OpponentGraveyard:
						--fightInfo.Opponent.graveyardCardCount;
						break;
				}

				// Add cards to new location
				switch (to)
				{
					case com.pelnerix.omg.data.CardLocation.OwnHand:
						fightInfo.Allied.AddCardInstanceIdToHand(evt.Card);
						break;
					case com.pelnerix.omg.data.CardLocation.OwnPile:
						++fightInfo.Allied.deckCardCount;
						break;
					case com.pelnerix.omg.data.CardLocation.OwnGraveyard:
						++fightInfo.Allied.graveyardCardCount;
						break;
					case com.pelnerix.omg.data.CardLocation.OpponentHand:
						fightInfo.Opponent.AddCardInstanceIdToHand(evt.Card);
						break;
					case com.pelnerix.omg.data.CardLocation.OpponentPile:
						++fightInfo.Opponent.deckCardCount;
						break;
					case com.pelnerix.omg.data.CardLocation.OpponentGraveyard:
						++fightInfo.Opponent.graveyardCardCount;
						break;
				}

				// If cards can be played from anywhere in the graveyard, update the view of all cards in player hand.
				// Same if we are moving up or down a card from the graveyard (and extremely unlikely case).
				if ((to == com.pelnerix.omg.data.CardLocation.OwnGraveyard || from == com.pelnerix.omg.data.CardLocation.OwnGraveyard) &&
						fightInfo.Allied.HasProperty(com.pelnerix.omg.data.SummonProperty.CanPlayCardsFromAnywhereInGraveyard))
				{
					OmgMain.FrontGameUI.PlayerHandView.RefreshCardsActionPoints();
				}
				else
				{
					// Any other effective move still refreshes the secondary costs shown on hand
					// cards.
					OmgMain.FrontGameUI.PlayerHandView.RefreshCardsSecondaryCosts();
				}
			}

			base.ExecuteImmediate(evt, parent);
		}

		protected override ScriptContext CreateScriptContext(CardMovedEvent evt)
		{
			// Only a card leaving a hand already has a view to wrap, so other sources get a plain
			// context; views created later in Execute push their own.
			var from = relativeToMe((com.pelnerix.omg.data.CardLocation)evt.CardLocationFrom, evt.ConcernedFighter);

			switch (from)
			{
				case com.pelnerix.omg.data.CardLocation.OwnHand:
					return new ScriptContextCardView(evt, OmgMain.FrontGameUI.PlayerHandView.GetCardView(evt.Card));
				case com.pelnerix.omg.data.CardLocation.OpponentHand:
					return new ScriptContextCardView(evt, OmgMain.FrontGameUI.OpponentHandView.GetCardView(evt.Card));
				default:
					return new ScriptContext(evt);
			}
		}

		protected override IEnumerator Execute(CardMovedEvent evt, GameEvent eventParent)
		{
			var from = relativeToMe((com.pelnerix.omg.data.CardLocation)evt.CardLocationFrom, evt.ConcernedFighter);
			var to = relativeToMe((com.pelnerix.omg.data.CardLocation)evt.CardLocationTo, evt.ConcernedFighter);

			// The asset the event says the card is, compared below with the found view's current
			// card.
			TradingCardAsset tradingCardAsset = GameSingleton.Instance.GetTradingCard(evt.TradingCard);

			// The two sides are compared after the animation to decide whether the card back
			// changes.
			FightSide fromSide = GetSide(from);
			FightSide toSide = GetSide(to);

			if (OnBeforeMove != null)
			{
				yield return RunEach(OnBeforeMove, evt);
			}

			FightInfo fightInfo = OmgMain.FightInfo;
			FrontGameUI frontGameUI = OmgMain.FrontGameUI;

			// Fallback owner for cards coming from nowhere or the playground, which belong to
			// neither side's hand, deck or graveyard.
			Fighter defaultOwner = fightInfo.GetFighter(evt.ConcernedFighter);

			CardView cardView = null;
			Fighter cardViewOwner = null;

			// Source
			switch (from)
			{
				case com.pelnerix.omg.data.CardLocation.Nowhere:
					cardView = CreateCardView(evt, tradingCardAsset, defaultOwner);
					cardViewOwner = defaultOwner;
					break;
				case com.pelnerix.omg.data.CardLocation.OwnHand:
					cardView = frontGameUI.PlayerHandView.GetCardView(evt.Card);
					cardViewOwner = fightInfo.Allied;
					break;
				case com.pelnerix.omg.data.CardLocation.OwnPile:
					// The board deck pile shrinks before the card view is built; the deck count
					// itself was already lowered in ExecuteImmediate.
					RemoveCardFromDeck(FightSide.Allied);
					cardView = GetCardFromDeck(evt, fightInfo.Allied, tradingCardAsset);
					cardViewOwner = fightInfo.Allied;
					break;
				case com.pelnerix.omg.data.CardLocation.OwnGraveyard:
					// Removes the card from the fighter's graveyard data, the board pile and the
					// graveyard UI, then builds a fresh view for it.
					RemoveCardFromGraveyard(FightSide.Allied, evt.Card);
					cardView = CreateCardView(evt, tradingCardAsset, fightInfo.Allied);
					cardViewOwner = fightInfo.Allied;
					break;
				case com.pelnerix.omg.data.CardLocation.OpponentHand:
					cardView = frontGameUI.OpponentHandView.GetCardView(evt.Card);
					cardViewOwner = fightInfo.Opponent;
					break;
				case com.pelnerix.omg.data.CardLocation.OpponentPile:
					RemoveCardFromDeck(FightSide.Opponent);
					cardView = GetCardFromDeck(evt, fightInfo.Opponent, tradingCardAsset);
					cardViewOwner = fightInfo.Opponent;
					break;
				case com.pelnerix.omg.data.CardLocation.OpponentGraveyard:
					RemoveCardFromGraveyard(FightSide.Opponent, evt.Card);
					cardView = CreateCardView(evt, tradingCardAsset, fightInfo.Opponent);
					cardViewOwner = fightInfo.Opponent;
					break;
				case com.pelnerix.omg.data.CardLocation.Playground:
					cardView = CreateCardView(evt, tradingCardAsset, defaultOwner);
					cardViewOwner = defaultOwner;
					break;
				default:
					UnityEngine.Debug.LogError("CardMovedExecutor: Unhandled 'from' CardLocation value: " + from);
					// Ends the move here with no animation, no destination handling and no
					// OnAfterMove.
					yield break;
			}

			// Protect against null cardView. Should not happen, but may be caused by a server bug.
			if (null == cardView)
			{
				UnityEngine.Debug.LogError("CardMovedExecutor: could not retrieve a valid CardView for movement from: " + from + " to: " + to + ", CardInstanceId: " + evt.Card);

				// Recomputes the owner from the source side for the card-back check after the
				// animation.
				switch (fromSide)
				{
					case FightSide.Allied:
						cardViewOwner = fightInfo.Allied;
						break;
					case FightSide.Opponent:
						cardViewOwner = fightInfo.Opponent;
						break;
					default:
						cardViewOwner = defaultOwner;
						break;
				}

				cardView = CreateCardView(evt, tradingCardAsset, defaultOwner);
			}
			else if (cardView.TradingCard != tradingCardAsset)
			{
				// Reached when the found view holds a different TradingCardAsset than the event
				// names. A matching CardType lets the view be kept with only its instance
				// replaced.
				if (cardView.TradingCard.CardType == tradingCardAsset.CardType)
				{
					// Same card type, we can go with this existing cartView
					var cardInstance = new CardInstance(evt.Card, tradingCardAsset);
					cardView.SetCardInstance(cardInstance, cardViewOwner, null);
				}
				else
				{
					// We need to replace this cardView with a valid one
					cardView = CreateCardView(evt, tradingCardAsset, cardViewOwner);
					// The new view takes the old one's place in the opponent hand view under the
					// same card id.
					frontGameUI.OpponentHandView.ReplaceCard(evt.Card, cardView);
				}
			}

			// Create animation parameter
			var animParam = new CardAnimationParameter(cardView, from, to);

			// Compute decides from the event whether DoAnimation is set, and the optional script
			// for this from/to pair plays only then.
			animParam.CreateContext(evt, eventParent);
			animParam.Compute(evt);

			// Only the pre-animation script depends on DoAnimation; the move animation below is
			// always awaited once this point is reached.
			if (animParam.DoAnimation)
			{
				ScriptSequence cardScript = OmgMain.CardScriptDictionary.Get(from, to);

				if (null != cardScript)
				{
					// The context ContextStack holds for this event drives the script.
					ScriptContext cardScriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContext>(evt);
					yield return OmgMain.ScriptManager.ExecuteScript(cardScript, cardScriptContext);
				}
			}

			// Play animation
			yield return frontGameUI.CardAnimationController.ExecuteMoveCard(animParam);

			// A card back changes only when the card crosses sides into a hand whose fighter did
			// not own the view. For example, a card moving from the opponent hand to the own hand
			// has fromSide Opponent, toSide Allied and owner Opponent, so it gets the allied card
			// back.
			if (null != cardView && fromSide != toSide)
			{
				switch (toSide)
				{
					case FightSide.Allied:
						if (to == com.pelnerix.omg.data.CardLocation.OwnHand && cardViewOwner != fightInfo.Allied)
						{
							yield return cardView.ChangeCardBack(fightInfo.Allied.Customisations.cardBack);
						}
						break;
					case FightSide.Opponent:
						if (to == com.pelnerix.omg.data.CardLocation.OpponentHand && cardViewOwner != fightInfo.Opponent)
						{
							yield return cardView.ChangeCardBack(fightInfo.Opponent.Customisations.cardBack);
						}
						break;
				}
			}

			// Destination
			switch (to)
			{
				// Playground and Nowhere need no settling here.
				case com.pelnerix.omg.data.CardLocation.Nowhere:
				case com.pelnerix.omg.data.CardLocation.Playground:
					break;
				case com.pelnerix.omg.data.CardLocation.OwnHand:
					// A card arriving in a hand has its removal mark cleared, and only the local
					// player's hand also refreshes its usability.
					cardView.CancelRemovalMark();
					frontGameUI.PlayerHandView.RefreshCardUsability(cardView);
					break;
				case com.pelnerix.omg.data.CardLocation.OwnPile:
					// Only the board pile grows here; the deck count was raised in
					// ExecuteImmediate.
					AddCardToDeck(FightSide.Allied);
					break;
				case com.pelnerix.omg.data.CardLocation.OwnGraveyard:
					AddCardToGraveyard(FightSide.Allied, cardView.CardInstance);
					break;
				case com.pelnerix.omg.data.CardLocation.OpponentHand:
					cardView.CancelRemovalMark();
					break;
				case com.pelnerix.omg.data.CardLocation.OpponentPile:
					AddCardToDeck(FightSide.Opponent);
					break;
				case com.pelnerix.omg.data.CardLocation.OpponentGraveyard:
					AddCardToGraveyard(FightSide.Opponent, cardView.CardInstance);
					break;
				default:
					UnityEngine.Debug.LogError("CardMovedExecutor: Unhandled 'to' CardLocation value: " + to);
					yield break;
			}

			if (OnAfterMove != null)
			{
				yield return RunEach(OnAfterMove, evt);
			}

			yield return base.Execute(evt, eventParent);
		}

		/// <summary>
		/// Maps a location to the local player's viewpoint. It is unchanged when the concerned
		/// fighter's side is mine; otherwise Own and Opponent swap for hand, pile and graveyard, so
		/// the opponent's OwnHand becomes OpponentHand. Other locations such as Playground pass
		/// through unchanged.
		/// </summary>
		public static com.pelnerix.omg.data.CardLocation relativeToMe(com.pelnerix.omg.data.CardLocation cardLocation, int concernedFighter)
		{
			if (OmgMain.FightInfo.GetSide(concernedFighter).IsMine())
			{
				return cardLocation;
			}
			else
			{
				switch (cardLocation)
				{
					case com.pelnerix.omg.data.CardLocation.OpponentGraveyard:
						return com.pelnerix.omg.data.CardLocation.OwnGraveyard;
					case com.pelnerix.omg.data.CardLocation.OpponentHand:
						return com.pelnerix.omg.data.CardLocation.OwnHand;
					case com.pelnerix.omg.data.CardLocation.OpponentPile:
						return com.pelnerix.omg.data.CardLocation.OwnPile;
					case com.pelnerix.omg.data.CardLocation.OwnGraveyard:
						return com.pelnerix.omg.data.CardLocation.OpponentGraveyard;
					case com.pelnerix.omg.data.CardLocation.OwnHand:
						return com.pelnerix.omg.data.CardLocation.OpponentHand;
					case com.pelnerix.omg.data.CardLocation.OwnPile:
						return com.pelnerix.omg.data.CardLocation.OpponentPile;
					default:
						return cardLocation;
				}
			}
		}

		/// <summary>
		/// Returns the side of the player/player deck/player graveyard
		/// </summary>
		private static FightSide GetSide(com.pelnerix.omg.data.CardLocation cardLocation)
		{
			// Nowhere, Playground and any other location count as AlliedOrOpponent, so a move
			// between a side and the playground counts as crossing sides.
			switch (cardLocation)
			{
				case com.pelnerix.omg.data.CardLocation.OwnHand:
				case com.pelnerix.omg.data.CardLocation.OwnGraveyard:
				case com.pelnerix.omg.data.CardLocation.OwnPile:
					return FightSide.Allied;
				case com.pelnerix.omg.data.CardLocation.OpponentHand:
				case com.pelnerix.omg.data.CardLocation.OpponentGraveyard:
				case com.pelnerix.omg.data.CardLocation.OpponentPile:
					return FightSide.Opponent;
				default:
					return FightSide.AlliedOrOpponent;
			}
		}

		// ********************************************************************
		// Card creation
		// ********************************************************************

		private static CardView CreateCardView(CardMovedEvent evt, CardInstance cardInstance, Fighter owner)
		{
			// Create the card
			var cardView = OmgMain.PrefabFactory.CreateCardView(cardInstance, owner, null);
			// The card back comes from the owner's customisations. Usability is refreshed only for
			// cards owned by the local player, compared by fighter Index.
			cardView.SetCardBack(owner.Customisations.cardBack);

			if (owner.Index == OmgMain.FightInfo.Allied.Index)
			{
				OmgMain.FrontGameUI.PlayerHandView.RefreshCardUsability(cardView);
			}

			// The card needs a Context to exist
			var context = new ScriptContextCardView(evt, cardView);

			GameEventLogicExecutor.ContextStack.Push(context, evt);

			cardView.gameObject.SetActive(false);
			return cardView;
		}

		private static CardView CreateCardView(CardMovedEvent evt, TradingCardAsset tradingCard, Fighter owner)
		{
			var cardInstance = new CardInstance(evt.Card, tradingCard);
			return CreateCardView(evt, cardInstance, owner);
		}

		private static CardView GetCardFromDeck(CardMovedEvent evt, Fighter owner, TradingCardAsset tradingCard)
		{
			// Uses the instance the fighter already tracks for this card id, or a new one built
			// from the event's trading card when the deck has none.
			CardInstance cardInstance = owner.GetCardFromDeck(evt.Card);

			if (cardInstance == null)
			{
				cardInstance = new CardInstance(evt.Card, tradingCard);
			}

			return CreateCardView(evt, cardInstance, owner);
		}

		// ********************************************************************
		// Card tracking
		// ********************************************************************

		private static void AddCardToGraveyard(FightSide side, CardInstance cardInstance)
		{
			// Keeps three records in step: the fighter's graveyard data, the board pile and the
			// graveyard shown in the front UI.
			OmgMain.FightInfo.GetFighter(side).AddCardToGraveyard(cardInstance);
			OmgMain.Playground.Board.GetPile(side, BoardPile.PileType.Graveyard).AddCard();
			OmgMain.FrontGameUI.AddGraveyardCard(side, cardInstance);
		}

		private static void RemoveCardFromGraveyard(FightSide side, int cardInstanceId)
		{
			OmgMain.FightInfo.GetFighter(side).RemoveCardFromGraveyard(cardInstanceId);
			OmgMain.Playground.Board.GetPile(side, BoardPile.PileType.Graveyard).RemoveCard();
			OmgMain.FrontGameUI.RemoveGraveyardCard(side, cardInstanceId);
		}

		private static void AddCardToDeck(FightSide side)
		{
			// Deck moves touch only the board pile; the fighter's deck count is handled in
			// ExecuteImmediate.
			OmgMain.Playground.Board.GetPile(side, BoardPile.PileType.Deck).AddCard();
		}

		private static void RemoveCardFromDeck(FightSide side)
		{
			OmgMain.Playground.Board.GetPile(side, BoardPile.PileType.Deck).RemoveCard();
		}
	}
}
