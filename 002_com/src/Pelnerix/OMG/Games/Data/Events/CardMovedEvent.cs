/*
 * Represents a card moving from one location to another for a fighter, as a game event that can be
 * rebuilt from a GameEventData message or built from explicit values. The message constructor
 * reads fixed generic slots and rejects the message when a required slot is missing. It copies the
 * optional related-card and triggerer values only when they are present. It converts each nested
 * triggered event message through GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;
    
namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardMovedEvent : GameEvent, WithConcernedFighter
    {
        private int m_concernedFighter;
        private int m_card;
        private uint m_tradingCard;
        private int m_cardLocationFrom;
        private int m_cardLocationTo;
        private int m_sequenceIdx;
        /// <summary>
        /// These are readonly with getter-only properties, so the three optional values are fixed
        /// at construction; null means the message or caller supplied none.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        /// <summary>
        /// Child events caused by this move. This is null when the direct constructor gets no list,
        /// but the message constructor always sets a list.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

        public CardMovedEvent(GameEventData proto)
        {
            // Required slots are checked in the order Int1 to Int5, then Uint1, so the exception
            // names the first missing one. For example, a message lacking both Int3 and Uint1
            // fails with the cardLocationFrom message.
            if (!proto.HasInt1) throw new ArgumentException("concernedFighter should be set");
            m_concernedFighter = proto.Int1;
            if (!proto.HasInt2) throw new ArgumentException("card should be set");
            m_card = proto.Int2;
            if (!proto.HasInt3) throw new ArgumentException("cardLocationFrom should be set");
            m_cardLocationFrom = proto.Int3;
            if (!proto.HasInt4) throw new ArgumentException("cardLocationTo should be set");
            m_cardLocationTo = proto.Int4;
            if (!proto.HasInt5) throw new ArgumentException("sequenceIdx should be set");
            m_sequenceIdx = proto.Int5;
            if (!proto.HasUint1) throw new ArgumentException("tradingCard should be set");
            m_tradingCard = proto.Uint1;
            // An optional value stays null when its Has flag is false, which keeps an absent value
            // apart from a present zero.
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
            // ToList materialises the converted children into a new list, so an empty message list
            // gives an empty list rather than null.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Parameter order differs from the message slot order: tradingCard comes third here but is
        /// read from Uint1. There is no triggerer parameter, so Triggerer stays null for events
        /// built this way.
        /// </summary>
        public CardMovedEvent(int concernedFighter, int card, uint tradingCard, int cardLocationFrom, int cardLocationTo, int sequenceIdx, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFighter = concernedFighter;
            m_card = card;
            m_tradingCard = tradingCard;
            m_cardLocationFrom = cardLocationFrom;
            m_cardLocationTo = cardLocationTo;
            m_sequenceIdx = sequenceIdx;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
        
        /// <summary>
        /// The core fields have setters and can change after construction, unlike the related-card
        /// and triggerer values.
        /// </summary>
        public int ConcernedFighter { get { return m_concernedFighter; } set { m_concernedFighter = value; } }
        
        public int Card { get { return m_card; } set { m_card = value; } }
        
        public uint TradingCard { get { return m_tradingCard; } set { m_tradingCard = value; } }
        
        public int CardLocationFrom { get { return m_cardLocationFrom; } set { m_cardLocationFrom = value; } }
        
        public int CardLocationTo { get { return m_cardLocationTo; } set { m_cardLocationTo = value; } }
        
        public int SequenceIdx { get { return m_sequenceIdx; } set { m_sequenceIdx = value; } }
        
        public int? RelatedCardInstance{ get{ return m_relatedCardInstance; } }
        
        public int? RelatedTradingCard{ get{ return m_relatedTradingCard; } }
        
        public int? Triggerer{ get{ return m_triggerer; } }
        
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        
        /// <summary>
        /// Fixed tag for this event kind; it does not depend on any field.
        /// </summary>
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.CARD_MOVED; } }
    }
}
