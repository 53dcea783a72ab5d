/*
 * Models a game event marking the start of a fighter's movement phase, tagged with a root id. The
 * proto constructor requires both ints in GameEventData and copies the optional card and triggerer
 * ids. The direct constructor takes them as arguments. Nested triggered events are decoded through
 * GameEventFactory.FromProto, so any failure among them stops this constructor as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events {
	public class MovementPhaseStartedEvent : GameEvent, WithConcernedFighter, WithRootId 
	{
		private int m_rootId;
		private int m_concernedFighter;
		private readonly int? m_relatedCardInstance;
		private readonly int? m_relatedTradingCard;
		private readonly int? m_triggerer;
		private IList<GameEvent> m_triggeredEvents;
		/// <summary>
		/// The slots are Int1 for rootId and Int2 for concernedFighter, the reverse of what a
		/// reader might expect from MovementPhaseEndedEvent, which keeps the fighter in Int1.
		/// </summary>
		public MovementPhaseStartedEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
			{
				throw new System.ArgumentException("rootId should be set");
			}
			m_rootId = proto.Int1;
			
			if (!proto.HasInt2)
			{
				throw new System.ArgumentException("concernedFighter should be set");
			}
			m_concernedFighter = proto.Int2;
			
			m_relatedTradingCard = proto.HasRelatedTradingCardId ?  (int?)proto.RelatedTradingCardId : null;
			
			m_relatedCardInstance = proto.HasRelatedCardInstance ?  (int?)proto.RelatedCardInstance : null;
			
			m_triggerer = proto.HasTriggerer ?  (int?)proto.Triggerer : null;
			
			m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}
		
		/// <summary>
		/// The parameter order is rootId, then concernedFighter, matching the Int1 and Int2 slot
		/// order. Triggerer is not settable and stays null.
		/// </summary>
		public MovementPhaseStartedEvent(
			int rootId,
			int concernedFighter,
			
			IList<GameEvent> triggeredEvents = null,
					
			int? relatedCardInstance = null,
					
			int? relatedTradingCard = null
			)
		{
			m_rootId = rootId;
			m_concernedFighter = concernedFighter;
			
			m_triggeredEvents = triggeredEvents;
			m_relatedTradingCard = relatedTradingCard;
			m_relatedCardInstance = relatedCardInstance;
		}

		public int RootId
		{
			get { return m_rootId; }
			set { m_rootId = value; }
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
		
		/// <summary>
		/// This value matches the factory case that builds this class.
		/// </summary>
		public GameEventData.Types.EventType EventType
		{
			get
			{
				return GameEventData.Types.EventType.MOVEMENT_PHASE_STARTED;
			}
		}
	}	
}
