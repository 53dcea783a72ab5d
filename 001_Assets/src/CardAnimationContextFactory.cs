/*
 * Fills a card animation parameter from a card-moved event and the event that caused it. It
 * decides whether the move is animated, which animation suffix to use and where on the playground
 * the card points. The checks run in a fixed order: a card-to-be-played parent for this same card,
 * then a board summon for moves touching the playground, then a token copy on a draw, then an AOE
 * activation leaving the playground. The first three return when they match. When none matches,
 * the parameter keeps the values it already had.
 */
#region

using System;
using static Pelnerix.OMG.Games.Common.Location.Types;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events.GameEventData.Types;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;

#endregion

public static class CardAnimationContextFactory
{
    public static void CreateContext(this CardAnimationParameter param, CardMovedEvent evt, GameEvent parent)
    {
        var ctbEvt = parent as CardToBePlayedEvent;
        if (ctbEvt != null && ctbEvt.Card == param.Card.CardInstanceId)
        {
            // A played card is animated only for the opponent, and only when it is not an Aoe
            // card. Its suffix is the trading card id as text.
            var isMine = OmgMain.FightInfo.GetSide(evt.ConcernedFighter).IsMine();
            var card = GameSingleton.Instance.GetTradingCard((TradingCardId) ctbEvt.TradingCardId);
            var isGroundEffect = card != null && card.CardType == CardType.Aoe;
            param.DoAnimation = !isMine && !isGroundEffect;
            param.AnimSuffix = ctbEvt.TradingCardId.ToString();
            param.PlaygroundCardTargetLocation = GetCardTargetLocation(ctbEvt);
            return;
        }
        if (param.Start == CardLocation.Playground ||
            param.End == CardLocation.Playground)
        {
            // When no summon on the board holds this card instance, execution falls through to the
            // later checks.
            var summon = OmgMain.Playground.Board.GetSummonWithCardInstanceId(param.Card.CardInstanceId);
            if (null != summon)
            {
                param.AnimSuffix = summon.CardInstance.TradingCard.Id.ToString();
                param.PlaygroundCardTargetLocation = summon.GetCardTargetLocation();
                return;
            }
        }
        if (parent.EventType == EventType.CARD_DRAW)
        {
            /**
             * C'est la copie d'une invocation avec un AOE
             */
            var card = param.Card.TradingCard.CardData;
            // When a summon token whose AOE type is Summon is drawn, it is not animated.
            if (card.IsToken && card.CardType == CardType.Summon &&
                ((AoeCardData)card).AoeType == AoeType.Summon)
            {
                param.DoAnimation = false;
                return;
            }
        }
        if (parent.EventType == EventType.A_O_E_ACTIVATED && param.Start == CardLocation.Playground)
        {
            param.AnimSuffix = "aoe";
            var fo = OmgMain.Playground.Board.GetFightObject(((AOEActivatedEvent) parent).ConcernedFightObject);
            var aoe = fo as AoeController;
            // If the activated fight object is not an AoeController, the move is not animated,
            // although the "aoe" suffix is still set.
            if (null != aoe)
            {
                param.DoAnimation = true;
                param.PlaygroundCardTargetLocation = aoe.GetCardTargetLocation();
            }
            else
            {
                param.DoAnimation = false;
            }
        }
    }

    /// <summary>
    /// Converts the event's target location into a playground target. FIRST_PLAYER_GOD and
    /// SECOND_PLAYER_GOD map to the god of side 0 or side 1. CELL uses the given cell. ROW uses the
    /// column in front of the Dofus on the acting fighter's side, paired with the row index. Any
    /// other location type throws.
    /// </summary>
    private static CardTargetLocationPlayable GetCardTargetLocation(CardToBePlayedEvent cardToBePlayedEvent)
    {
        switch (cardToBePlayedEvent.Location.LocType)
        {
            case LocationType.FIRST_PLAYER_GOD:
                return new CardTargetGod(OmgMain.FightInfo.GetSide(0));
            case LocationType.SECOND_PLAYER_GOD:
                return new CardTargetGod(OmgMain.FightInfo.GetSide(1));
            case LocationType.CELL:
                var cell = cardToBePlayedEvent.Location.Cell;
                return new CardTargetCell(new Coords(cell.X, cell.Y));
            case LocationType.ROW:
                var concernedFighter = OmgMain.FightInfo.GetFighter(cardToBePlayedEvent.ConcernedFighter);
                var x = BoardHelper.GetInFrontOfDofusColumn(concernedFighter == OmgMain.FightInfo.Allied);
                var y = cardToBePlayedEvent.Location.RowIndex;
                return new CardTargetCell(new Coords(x, y));
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
