/*
 * Records damage dealt to a fight object, split into a life loss and an armor loss, along with the
 * damaging object and a silent flag. The message constructor requires Int1, Int2, both value
 * modifications and Bool1. It converts each value modification with Core.ValueModif.From. The
 * direct constructor instead takes ValueModif values that are already built.
 */
using System;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using System.Linq;
    
namespace Pelnerix.OMG.Games.Data.Events
{
    public class DamageEvent : GameEvent, WithConcernedFightObject
    {
        private int m_concernedFightObject;
        private Core.ValueModif m_lifeLoss;
        private Core.ValueModif m_armorLoss;
        private int m_damager;
        /// <summary>
        /// Read from Bool1 only after HasBool1 is confirmed, so an unset flag rejects the message
        /// instead of defaulting to false.
        /// </summary>
        private bool m_silent;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public DamageEvent(GameEventData proto)
        {
            if (!proto.HasInt1) throw new ArgumentException("concernedFightObject should be set");
            m_concernedFightObject = proto.Int1;
            // Damager comes from Int2, although the direct constructor takes it after the two
            // losses. Keep these mappings in step when editing either constructor.
            if (!proto.HasInt2) throw new ArgumentException("damager should be set");
            m_damager = proto.Int2;
            // Slot 1 is life loss and slot 2 is armor loss. Both have the same type, so swapping
            // the slots would exchange the two values without any error.
            if (!proto.HasValueModification1) throw new ArgumentException("lifeLoss should be set");
            m_lifeLoss = Core.ValueModif.From(proto.ValueModification1);
            if (!proto.HasValueModification2) throw new ArgumentException("armorLoss should be set");
            m_armorLoss = Core.ValueModif.From(proto.ValueModification2);
            if (!proto.HasBool1) throw new ArgumentException("silent should be set");
            m_silent = proto.Bool1;
            // Optional values are copied only when flagged present and otherwise stay null.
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
            // Nested triggered events are converted into a new list, which is empty when there are
            // none.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Triggerer has no parameter and remains null; triggeredEvents defaults to null, which
        /// leaves TriggeredEvents null.
        /// </summary>
        public DamageEvent(int concernedFightObject, Core.ValueModif lifeLoss, Core.ValueModif armorLoss, int damager, bool silent, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedFightObject = concernedFightObject;
            m_lifeLoss = lifeLoss;
            m_armorLoss = armorLoss;
            m_damager = damager;
            m_silent = silent;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }
        
        public int ConcernedFightObject { get { return m_concernedFightObject; } set { m_concernedFightObject = value; } }
        
        public Core.ValueModif LifeLoss { get { return m_lifeLoss; } set { m_lifeLoss = value; } }
        
        public Core.ValueModif ArmorLoss { get { return m_armorLoss; } set { m_armorLoss = value; } }
        
        public int Damager { get { return m_damager; } set { m_damager = value; } }
        
        public bool Silent { get { return m_silent; } set { m_silent = value; } }
        
        public int? RelatedCardInstance{ get{ return m_relatedCardInstance; } }
        
        public int? RelatedTradingCard{ get{ return m_relatedTradingCard; } }
        
        public int? Triggerer{ get{ return m_triggerer; } }
        
        public IList<GameEvent> TriggeredEvents { get { return m_triggeredEvents; } set { m_triggeredEvents = value; } }
        
        /// <summary>
        /// Constant DAMAGE tag.
        /// </summary>
        public GameEventData.Types.EventType EventType { get { return GameEventData.Types.EventType.DAMAGE; } }
    }
}
