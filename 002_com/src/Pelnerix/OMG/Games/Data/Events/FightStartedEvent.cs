/*
 * Models a game event for the start of a fight between an attacker and a defender, with a flag for
 * simultaneous attacks. The proto constructor reads all three values from fixed GameEventData
 * slots and rejects the record if any slot is missing. The other constructor takes the values
 * directly. Nested triggered events are decoded through GameEventFactory.FromProto, which in turn
 * builds this class for FIGHT_STARTED records. That means this type and the factory call each
 * other recursively.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events {
	public class FightStartedEvent : GameEvent, WithAttackerDefender 
	{
		private int m_attacker;
		private int m_defender;
		private bool m_simultaneousAttacks;
		private readonly int? m_relatedCardInstance;
		private readonly int? m_relatedTradingCard;
		private readonly int? m_triggerer;
		private IList<GameEvent> m_triggeredEvents;
		/// <summary>
		/// The slots are Int1 for the attacker, Int2 for the defender and Bool1 for
		/// simultaneousAttacks. Each is checked in that order, so a record missing both ints
		/// reports only the attacker.
		/// </summary>
		public FightStartedEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
			{
				throw new System.ArgumentException("attacker should be set");
			}
			m_attacker = proto.Int1;
			
			if (!proto.HasInt2)
			{
				throw new System.ArgumentException("defender should be set");
			}
			m_defender = proto.Int2;
			
			if (!proto.HasBool1)
			{
				throw new System.ArgumentException("simultaneousAttacks should be set");
			}
			m_simultaneousAttacks = proto.Bool1;
			
			m_relatedTradingCard = proto.HasRelatedTradingCardId ?  (int?)proto.RelatedTradingCardId : null;
			
			m_relatedCardInstance = proto.HasRelatedCardInstance ?  (int?)proto.RelatedCardInstance : null;
			
			m_triggerer = proto.HasTriggerer ?  (int?)proto.Triggerer : null;
			
			// Each nested record is turned into its own event object, and any of them throwing
			// aborts this event's construction.
			m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}
		
		/// <summary>
		/// The optional parameters come in the order triggeredEvents, relatedCardInstance,
		/// relatedTradingCard, so positional callers must not swap the two ids. Triggerer cannot be
		/// set and stays null.
		/// </summary>
		public FightStartedEvent(
			int attacker,
			int defender,
			bool simultaneousAttacks,
			
			IList<GameEvent> triggeredEvents = null,
					
			int? relatedCardInstance = null,
					
			int? relatedTradingCard = null
			)
		{
			m_attacker = attacker;
			m_defender = defender;
			m_simultaneousAttacks = simultaneousAttacks;
			
			m_triggeredEvents = triggeredEvents;
			m_relatedTradingCard = relatedTradingCard;
			m_relatedCardInstance = relatedCardInstance;
		}

		public int Attacker
		{
			get { return m_attacker; }
			set { m_attacker = value; }
		}

		public int Defender
		{
			get { return m_defender; }
			set { m_defender = value; }
		}

		public bool SimultaneousAttacks
		{
			get { return m_simultaneousAttacks; }
			set { m_simultaneousAttacks = value; }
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
		/// This value matches the factory case that constructs this class, so decoding and
		/// re-reading the type agree.
		/// </summary>
		public GameEventData.Types.EventType EventType
		{
			get
			{
				return GameEventData.Types.EventType.FIGHT_STARTED;
			}
		}
	}	
}
