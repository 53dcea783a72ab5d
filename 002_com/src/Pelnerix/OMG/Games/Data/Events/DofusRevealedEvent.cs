/*
 * Records that a dofus of a given type was revealed on a fight object. The message constructor
 * requires Int1 for the object and Int2 for the type, and throws ArgumentException naming the
 * first missing one. Optional related-card and triggerer values are copied only when present.
 * Nested triggered events are converted through GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;
    
namespace Pelnerix.OMG.Games.Data.Events
{
    public class DofusRevealedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        /// <summary>
        /// Plain integer taken from Int2; no range validation is done on it here.
        /// </summary>
        private int m_dofusType;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public DofusRevealedEvent(GameEventData proto)
        {
            if (!proto.HasInt1) throw new ArgumentException("concernedFightObject should be set");
            m_concernedFightObject = proto.Int1;
            if (!proto.HasInt2) throw new ArgumentException("dofusType should be set");
            m_dofusType = proto.Int2;
            // Each optional value stays null unless its Has flag is set.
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
            // Produces a fresh list, which is empty when the message lists no children.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Triggerer cannot be set through this constructor and stays null. Omitting
        /// triggeredEvents leaves TriggeredEvents null.
        /// </summary>
        public DofusRevealedEvent(int concernedFightObject, int dofusType, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_dofusType = dofusType;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
        
        public int ConcernedFightObject { get { return m_concernedFightObject; } set { m_concernedFightObject = value; } }
        
        public int DofusType { get { return m_dofusType; } set { m_dofusType = value; } }
        
        public int? RelatedCardInstance{ get{ return m_relatedCardInstance; } }
        
        public int? RelatedTradingCard{ get{ return m_relatedTradingCard; } }
        
        public int? Triggerer{ get{ return m_triggerer; } }
        
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        
        /// <summary>
        /// Constant DOFUS_REVEALED tag.
        /// </summary>
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.DOFUS_REVEALED; } }
    }
}
