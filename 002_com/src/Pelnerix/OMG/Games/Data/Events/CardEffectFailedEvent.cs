/*
 * Records that a card effect failed, as a game event that carries only optional card and triggerer
 * ids and a list of child events. It can be decoded from a GameEventData message, with children
 * rebuilt through GameEventFactory, or created directly. EventType returns the CARD_EFFECT_FAILED
 * tag.
 */
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardEffectFailedEvent : GameEvent
    {
        private readonly int? m_relatedCardInstance;

        private readonly int? m_relatedTradingCard;

        private readonly int? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;

        /// <summary>
        /// No field here is required, so no presence check in this constructor throws. Each
        /// optional id is null when its Has flag is false.
        /// </summary>
        public CardEffectFailedEvent(global::Pelnerix.OMG.Games.Events.GameEventData proto)
        {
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
            // Children are decoded recursively through GameEventFactory.FromProto. The result is
            // always a list, empty when the message has none.
            m_triggeredEvents = (from etdp in proto.TriggeredEventsList
                                 select GameEventFactory.FromProto(etdp)).ToList();
        }

        /// <summary>
        /// Every parameter is optional, so new CardEffectFailedEvent() gives null ids and a null
        /// child list. The triggerer has no parameter and is always null on this path.
        /// </summary>
        public CardEffectFailedEvent(IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = default(int?), int? relatedTradingCard = default(int?))
        {
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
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
                return global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.CARD_EFFECT_FAILED;
            }
        }
    }
}
