/*
 * Holds the options for animating one card move between two locations and works out which stored
 * movement plays it. CreateContext reads the move event and its parent event; it may turn the
 * animation off, set a suffix that selects a card-specific movement, and pick the target on the
 * board. Compute then builds the identifier from start, end and suffix and looks it up in the
 * shared movement dictionary. Compute reads what CreateContext sets, so CreateContext must run
 * first to have any effect, and Key and Movement hold default values until Compute has run.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

// ReSharper disable once CheckNamespace
/// <summary>
/// The parameters of the card animation.
/// </summary>
public class CardAnimationParameter
{
    /// <summary>
    /// The card to animate. 
    /// </summary>
    public readonly CardView Card;

    /// <summary>
    /// The initial location of the card.
    /// </summary>
    public readonly com.pelnerix.omg.data.CardLocation Start;

    /// <summary>
    /// The final location of the card.
    /// </summary>
    public readonly com.pelnerix.omg.data.CardLocation End;

    /// <summary>
    /// Becomes the card-id part of the movement identifier. When it stays empty, the lookup uses
    /// only the start and end locations.
    /// </summary>
    public string AnimSuffix;

    /// <summary>
    /// Starts true. CreateContext and Compute can only narrow it, except in the area-effect branch,
    /// which can set it back to true.
    /// </summary>
    public bool DoAnimation;

    public CardTargetLocation PlaygroundCardTargetLocation;

    private CardMovementIdentifier m_key;
    private CardAnimationMovement m_movement;

    /// <summary>
    /// Initializes a new instance of the CardAnimationParameter class.
    /// </summary>
    /// <param name="card">The card to animate.</param>
    /// <param name="start">The initial location of the card.</param>
    /// <param name="end">The final location of the card.</param>
    public CardAnimationParameter(CardView card, com.pelnerix.omg.data.CardLocation start, com.pelnerix.omg.data.CardLocation end)
    {
        Card = card;
        Start = start;
        End = end;
        DoAnimation = true;
        AnimSuffix = string.Empty;
    }

    /// <summary>
    /// Gets the movement identifier.
    /// </summary>
    public CardMovementIdentifier Key { get { return m_key; } }

    /// <summary>
    /// Gets the movement to use.
    /// </summary>
    public CardAnimationMovement Movement { get { return m_movement; } }

    /// <summary>
    /// The branches are checked in order. A card-played parent event that matches this card returns
    /// early, and so does a move to or from the playground when a summon is found. Otherwise the
    /// area-effect checks below still run.
    /// </summary>
    public void CreateContext(CardMovedEvent evt, GameEvent parent)
    {
        CardToBePlayedEvent cardPlayed = parent as CardToBePlayedEvent;
        if (cardPlayed != null && (CardInstanceId)cardPlayed.Card == Card.CardInstanceId)
        {
            bool isMine = FightSideExtension.IsMine(OmgMain.FightInfo.GetSide(evt.ConcernedFighter));
            TradingCardAsset myTradingCard = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)cardPlayed.TradingCardId);
            bool isMyFighterCard = myTradingCard != null && myTradingCard.CardType == com.pelnerix.omg.data.CardType.FighterCard;
            // Animates only when the concerned fighter is not on the local side and the played
            // card is not a fighter card. An unknown trading card counts as not being a fighter
            // card.
            DoAnimation = !isMine && !isMyFighterCard;
            AnimSuffix = cardPlayed.TradingCardId.ToString();
            PlaygroundCardTargetLocation = GetCardTargetLocation(cardPlayed);
            return;
        }
        else if (Start == com.pelnerix.omg.data.CardLocation.Playground || End == com.pelnerix.omg.data.CardLocation.Playground)
        {
            SummonController summon = OmgMain.Playground.Board.GetSummonWithCardInstanceId(Card.CardInstanceId);
            if (null != summon)
            {
                AnimSuffix = summon.CardInstance.TradingCard.Id.ToString();
                PlaygroundCardTargetLocation = summon.GetCardTargetLocation();
                return;
            }
        }
        //card aoecard and multicardaoe last card to unboard
        if (parent.EventType == Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED)
        {
            var card = Card.TradingCard.CardData;
            // Area-effect tokens of the tile type that leave the board are moved without
            // animation.
            if (card.IsToken && card.CardType == com.pelnerix.omg.data.CardType.Aoe && ((com.pelnerix.omg.data.AoeCardData)card).AoeType == com.pelnerix.omg.data.AoeType.Tile)
            {
                DoAnimation = false;
            }
        }
        // Uses the fixed "aoe" suffix. Whether to animate depends only on finding an AoeController
        // for the concerned object, and this overwrites any earlier value of DoAnimation.
        if (parent.EventType == Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.A_O_E_ACTIVATED && Start == com.pelnerix.omg.data.CardLocation.Playground)
        {
            AnimSuffix = "aoe";
            int concernedInstance = (parent as AOEActivatedEvent).ConcernedFightObject;
            AoeController concernedAoe = OmgMain.Playground.Board.GetFightObject(concernedInstance) as AoeController;
            if (null != concernedAoe)
            {
                DoAnimation = true;
                PlaygroundCardTargetLocation = concernedAoe.GetCardTargetLocation();
            }
            else
            {
                DoAnimation = false;
            }

        }
    }

    /// <summary>
    /// Pass evt to apply the movement's sequence limit; with no event that check is skipped.
    /// </summary>
    public void Compute(CardMovedEvent evt = null)
    {
        m_key = new CardMovementIdentifier(Start, End, AnimSuffix);
        m_movement = OmgMain.CardMovementDictionnary.Get(m_key, false);
        // A missing movement always ends with DoAnimation false. It logs a warning only when an
        // animation was wanted.
        if (null == m_movement)
        {
            if (DoAnimation)
            {
                Debug.LogWarning("[CardAnimationController] No card movement for " + m_key);
                DoAnimation = false;
            }
        }
        else if (evt != null)
        {
            // For example, with SequenceIdx 3 and a limit of 2, the animation is turned off; with
            // a limit of 5, DoAnimation keeps its value.
            DoAnimation = DoAnimation && (evt.SequenceIdx < m_movement.SequenceIdxLimit);
        }
    }


    /// <summary>
    /// FIRST_PLAYER_GOD and SECOND_PLAYER_GOD map to sides 0 and 1; any location type other than the four handled
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    private static CardTargetLocationPlayable GetCardTargetLocation(CardToBePlayedEvent cardToBePlayedEvent)
    {
        switch (cardToBePlayedEvent.Location.LocType)
        {
            case Pelnerix.OMG.Games.Common.Location.Types.LocationType.FIRST_PLAYER_GOD:
                return new CardTargetGod(OmgMain.FightInfo.GetSide(0));
            case Pelnerix.OMG.Games.Common.Location.Types.LocationType.SECOND_PLAYER_GOD:
                return new CardTargetGod(OmgMain.FightInfo.GetSide(1));
            case Pelnerix.OMG.Games.Common.Location.Types.LocationType.CELL:
                Pelnerix.OMG.Games.Common.CellCoord eventCoord = cardToBePlayedEvent.Location.Cell;
                return new CardTargetCell(new Coords(eventCoord.X, eventCoord.Y));
            case Pelnerix.OMG.Games.Common.Location.Types.LocationType.ROW:
                Fighter fighter = OmgMain.FightInfo.GetFighter(cardToBePlayedEvent.ConcernedFighter);
                // For a ROW location, the target is the cell in front of the allied or enemy
                // column, on the event's row.
                int column = fighter == OmgMain.FightInfo.Allied
                    ? BoardHelper.GetInFrontOfDofusColumn(true)
                    : BoardHelper.GetInFrontOfDofusColumn(false);
                var row = cardToBePlayedEvent.Location.RowIndex;
                return new CardTargetCell(new Coords(column, row));
            default:
                throw new System.ArgumentOutOfRangeException();
        }
    }
}
