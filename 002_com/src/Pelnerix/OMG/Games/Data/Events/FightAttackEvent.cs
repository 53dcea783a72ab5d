/*
 * Holds a game event in which one fight object attacks another, naming the attacker and the
 * defender. It also carries optional ids for the card instance, trading card and triggering fight
 * object, and the events it set off. When built from a GameEventData message, the attacker comes
 * from Int1 and the defender from Int2; both are required, and ArgumentException is thrown when
 * one is missing. Optional ids are copied only when their presence flag is set, and nested events
 * are each rebuilt through GameEventFactory.FromProto. The class declares WithAttackerDefender,
 * and EventType always answers FIGHT_ATTACK.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

namespace Pelnerix.OMG.Games.Data.Events
{
    public class FightAttackEvent : GameEvent, WithAttackerDefender
    {
        
        // Identifier of the fight attacker
        private int m_attacker;
        
        // Identifier of the fight defender
        private int m_defender;
        
		// CardInstance from which this event is the consequence (if exists)
		private readonly int? m_relatedCardInstance;
		
		// TradingCardId from which this event is the consequence (if exists)
		private readonly int? m_relatedTradingCard;
		
    	// ID of the source fight object who triggered this event
    	private readonly int? m_triggerer;
    	// List of the events triggered by this event with an ordered priority
    	private IList<GameEvent> m_triggeredEvents;
    	
        public FightAttackEvent(GameEventData proto)
        {
            //position of attacker
            if (!proto.HasInt1)
            {
            	// Checked before the defender, so a message missing both fails with the attacker's
            	// message.
            	throw new ArgumentException("attacker should be set");
            }
            m_attacker = proto.Int1;
            //position of defender
            if (!proto.HasInt2)
            {
            	throw new ArgumentException("defender should be set");
            }
            // For example, Int1 = 3 and Int2 = 8 give Attacker 3 and Defender 8, matching new
            // FightAttackEvent(3, 8).
            m_defender = proto.Int2;
            //position of relatedTradingCardId
            if (proto.HasRelatedTradingCardId)
            {
            	m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            else
            {
            	// An absent id is stored as null instead of the message's default, keeping "not
            	// set" distinct from zero.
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
        /// Triggerer cannot be given here and stays null. triggeredEvents defaults to null, while
        /// the message path always yields a list, which is empty when nothing nested was sent.
        /// </summary>
        public FightAttackEvent(int attacker, int defender, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
        	this.m_attacker = attacker;
        	this.m_defender = defender;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
        public int Attacker
        {
            get
            {
                return this.m_attacker;
            }
            set
            {
                this.m_attacker = value;
            }
        }
        public int Defender
        {
            get
            {
                return this.m_defender;
            }
            set
            {
                this.m_defender = value;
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
        /// A constant, independent of the attacker and the defender.
        /// </summary>
        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.FIGHT_ATTACK; }
        }
    }
}
