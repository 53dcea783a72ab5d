/*
 * Describes a card that a fighter is about to play, carrying a root id, the card instance, its
 * trading card id and a location. It can be rebuilt from a GameEventData message or constructed
 * directly. The message must supply Int1 to Int3, Uint1 and Location1. Optional related-card and
 * triggerer values and nested triggered events are handled as in the other event classes of this
 * namespace.
 */
using System;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;
    
namespace Pelnerix.OMG.Games.Data.Events
{
    public class CardToBePlayedEvent : GameEvent, WithConcernedFighter, WithRootId
    {
        /// <summary>
        /// Backs WithRootId and is read from Int1. This shifts the fighter to Int2 and the card to
        /// Int3, compared with CardPlayedEvent, where the fighter is Int1.
        /// </summary>
        private int m_rootId;
        private int m_concernedFighter;
        private int m_card;
        private uint m_tradingCardId;
        private Common.Location m_location;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public CardToBePlayedEvent(GameEventData proto)
        {
            // Checks run in slot order, so a message missing several required values fails on the
            // first, starting with rootId.
            if (!proto.HasInt1) throw new ArgumentException("rootId should be set");
            m_rootId = proto.Int1;
            if (!proto.HasInt2) throw new ArgumentException("concernedFighter should be set");
            m_concernedFighter = proto.Int2;
            if (!proto.HasInt3) throw new ArgumentException("card should be set");
            m_card = proto.Int3;
            if (!proto.HasUint1) throw new ArgumentException("tradingCardId should be set");
            m_tradingCardId = proto.Uint1;
            // Location1 is presence-checked, so a message without it is rejected even when every
            // integer slot is present.
            if (!proto.HasLocation1) throw new ArgumentException("location should be set");
            m_location = proto.Location1;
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
            // Converted into a fresh list, so this is never null on the message path and is empty
            // when no children were sent.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// There is no triggerer parameter, so Triggerer stays null. Leaving triggeredEvents at its
        /// default makes TriggeredEvents null.
        /// </summary>
        public CardToBePlayedEvent(int rootId, int concernedFighter, int card, uint tradingCardId, Common.Location location, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_rootId = rootId;
            m_concernedFighter = concernedFighter;
            m_card = card;
            m_tradingCardId = tradingCardId;
            m_location = location;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
        
        /// <summary>
        /// Unlike the optional values, the root id and the other core fields have setters and can
        /// be reassigned after construction.
        /// </summary>
        public int RootId { get { return m_rootId; } set { m_rootId = value; } }
        
        public int ConcernedFighter { get { return m_concernedFighter; } set { m_concernedFighter = value; } }
        
        public int Card { get { return m_card; } set { m_card = value; } }
        
        public uint TradingCardId { get { return m_tradingCardId; } set { m_tradingCardId = value; } }
        
        public Common.Location Location { get { return m_location; } set { m_location = value; } }
        
        public int? RelatedCardInstance{ get{ return m_relatedCardInstance; } }
        
        public int? RelatedTradingCard{ get{ return m_relatedTradingCard; } }
        
        public int? Triggerer{ get{ return m_triggerer; } }
        
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        
        /// <summary>
        /// Constant CARD_TO_BE_PLAYED tag.
        /// </summary>
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.CARD_TO_BE_PLAYED; } }
    }
}
