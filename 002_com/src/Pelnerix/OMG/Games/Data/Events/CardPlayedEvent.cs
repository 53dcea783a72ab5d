/*
 * Records that a fighter played a card, as a game event built either from a GameEventData message
 * or from explicit values. The message must supply Int1 for the fighter and Int2 for the card. The
 * related card instance, related trading card and triggerer are optional. Nested triggered events
 * are converted through GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;
    
namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardPlayedEvent : GameEvent, WithConcernedFighter
    {
        private int m_concernedFighter;
        private int m_card;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public CardPlayedEvent(GameEventData proto)
        {
            // Int1 is checked before Int2, so a message missing both reports the concernedFighter
            // error.
            if (!proto.HasInt1) throw new ArgumentException("concernedFighter should be set");
            m_concernedFighter = proto.Int1;
            if (!proto.HasInt2) throw new ArgumentException("card should be set");
            m_card = proto.Int2;
            // Each optional value is copied only when its Has flag is set and is otherwise left
            // null.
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
            // This always yields a list, which is empty if the message has no triggered events.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// triggeredEvents defaults to null, so TriggeredEvents may be null here, unlike on the
        /// message path. Triggerer is not a parameter and remains null.
        /// </summary>
        public CardPlayedEvent(int concernedFighter, int card, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFighter = concernedFighter;
            m_card = card;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
        
        public int ConcernedFighter { get { return m_concernedFighter; } set { m_concernedFighter = value; } }
        
        public int Card { get { return m_card; } set { m_card = value; } }
        
        public int? RelatedCardInstance{ get{ return m_relatedCardInstance; } }
        
        public int? RelatedTradingCard{ get{ return m_relatedTradingCard; } }
        
        public int? Triggerer{ get{ return m_triggerer; } }
        
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        
        /// <summary>
        /// Constant CARD_PLAYED tag, independent of field values.
        /// </summary>
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.CARD_PLAYED; } }
    }
}
