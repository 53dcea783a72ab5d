/*
 * Models a game event marking the end of a fighter's movement phase. The proto constructor
 * requires the fighter id in Int1 and copies the optional card and triggerer ids when present. The
 * direct constructor takes the fighter plus optional ids and nested events. Nested events are
 * decoded recursively through GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events {
	public class MovementPhaseEndedEvent : GameEvent, WithConcernedFighter 
	{
		private int m_concernedFighter;
		private readonly int? m_relatedCardInstance;
		private readonly int? m_relatedTradingCard;
		private readonly int? m_triggerer;
		private IList<GameEvent> m_triggeredEvents;
		/// <summary>
		/// The fighter comes from Int1 here, while MovementPhaseStartedEvent keeps it in Int2 after
		/// a root id.
		/// </summary>
		public MovementPhaseEndedEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
			{
				throw new System.ArgumentException("concernedFighter should be set");
			}
			m_concernedFighter = proto.Int1;
			
			m_relatedTradingCard = proto.HasRelatedTradingCardId ?  (int?)proto.RelatedTradingCardId : null;
			
			m_relatedCardInstance = proto.HasRelatedCardInstance ?  (int?)proto.RelatedCardInstance : null;
			
			m_triggerer = proto.HasTriggerer ?  (int?)proto.Triggerer : null;
			
			m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}
		
		/// <summary>
		/// Events built here have a null Triggerer and, by default, a null TriggeredEvents list.
		/// </summary>
		public MovementPhaseEndedEvent(
			int concernedFighter,
			
			IList<GameEvent> triggeredEvents = null,
					
			int? relatedCardInstance = null,
					
			int? relatedTradingCard = null
			)
		{
			m_concernedFighter = concernedFighter;
			
			m_triggeredEvents = triggeredEvents;
			m_relatedTradingCard = relatedTradingCard;
			m_relatedCardInstance = relatedCardInstance;
		}

		public int ConcernedFighter
		{
			get { return m_concernedFighter; }
			set { m_concernedFighter = value; }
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
			get
			{
				return GameEventData.Types.EventType.MOVEMENT_PHASE_ENDED;
			}
		}
	}	
}
