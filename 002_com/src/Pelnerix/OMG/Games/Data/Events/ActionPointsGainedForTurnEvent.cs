/*
 * Records a gain of action points tagged ACTION_POINTS_GAINED_FOR_TURN, for one fighter. The event
 * can be decoded from a GameEventData message or constructed directly. Decoding validates the two
 * required slots, copies the optional card and triggerer ids, and rebuilds nested child events
 * through GameEventFactory, which gives a tree of events. The fighter, modification and child list
 * can be replaced afterwards, while the ids are fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class ActionPointsGainedForTurnEvent : GameEvent, WithConcernedFighter
    {
        private int m_concernedFighter;

        private ValueModif m_modif;

        /// <summary>
        /// Readonly: only the constructors below assign these ids, and no setter exists for them.
        /// </summary>
        private readonly int? m_relatedCardInstance;

        private readonly int? m_relatedTradingCard;

        private readonly int? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;

        /// <summary>
        /// The fighter comes from Int1 and the modification from ValueModification1. A message
        /// lacking either one throws ArgumentException, and nothing after the failed check runs.
        /// </summary>
        public ActionPointsGainedForTurnEvent(global::Pelnerix.OMG.Games.Events.GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFighter should be set");
            }
            m_concernedFighter = proto.Int1;
            if (!proto.HasValueModification1)
            {
                throw new ArgumentException("modif should be set");
            }
            m_modif = ValueModif.From(proto.ValueModification1);
            // Each optional id is taken only when the message flags it as present, otherwise it is
            // null, so an unset field is never read as a real id.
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
            // Children are decoded one by one through GameEventFactory.FromProto and collected
            // into a new list. An empty child set gives an empty list, not null.
            m_triggeredEvents = (from etdp in proto.TriggeredEventsList
                                 select GameEventFactory.FromProto(etdp)).ToList();
        }

        /// <summary>
        /// Built this way, the triggerer is always null since no parameter carries it. The child
        /// list is null when none is given, so readers must allow for both null and empty lists.
        /// </summary>
        public ActionPointsGainedForTurnEvent(int concernedFighter, ValueModif modif, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = default(int?), int? relatedTradingCard = default(int?))
        {
            m_concernedFighter = concernedFighter;
            m_modif = modif;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        public int ConcernedFighter
        {
            get
            {
                return m_concernedFighter;
            }
            set
            {
                m_concernedFighter = value;
            }
        }

        public ValueModif Modif
        {
            get
            {
                return m_modif;
            }
            set
            {
                m_modif = value;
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
                return global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.ACTION_POINTS_GAINED_FOR_TURN;
            }
        }
    }
}
