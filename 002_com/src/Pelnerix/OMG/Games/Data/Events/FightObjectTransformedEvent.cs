/*
 * Records that a fight object was transformed. In the message path, the only required data is
 * which object, read from the Int1 slot of a GameEventData message; the other constructor takes it
 * directly. Like the other events, it carries optional related card instance, related trading card
 * and triggerer ids, plus the events it triggered, which are rebuilt recursively through
 * GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;



namespace Pelnerix.OMG.Games.Data.Events
{
    public class FightObjectTransformedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public FightObjectTransformedEvent(GameEventData proto)
        {
            // This is the one required slot; a message without Int1 is rejected with an
            // ArgumentException before anything else is read.
            if (!proto.HasInt1) { throw new ArgumentException("concernedFightObject should be set"); }
            m_concernedFightObject = proto.Int1;
            if (proto.HasRelatedTradingCardId) { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }
            if (proto.HasRelatedCardInstance) { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }
            if (proto.HasTriggerer) { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }
            // The factory result is gathered into a list, which is empty when the message has no
            // nested events.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// triggeredEvents defaults to null on this path. Triggerer has no parameter, so it remains
        /// null.
        /// </summary>
        public FightObjectTransformedEvent(int concernedFightObject, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        public int ConcernedFightObject
        {
            get { return m_concernedFightObject; }
            set { m_concernedFightObject = value; }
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
            get { return GameEventData.Types.EventType.FIGHT_OBJECT_TRANSFORMED; }
        }
    }
}
