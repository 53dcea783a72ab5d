/*
 * Holds a game event in which an evolutive card gained experience: the concerned fight object, the
 * evolutive card id and the xp amount. It also carries optional ids for the card instance, trading
 * card and triggering fight object, and the events it set off. From a GameEventData message, Int1,
 * Int2 and Uint1 are all required, and each missing one throws ArgumentException. Optional ids are
 * copied only when their presence flag is set, and nested events are rebuilt one by one through
 * GameEventFactory.FromProto. EventType always answers EVOLUTIVE_CARD_XP_GAINED.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class EvolutiveCardXpGainedEvent : GameEvent, WithConcernedFightObject
    {
        
        
        private int m_concernedFightObject;
        /// <summary>
        /// Unsigned because it comes from the message's Uint1 field.
        /// </summary>
        private uint m_evolutiveCardId;
        private int m_xp;
        
		// CardInstance from which this event is the consequence (if exists)
		private readonly int? m_relatedCardInstance;
		
		// TradingCardId from which this event is the consequence (if exists)
		private readonly int? m_relatedTradingCard;
		
    	// ID of the source fight object who triggered this event
    	private readonly int? m_triggerer;
    	// List of the events triggered by this event with an ordered priority
    	private IList<GameEvent> m_triggeredEvents;
    	
        public EvolutiveCardXpGainedEvent(GameEventData proto)
        {
            //position of concernedFightObject
            if (!proto.HasInt1)
            {
            	throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;
            //position of xp
            if (!proto.HasInt2)
            {
            	throw new ArgumentException("xp should be set");
            }
            // Xp is read from Int2 before the card id, but the value constructor takes the card id
            // before xp. For example, a message with Int1 = 4, Int2 = 30 and Uint1 = 7 matches new
            // EvolutiveCardXpGainedEvent(4, 7u, 30).
            m_xp = proto.Int2;
            //position of evolutiveCardId
            if (!proto.HasUint1)
            {
            	throw new ArgumentException("evolutiveCardId should be set");
            }
            // Uint1 carries the evolutive card id, and its presence is checked last among the
            // required fields.
            m_evolutiveCardId = proto.Uint1;
            //position of relatedTradingCardId
            if (proto.HasRelatedTradingCardId)
            {
            	m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            else
            {
            	// Absent optional ids are stored as null, so "not set" stays distinct from zero.
            	m_relatedTradingCard = null;
            }
            //position of relatedCardInstance
            if (proto.HasRelatedCardInstance)
            {
                m_relatedCardInstance = proto.RelatedCardInstance;
            }
            else
            {
                m_relatedCardInstance = null;
            }
            //position of triggerer
            if (proto.HasTriggerer)
            {
                m_triggerer = proto.Triggerer;
            }
            else
            {
                m_triggerer = null;
            }
            //position of triggeredEvents
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }
        /// <summary>
        /// Triggerer is not a parameter and stays null. triggeredEvents defaults to null, whereas
        /// the message path always yields a list, which is empty when there are no nested events.
        /// </summary>
        public EvolutiveCardXpGainedEvent(int concernedFightObject, uint evolutiveCardId, int xp, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
        	this.m_concernedFightObject = concernedFightObject;
        	this.m_evolutiveCardId = evolutiveCardId;
        	this.m_xp = xp;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
        public int ConcernedFightObject
        {
            get
            {
                return this.m_concernedFightObject;
            }
            set
            {
                this.m_concernedFightObject = value;
            }
        }
        public uint EvolutiveCardId
        {
            get
            {
                return this.m_evolutiveCardId;
            }
            set
            {
                this.m_evolutiveCardId = value;
            }
        }
        /// <summary>
        /// Accepts any int; neither constructor nor this setter checks its range.
        /// </summary>
        public int Xp
        {
            get
            {
                return this.m_xp;
            }
            set
            {
                this.m_xp = value;
            }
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
            get
            {
                return m_triggeredEvents;
            }
            set
            {
                m_triggeredEvents = value;
            }
        }

        /// <summary>
        /// A constant that does not depend on any field.
        /// </summary>
        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.EVOLUTIVE_CARD_XP_GAINED; }
        }
    }
}
