/*
 * Plays out a card being played by either side. Before-hooks run first, then the event's trading
 * card id is replaced with the one to display. Unless the client is reconnecting, the target
 * coordinates are resolved and the card's play script runs with a context pushed on the shared
 * ContextStack. For the opponent, the hand view may first be changed to match the revealed card,
 * and a spell preview is shown that a one-shot CARD_PLAYED callback later clears. After-hooks and
 * base.Execute run last.
 */
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.Events
{
	public class CardToBePlayedExecutor : EventExecutor<CardToBePlayedEvent>
	{
		private const float MinimumShowCardDuration = 2f;

		private static readonly CardToBePlayedExecutor m_instance = new CardToBePlayedExecutor();

		public static CardToBePlayedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override ScriptContext CreateScriptContext(CardToBePlayedEvent evt)
		{
			return new ScriptContext(evt);
		}

		protected override IEnumerator Execute(CardToBePlayedEvent evt, GameEvent parent)
		{
			if (null != OnBeforePlayed)
			{
				yield return GameSingleton.Instance.StartCoroutine(OnBeforePlayed(evt));
			}

			FightSide playingSide = OmgMain.FightInfo.GetSide(evt.ConcernedFighter);

			// The event's id is overwritten before anything reads it, so the opponent path's asset
			// lookup and DiceThrowExecutor's root-event lookup both see the replaced display id.
			evt.TradingCardId = OmgMain.MatchPrefabsFactory.getTradingCardIdToDisplay(playingSide, (com.pelnerix.omg.data.TradingCardId)evt.TradingCardId).Value;

			// During reconnection no card view is scripted or animated, but the before and after
			// hooks and base.Execute still run.
			if (ScriptManager.Reconnection == false)
			{
				Coords coords = null;
				// A cell gives exact coordinates. A row index alone is placed in the column in
				// front of the playing side's Dofus. With neither, coords stays null and a context
				// without a cell is built.
				if (evt.Location.HasCell)
				{
					coords = new Coords(evt.Location.Cell.X, evt.Location.Cell.Y);
				}
				else if (evt.Location.HasRowIndex)
				{
					int column = BoardHelper.GetInFrontOfDofusColumn(FightSide.Allied == playingSide);
					coords = new Coords(column, evt.Location.RowIndex);
				}

				GodView godView = OmgMain.Playground.GetAvatar(evt.ConcernedFighter);

				if (playingSide == FightSide.Opponent)
				{
					yield return OpponentPlayCard(evt, coords, godView);
				}
				else
				{
					yield return PlayerPlayCard(evt, coords, godView);
				}
			}

			if (null != OnAfterPlayed)
			{
				yield return GameSingleton.Instance.StartCoroutine(OnAfterPlayed(evt));
			}

			yield return base.Execute(evt, parent);
		}

		private IEnumerator PlayerPlayCard(CardToBePlayedEvent evt, Coords coords, GodView godView)
		{
			CardView playedCard = OmgMain.FrontGameUI.PlayerHandView.GetCardView(evt.Card);

			// A card missing from the player's hand ends the play with no context pushed and no
			// script run.
			if (null == playedCard)
			{
				yield break;
			}

			playedCard.gameObject.SetActive(false);

			ScriptContextCardToBePlayed context
				= null == coords
				? new ScriptContextCardToBePlayed(evt, playedCard, godView)
				: new ScriptContextCardToBePlayedOnCell(evt, playedCard, godView, coords.ToVector());

			// The context is pushed against this event so it can be fetched through
			// ContextStack.Get while the play script runs.
			GameEventLogicExecutor.ContextStack.Push(context, evt);

			yield return PlayCardCoroutine(context);

			ClearSpellDefinition(playedCard);
		}

		private IEnumerator OpponentPlayCard(CardToBePlayedEvent evt, Coords coords, GodView godView)
		{
			HandView opponentHand = OmgMain.FrontGameUI.OpponentHandView;

			CardView playedCard = opponentHand.GetCardView(evt.Card);

			if (null == playedCard)
			{
				yield break;
			}

			TradingCardAsset tradingCardAsset = GameSingleton.Instance.GetTradingCard(evt.TradingCardId);
			// When the view's asset differs from the played card, the view is updated in place if
			// the card type matches. Otherwise it is replaced in the hand by a new view that shows
			// the opponent's card back.
			if (null != tradingCardAsset && playedCard.TradingCard != tradingCardAsset)
			{
				Assets.Code.Game.Main.OpponentFighter opponent = OmgMain.FightInfo.Opponent;
				CardInstance cardInstance = new CardInstance(evt.Card, tradingCardAsset);

				if (playedCard.TradingCard.CardType == tradingCardAsset.CardType)
				{
					playedCard.SetCardInstance(cardInstance, opponent);
				}
				else
				{
					playedCard = OmgMain.PrefabFactory.CreateCardView(cardInstance, opponent);
					playedCard.SetCardBack(opponent.Customisations.cardBack);

					opponentHand.ReplaceCard(evt.Card, playedCard);
				}
			}

			ScriptContextCardToBePlayed context
				= null == coords
				? new ScriptContextCardToBePlayed(evt, playedCard, godView)
				: new ScriptContextCardToBePlayedOnCell(evt, playedCard, godView, coords.ToVector());

			GameEventLogicExecutor.ContextStack.Push(context, evt);

			// The spell preview is shown before the play script runs and is cleared by a one-shot
			// callback after the next CardPlayed event.
			if (null != tradingCardAsset && tradingCardAsset.CardType == com.pelnerix.omg.data.CardType.Spell)
			{
				yield return StartOpponentSpellPreview(evt, playedCard.CardInstance);
			}

			yield return PlayCardCoroutine(context);

			ClearSpellDefinition(playedCard);
		}

		/// <summary>
		/// Loads the model definition on demand before running the card's play script;
		/// ClearSpellDefinition unloads it for spells once this returns.
		/// </summary>
		private IEnumerator PlayCardCoroutine(ScriptContextCardToBePlayed context)
		{
			TradingCardAsset tradingCard = context.cardView.TradingCard;

			CardDataAsset cardData = tradingCard.CardDataAsset;
			if (null == cardData.ModelDefinition)
			{
				yield return cardData.LoadModelDefinition();
			}

			ScriptSequence script = cardData.CardPlayScript;
			if (script != null)
			{
				yield return OmgMain.ScriptManager.ExecuteScript(script, context);
			}
		}

		/// <summary>
		/// The clearing callback is registered before the preview is shown, so it is in place for
		/// the CARD_PLAYED event that follows.
		/// </summary>
		private IEnumerator StartOpponentSpellPreview(CardToBePlayedEvent evt, CardInstance cardInstance)
		{
			ExecutionCallback callback = new ExecutionCallback();
			callback.mode = ExecutionCallback.Mode.Once;
			callback.function = StopOpponentSpellPreview;
			GameEventLogicExecutor.Current.AddPostExecutionCallback(evt, Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.CARD_PLAYED, callback);

			yield return OmgMain.MatchTooltipFactory.DisplayOpponentSpellPreview(cardInstance);
		}

		private IEnumerator StopOpponentSpellPreview(GameEvent trigger)
		{
			// The clear runs as its own coroutine and is not waited on.
			GameSingleton.Instance.StartCoroutine(OmgMain.MatchTooltipFactory.ClearOpponentSpellPreview());
			yield break;
		}

		private static void ClearSpellDefinition(CardView playedCard)
		{
			// In asset bundle simulation mode, definitions are left loaded.
			if (com.pelnerix.omg.bundle.AssetBundleManager.simulationMode)
				return;

			if (playedCard.TradingCard.CardType == com.pelnerix.omg.data.CardType.Spell)
			{
				playedCard.TradingCard.CardDataAsset.UnloadModelDefinition();
			}
		}

		public event System.Func<CardToBePlayedEvent, IEnumerator> OnBeforePlayed;
		public event System.Func<CardToBePlayedEvent, IEnumerator> OnAfterPlayed;
	}
}
