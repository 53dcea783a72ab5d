/*
 * Records a fight object moving from one board cell to another, along with the kind of movement.
 * When read from a GameEventData message, the mover comes from Int1, the two cells come from
 * CellCoord1 and CellCoord2 through Coords.From, and the movement type comes from MovementType1.
 * The second constructor builds the event directly. Optional related ids and nested triggered
 * events follow the same pattern as the other events, with nested events rebuilt recursively
 * through GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;



namespace Pelnerix.OMG.Games.Data.Events
{
    public class FightObjectMovedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        private Coords m_from;
        private Coords m_to;
        private MovementType m_moveType;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public FightObjectMovedEvent(GameEventData proto)
        {
            if (!proto.HasInt1) { throw new ArgumentException("concernedFightObject should be set"); }
            m_concernedFightObject = proto.Int1;
            // From is checked and converted before To, so a message that lacks both cells fails
            // with the "from" message.
            if (!proto.HasCellCoord1) { throw new ArgumentException("from should be set"); }
            m_from = Coords.From(proto.CellCoord1);
            if (!proto.HasCellCoord2) { throw new ArgumentException("to should be set"); }
            m_to = Coords.From(proto.CellCoord2);
            if (!proto.HasMovementType1) { throw new ArgumentException("moveType should be set"); }
            m_moveType = proto.MovementType1;
            // An absent optional slot yields null, not whatever the accessor would return.
            if (proto.HasRelatedTradingCardId) { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }
            if (proto.HasRelatedCardInstance) { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }
            if (proto.HasTriggerer) { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }
            // Nested messages are rebuilt through the factory and collected into a list, which is
            // empty when there are none.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Here triggeredEvents may stay null, and Triggerer is never assigned, so it stays null.
        /// </summary>
        public FightObjectMovedEvent(int concernedFightObject, Coords from, Coords to, MovementType moveType, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_from = from;
            m_to = to;
            m_moveType = moveType;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        public int ConcernedFightObject
        {
            get { return m_concernedFightObject; }
            set { m_concernedFightObject = value; }
        }

        /// <summary>
        /// From and To are not compared anywhere here, so a move whose two cells are equal is
        /// accepted.
        /// </summary>
        public Coords From
        {
            get { return m_from; }
            set { m_from = value; }
        }

        public Coords To
        {
            get { return m_to; }
            set { m_to = value; }
        }

        public MovementType MoveType
        {
            get { return m_moveType; }
            set { m_moveType = value; }
        }

        public int? RelatedCardInstance
        {
            get { return m_relatedCardInstance; }
        }

        public int? RelatedTradingCard
        {
            get { return m_relatedTradingCard; }
        }

        public int? Triggerer
        {
            get { return m_triggerer; }
        }

        public IList<GameEvent> TriggeredEvents
        {
            get { return m_triggeredEvents; }
            set { m_triggeredEvents = value; }
        }

        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.FIGHT_OBJECT_MOVED; }
        }
    }
}
