/*
 * Records a use of a fighter's AP reserve as a game event. It carries a root id, the concerned
 * fighter and a fight object, and exposes them through the WithRootId and WithConcernedFighter
 * interfaces. The protobuf constructor maps Int1, Int2 and Int3 to those three required fields and
 * throws ArgumentException at the first one that is missing. Optional ids are copied only when
 * flagged, and nested events are rebuilt through GameEventFactory.FromProto. The value-based
 * constructor never sets the triggerer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    ///     Fired when the fighter's AP reserve is used.
    /// </summary>
    public class APReserveUsedEvent : GameEvent, WithConcernedFighter, WithRootId
    {
        /// <summary>
        /// The three required ints are mutable through their properties after construction; the
        /// related ids and triggerer are fixed once constructed.
        /// </summary>
        private int m_rootId;
        private int m_concernedFighter;
        private int m_fightObject;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        /// <summary>
        ///     Build an APReserveUsedEvent from a protobuf struct.
        /// </summary>
        public APReserveUsedEvent(GameEventData proto)
        {
            if (!proto.HasInt1)
            {
                throw new ArgumentException("rootId should be set");
            }
            // Checks run in field order, so a proto missing both Int2 and Int3 throws with the
            // concernedFighter message and never reaches the fightObject check.
            m_rootId = proto.Int1;

            if (!proto.HasInt2)
            {
                throw new ArgumentException("concernedFighter should be set");
            }
            m_concernedFighter = proto.Int2;

            if (!proto.HasInt3)
            {
                throw new ArgumentException("fightObject should be set");
            }
            m_fightObject = proto.Int3;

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
            // Rebuilding is recursive: a nested event that is itself missing a required field
            // throws while this outer event is being built.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        ///     Build an APReserveUsedEvent
        /// </summary>
        public APReserveUsedEvent(
            int rootId,
            int concernedFighter,
            int fightObject,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            m_rootId = rootId;
            m_concernedFighter = concernedFighter;
            m_fightObject = fightObject;
            // When triggeredEvents is omitted it stays null, unlike the proto path, which always
            // produces a list.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        /// <summary>
        /// RootId and ConcernedFighter back the WithRootId and WithConcernedFighter interfaces
        /// declared on the class.
        /// </summary>
        public int RootId
        {
            get { return m_rootId; }
            set { m_rootId = value; }
        }

        public int ConcernedFighter
        {
            get { return m_concernedFighter; }
            set { m_concernedFighter = value; }
        }

        public int FightObject
        {
            get { return m_fightObject; }
            set { m_fightObject = value; }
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
            get { return GameEventData.Types.EventType.A_P_RESERVE_USED; }
        }
    }
}
