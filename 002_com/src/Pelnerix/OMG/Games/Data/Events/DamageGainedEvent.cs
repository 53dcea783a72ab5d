/*
 * Records a fight object gaining damage by a value modification, as a game event built from a
 * GameEventData message or from explicit values. The message must carry Int1 for the object and
 * ValueModification1, which is converted with Core.ValueModif.From. Related-card, triggerer and
 * triggered-event handling matches the other event classes of this namespace.
 */
using System;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;
    
namespace Pelnerix.OMG.Games.Data.Events
{
    public class DamageGainedEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        private Core.ValueModif m_value;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public DamageGainedEvent(GameEventData proto)
        {
            if (!proto.HasInt1) throw new ArgumentException("concernedFightObject should be set");
            m_concernedFightObject = proto.Int1;
            // Checked after Int1, so a message missing both fails on concernedFightObject first.
            if (!proto.HasValueModification1) throw new ArgumentException("value should be set");
            m_value = Core.ValueModif.From(proto.ValueModification1);
            // Absent optional values leave their fields null.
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
            // Always a new list on this path, possibly empty.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Takes a ValueModif that is already built rather than the message form. Triggerer is left
        /// null, and TriggeredEvents is null unless a list is passed.
        /// </summary>
        public DamageGainedEvent(int concernedFightObject, Core.ValueModif value, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_value = value;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
        
        public int ConcernedFightObject { get { return m_concernedFightObject; } set { m_concernedFightObject = value; } }
        
        /// <summary>
        /// Value is settable after construction, whereas the related-card and triggerer values are
        /// not.
        /// </summary>
        public Core.ValueModif Value { get { return m_value; } set { m_value = value; } }
        
        public int? RelatedCardInstance{ get{ return m_relatedCardInstance; } }
        
        public int? RelatedTradingCard{ get{ return m_relatedTradingCard; } }
        
        public int? Triggerer{ get{ return m_triggerer; } }
        
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        
        /// <summary>
        /// Constant DAMAGE_GAINED tag.
        /// </summary>
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.DAMAGE_GAINED; } }
    }
}
