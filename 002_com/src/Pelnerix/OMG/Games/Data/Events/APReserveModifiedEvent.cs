/*
 * Records a change to a fight object's AP reserve as a game event, either decoded from a protobuf
 * GameEventData message or built directly from values. The protobuf constructor requires Int1 (the
 * fight object) and ValueModification1, and throws ArgumentException if either is missing. It
 * copies the optional trading card, card instance and triggerer ids only when their presence flags
 * are set, and rebuilds nested triggered events recursively through GameEventFactory.FromProto.
 * The value-based constructor has no triggerer parameter, so Triggerer is always null on that
 * path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    ///     Fired when the fighter's AP reserve is modified.
    /// </summary>
    public class APReserveModifiedEvent : GameEvent
    {
        private int m_fightObject;
        private ValueModif m_value;
        /// <summary>
        /// These ids are readonly and nullable: only a constructor can set them, and they stay null
        /// when the source omits them.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        /// <summary>
        ///     Build an APReserveModifiedEvent from a protobuf struct.
        /// </summary>
        public APReserveModifiedEvent(GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("fightObject should be set");
            }
            // The fight object check runs before the value check, so a proto lacking both reports
            // the fight object error.
            m_fightObject = proto.Int1;

            if (!proto.HasValueModification1)
            {
                throw new ArgumentException("value should be set");
            }
            m_value = ValueModif.From(proto.ValueModification1);
            
            if (proto.HasRelatedTradingCardId)
            {
                m_relatedTradingCard = proto.RelatedTradingCardId;
            }

            if (proto.HasRelatedCardInstance)
            {
                m_relatedCardInstance = proto.RelatedCardInstance;
            }
            if (proto.HasTriggerer)
            {
                m_triggerer = proto.Triggerer;
            }
            // Each nested proto is turned into its concrete event by the factory; an empty
            // TriggeredEventsList gives an empty list.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        ///     Build an APReserveModifiedEvent
        /// </summary>
        public APReserveModifiedEvent(
            int fightObject,
            ValueModif value,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            m_fightObject = fightObject;
            m_value = value;
            // triggeredEvents defaults to null here, whereas the proto path always builds a list,
            // so readers of TriggeredEvents must allow for null.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        public int FightObject
        {
            get { return m_fightObject; }
            set { m_fightObject = value; }
        }

        public ValueModif Value
        {
            get { return m_value; }
            set { m_value = value; }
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

        /// <summary>
        /// The kind tag is fixed for this class and does not depend on any field value.
        /// </summary>
        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.A_P_RESERVE_MODIFIED; }
        }
    }
}
