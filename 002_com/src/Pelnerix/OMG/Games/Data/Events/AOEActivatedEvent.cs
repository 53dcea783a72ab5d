/*
 * Records an area effect that was activated during a fight. It can be built from a GameEventData
 * message, which carries the fight object, trading card id and ally flag in the generic Int1,
 * Uint1 and Bool1 slots, or built directly from values in code. Nested triggered events are
 * converted recursively through GameEventFactory.FromProto, so a tree of messages becomes a tree
 * of event objects. EventType reports A_O_E_ACTIVATED whatever the field values are.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;



namespace Pelnerix.OMG.Games.Data.Events
{
    public class AOEActivatedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        private uint m_tradingCardId;
        private bool m_activatedByAlly;
        /// <summary>
        /// These three nullable fields are readonly, so only a constructor can set them. A null
        /// means that no value was supplied.
        /// </summary>
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public AOEActivatedEvent(GameEventData proto)
        {
            // Required slots are checked one after another, so the first missing slot decides
            // which ArgumentException is thrown, and no partly filled event is returned.
            if (!proto.HasInt1) { throw new ArgumentException("concernedFightObject should be set"); }
            m_concernedFightObject = proto.Int1;
            if (!proto.HasUint1) { throw new ArgumentException("tradingCardId should be set"); }
            m_tradingCardId = proto.Uint1;
            if (!proto.HasBool1) { throw new ArgumentException("activatedByAlly should be set"); }
            m_activatedByAlly = proto.Bool1;
            // An optional slot that is absent becomes null instead of being read, so callers can
            // tell an unset slot from a set one.
            if (proto.HasRelatedTradingCardId) { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }
            if (proto.HasRelatedCardInstance) { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }
            if (proto.HasTriggerer) { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }
            // Each nested message passes through the factory, and ToList gathers the results, so
            // this path yields a list, empty when no triggered events were sent.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Unlike the message path, triggeredEvents defaults to null here. There is no triggerer
        /// parameter, so Triggerer stays null for events built this way.
        /// </summary>
        public AOEActivatedEvent(int concernedFightObject, uint tradingCardId, bool activatedByAlly, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_tradingCardId = tradingCardId;
            m_activatedByAlly = activatedByAlly;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        public int ConcernedFightObject
        {
            get { return m_concernedFightObject; }
            set { m_concernedFightObject = value; }
        }

        public uint TradingCardId
        {
            get { return m_tradingCardId; }
            set { m_tradingCardId = value; }
        }

        public bool ActivatedByAlly
        {
            get { return m_activatedByAlly; }
            set { m_activatedByAlly = value; }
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
        /// This is a constant for the class, unaffected by any field or setter.
        /// </summary>
        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.A_O_E_ACTIVATED; }
        }
    }
}
