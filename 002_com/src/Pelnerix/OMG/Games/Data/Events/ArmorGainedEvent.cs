/*
 * Records that a fight object gained armor, as a game event holding the object, the value
 * modification, optional card and triggerer ids, and its child events. It is built either by
 * decoding a GameEventData message, where missing required slots throw and children are rebuilt
 * through GameEventFactory, or by direct construction. EventType always returns ARMOR_GAINED.
 * Unlike the action point events it concerns a fight object rather than a fighter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class ArmorGainedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;

        private ValueModif m_value;

        /// <summary>
        /// Only the constructors write these readonly ids. ConcernedFightObject, Value and
        /// TriggeredEvents remain settable afterwards.
        /// </summary>
        private readonly int? m_relatedCardInstance;

        private readonly int? m_relatedTradingCard;

        private readonly int? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;

        /// <summary>
        /// Int1 must carry the fight object and ValueModification1 the armor change. A message
        /// missing either one throws ArgumentException at once.
        /// </summary>
        public ArmorGainedEvent(global::Pelnerix.OMG.Games.Events.GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;
            if (!proto.HasValueModification1)
            {
                throw new ArgumentException("value should be set");
            }
            m_value = ValueModif.From(proto.ValueModification1);
            // For each optional id, a false Has flag gives null and a true one copies the value,
            // keeping absence distinct from zero.
            if (proto.HasRelatedTradingCardId)
            {
                m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            else
            {
                m_relatedTradingCard = default(int?);
            }
            if (proto.HasRelatedCardInstance)
            {
                m_relatedCardInstance = proto.RelatedCardInstance;
            }
            else
            {
                m_relatedCardInstance = default(int?);
            }
            if (proto.HasTriggerer)
            {
                m_triggerer = proto.Triggerer;
            }
            else
            {
                m_triggerer = default(int?);
            }
            // Nested messages are decoded by GameEventFactory.FromProto, which may recurse. The
            // list exists even when the message has no children, and is then empty.
            m_triggeredEvents = (from etdp in proto.TriggeredEventsList
                                 select GameEventFactory.FromProto(etdp)).ToList();
        }

        /// <summary>
        /// The triggerer has no parameter and stays null. A missing triggeredEvents argument leaves
        /// TriggeredEvents null, unlike the decoding constructor.
        /// </summary>
        public ArmorGainedEvent(int concernedFightObject, ValueModif value, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = default(int?), int? relatedTradingCard = default(int?))
        {
            m_concernedFightObject = concernedFightObject;
            m_value = value;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        public int ConcernedFightObject
        {
            get
            {
                return m_concernedFightObject;
            }
            set
            {
                m_concernedFightObject = value;
            }
        }

        public ValueModif Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        public int? RelatedCardInstance
        {
            get
            {
                return m_relatedCardInstance;
            }
        }

        public int? RelatedTradingCard
        {
            get
            {
                return m_relatedTradingCard;
            }
        }

        public int? Triggerer
        {
            get
            {
                return m_triggerer;
            }
        }

        public IList<GameEvent> TriggeredEvents
        {
            get
            {
                return m_triggeredEvents;
            }
            set
            {
                m_triggeredEvents = value;
            }
        }

        public global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType EventType
        {
            get
            {
                return global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.ARMOR_GAINED;
            }
        }
    }
}
