/*
 * Records that one family was added to or removed from a fight object, as a game event exposed
 * through WithConcernedFightObject. The protobuf constructor requires Int1 (the concerned fight
 * object), Int2 (the family id) and Bool1 (the added flag), and throws ArgumentException at the
 * first one that is missing. Optional related ids and the triggerer are copied only when their
 * presence flags are set, and nested events are rebuilt through GameEventFactory.FromProto. The
 * value-based constructor leaves the triggerer null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    ///     Fired when the families of a fighter are modified.
    /// </summary>
    public class SummonFamiliesModifiedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        private int m_familyId;
        /// <summary>
        /// Each event describes one family change; the Added flag holds the direction of that
        /// change.
        /// </summary>
        private bool m_added;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        /// <summary>
        ///     Build a SummonFamiliesModifiedEvent from a protobuf struct.
        /// </summary>
        public SummonFamiliesModifiedEvent(GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;

            if (!proto.HasInt2)
            {
                throw new ArgumentException("familyId should be set");
            }
            m_familyId = proto.Int2;

            // Bool1 needs its own presence check because an unset bool would otherwise read as
            // false, which is a valid value for added.
            if (!proto.HasBool1)
            {
                throw new ArgumentException("added should be set");
            }
            m_added = proto.Bool1;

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
            // An empty TriggeredEventsList yields an empty list; a nested event that fails its own
            // checks makes this constructor throw too.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        ///     Build a SummonFamiliesModifiedEvent
        /// </summary>
        public SummonFamiliesModifiedEvent(
            int concernedFightObject,
            int familyId,
            bool added,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_familyId = familyId;
            m_added = added;
            // triggeredEvents may stay null here, so consumers cannot assume a list the way they
            // can for proto-built events.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        public int ConcernedFightObject
        {
            get { return m_concernedFightObject; }
            set { m_concernedFightObject = value; }
        }

        public int FamilyId
        {
            get { return m_familyId; }
            set { m_familyId = value; }
        }

        public bool Added
        {
            get { return m_added; }
            set { m_added = value; }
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
            get { return GameEventData.Types.EventType.SUMMON_FAMILIES_MODIFIED; }
        }
    }
}
