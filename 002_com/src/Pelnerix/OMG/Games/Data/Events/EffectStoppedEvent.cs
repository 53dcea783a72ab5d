/*
 * Marks that an effect stopped. It carries no required data, only the optional related card
 * instance, related trading card and triggerer, plus any nested triggered events. Because no slot
 * is mandatory, the message constructor contains no presence checks that throw.
 */
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;
    
namespace Pelnerix.OMG.Games.Data.Events
{
    public class EffectStoppedEvent : GameEvent
    {
        /// <summary>
        /// Readonly and getter-only, so these keep their construction values; null means not
        /// supplied.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public EffectStoppedEvent(GameEventData proto)
        {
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
            // Unlike the direct constructor, this always yields a list, which is empty if no
            // children were sent.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Every parameter is optional, so a bare call gives all-null optional values and a null
        /// TriggeredEvents. Triggerer has no parameter here.
        /// </summary>
        public EffectStoppedEvent(IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
        
        public int? RelatedCardInstance{ get{ return m_relatedCardInstance; } }
        
        public int? RelatedTradingCard{ get{ return m_relatedTradingCard; } }
        
        public int? Triggerer{ get{ return m_triggerer; } }
        
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        
        /// <summary>
        /// Constant EFFECT_STOPPED tag.
        /// </summary>
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.EFFECT_STOPPED; } }
    }
}
