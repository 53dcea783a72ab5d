/*
 * Holds a game event in which a fight object's attack changed by a Core.ValueModif, with optional
 * ids for the card instance, trading card and fight object behind it, plus the events it set off.
 * It is built in one of two ways: from a GameEventData message, or directly from values. The
 * message constructor requires Int1 and ValueModification1 and throws ArgumentException when
 * either is absent. It then copies each optional id only when its presence flag is set. Finally it
 * turns every nested message in TriggeredEventsList into an event through
 * GameEventFactory.FromProto. EventType always answers ATTACK_GAINED.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class AttackGainedEvent : GameEvent, WithConcernedFightObject
    {
        
        
        /// <summary>
        /// Read from Int1, and kept as the ConcernedFightObject that the WithConcernedFightObject
        /// declaration goes with.
        /// </summary>
        private int m_concernedFightObject;
        private Core.ValueModif m_value;
        
		// CardInstance from which this event is the consequence (if exists)
		private readonly int? m_relatedCardInstance;
		
		// TradingCardId from which this event is the consequence (if exists)
		private readonly int? m_relatedTradingCard;
		
    	// ID of the source fight object who triggered this event
    	private readonly int? m_triggerer;
    	// List of the events triggered by this event with an ordered priority
    	private IList<GameEvent> m_triggeredEvents;
    	
        public AttackGainedEvent(GameEventData proto)
        {
            //position of concernedFightObject
            if (!proto.HasInt1)
            {
            	// Required fields are checked first, so a message without Int1 fails here before
            	// any optional field is read.
            	throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;
            //position of value
            if (!proto.HasValueModification1)
            {
            	throw new ArgumentException("value should be set");
            }
            // ValueModification1 is converted through Core.ValueModif.From only after its presence
            // check has passed.
            m_value = Core.ValueModif.From(proto.ValueModification1);
            //position of relatedTradingCardId
            if (proto.HasRelatedTradingCardId)
            {
            	m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            else
            {
            	// An absent id is stored as null instead of the message's default number, so "not
            	// set" stays distinct from zero.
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
        /// Triggerer is not a parameter, so events built here always report null for it.
        /// triggeredEvents defaults to null, whereas the message path always yields a list, which
        /// is empty when nothing is nested.
        /// </summary>
        public AttackGainedEvent(int concernedFightObject, Core.ValueModif value, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
        	this.m_concernedFightObject = concernedFightObject;
        	this.m_value = value;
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
        public global::Pelnerix.OMG.Core.ValueModif Value
        {
            get
            {
                return this.m_value;
            }
            set
            {
                this.m_value = value;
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

        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.ATTACK_GAINED; }
        }
    }
}
