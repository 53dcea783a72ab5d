using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Fight event recording a clock moving from one period to another. It can be decoded from a
    /// GameEventData message or built directly.
    /// </summary>
    public class XelorClockUpdatedEvent : GameEvent
    {
        
        // Phase in which the clock starts
        private int m_fromPeriod;
        
        // Phase in which the clock ends
        private int m_toPeriod;
        
		// CardInstance from which this event is the consequence (if exists)
		private readonly int? m_relatedCardInstance;
		
		// TradingCardId from which this event is the consequence (if exists)
		private readonly int? m_relatedTradingCard;
		
    	// ID of the source fight object who triggered this event
    	private readonly int? m_triggerer;
    	// List of the events triggered by this event with an ordered priority
    	private IList<GameEvent> m_triggeredEvents;
    	
        /// <summary>
        /// Both periods are required, so a message missing Int1 or Int2 throws ArgumentException
        /// before any optional field is read.
        /// </summary>
        public XelorClockUpdatedEvent(GameEventData proto)
        {
            //position of fromPeriod
            if (!proto.HasInt1)
            {
            	throw new ArgumentException("fromPeriod should be set");
            }
            // Int1 carries the starting period and Int2 the ending period.
            m_fromPeriod = proto.Int1;
            //position of toPeriod
            if (!proto.HasInt2)
            {
            	throw new ArgumentException("toPeriod should be set");
            }
            m_toPeriod = proto.Int2;
            //position of relatedTradingCardId
            if (proto.HasRelatedTradingCardId)
            {
            	m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            else
            {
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
        /// Triggerer is never set here, so events built this way report null. triggeredEvents stays
        /// null when omitted, unlike the decoded path.
        /// </summary>
        public XelorClockUpdatedEvent(int fromPeriod, int toPeriod, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
        	this.m_fromPeriod = fromPeriod;
        	this.m_toPeriod = toPeriod;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
        public int FromPeriod
        {
            get
            {
                return this.m_fromPeriod;
            }
            set
            {
                this.m_fromPeriod = value;
            }
        }
        public int ToPeriod
        {
            get
            {
                return this.m_toPeriod;
            }
            set
            {
                this.m_toPeriod = value;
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
        /// Fixed kind tag for this class, independent of the stored fields.
        /// </summary>
        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.XELOR_CLOCK_UPDATED; }
        }
    }
}
