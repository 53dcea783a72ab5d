using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Area effect put on the board, read from a game event message. Its generic slots Int1, Int2,
    /// Int3 and Uint1 carry the fight object, owner fighter, card instance and trading card, as in
    /// NewSummonEvent.
    /// </summary>
    public class NewAOEEvent : GameEvent, WithConcernedFightObject
    {
        private readonly int m_concernedFightObject;
        private readonly int m_ownerFighter;
        private readonly int m_cardInstanceId;
        private readonly uint m_tradingCardId;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        /// <summary>
        /// Int1, Int2, Int3 and Uint1 are required and are checked in that order, so the first
        /// missing one is named in the ArgumentException. Related ids and triggerer are optional.
        /// </summary>
        public NewAOEEvent(GameEventData proto)
        {
            if (!proto.HasInt1) { throw new ArgumentException("concernedFightObject should be set"); }
            m_concernedFightObject = proto.Int1;
            if (!proto.HasInt2) { throw new ArgumentException("ownerFighter should be set"); }
            m_ownerFighter = proto.Int2;
            if (!proto.HasInt3) { throw new ArgumentException("cardInstanceId should be set"); }
            m_cardInstanceId = proto.Int3;
            if (!proto.HasUint1) { throw new ArgumentException("tradingCardId should be set"); }
            m_tradingCardId = proto.Uint1;
            if (proto.HasRelatedTradingCardId) { m_relatedTradingCard = proto.RelatedTradingCardId; }
            if (proto.HasRelatedCardInstance) { m_relatedCardInstance = proto.RelatedCardInstance; }
            if (proto.HasTriggerer) { m_triggerer = proto.Triggerer; }
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        public int ConcernedFightObject
        {
            get { return m_concernedFightObject; }
        }

        public int OwnerFighter
        {
            get { return m_ownerFighter; }
        }

        public int CardInstanceId
        {
            get { return m_cardInstanceId; }
        }

        public uint TradingCardId
        {
            get { return m_tradingCardId; }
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

        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.NEW_A_O_E; }
        }
    }
}
