/*
 * Models a game event recording a change to a fight object's movement points by a ValueModif
 * amount. It decodes and builds exactly like LifeHealedEvent, reading the fight object from Int1
 * and the amount from ValueModification1. Only the EventType it reports differs. The proto
 * constructor rejects records missing either slot and decodes nested triggered events recursively
 * through GameEventFactory.FromProto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events {
	public class MovementPointBoostEvent : GameEvent, WithConcernedFightObject 
	{
		private int m_concernedFightObject;
		private ValueModif m_value;
		private readonly int? m_relatedCardInstance;
		private readonly int? m_relatedTradingCard;
		private readonly int? m_triggerer;
		private IList<GameEvent> m_triggeredEvents;
		/// <summary>
		/// Int1 is checked before ValueModification1, and each missing slot throws
		/// ArgumentException. The three optional ids become null when absent rather than zero.
		/// </summary>
		public MovementPointBoostEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
			{
				throw new System.ArgumentException("concernedFightObject should be set");
			}
			m_concernedFightObject = proto.Int1;
			
			if (!proto.HasValueModification1)
			{
				throw new System.ArgumentException("value should be set");
			}
			m_value = ValueModif.From(proto.ValueModification1);
			
			m_relatedTradingCard = proto.HasRelatedTradingCardId ?  (int?)proto.RelatedTradingCardId : null;
			
			m_relatedCardInstance = proto.HasRelatedCardInstance ?  (int?)proto.RelatedCardInstance : null;
			
			m_triggerer = proto.HasTriggerer ?  (int?)proto.Triggerer : null;
			
			// The list is non-null after this line, possibly empty. Any nested record of an
			// unhandled type throws from the factory.
			m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}
		
		/// <summary>
		/// Unlike the proto path, this leaves TriggeredEvents null unless a list is passed, and
		/// Triggerer is always null.
		/// </summary>
		public MovementPointBoostEvent(
			int concernedFightObject,
			ValueModif value,
			
			IList<GameEvent> triggeredEvents = null,
					
			int? relatedCardInstance = null,
					
			int? relatedTradingCard = null
			)
		{
			m_concernedFightObject = concernedFightObject;
			m_value = value;
			
			m_triggeredEvents = triggeredEvents;
			m_relatedTradingCard = relatedTradingCard;
			m_relatedCardInstance = relatedCardInstance;
		}

		public int ConcernedFightObject
		{
			get { return m_concernedFightObject; }
			set { m_concernedFightObject = value; }
		}

		public ValueModif Value
		{
			get { return m_value; }
			set { m_value = value; }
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
		/// This value pairs with the MOVEMENT_POINT_BOOST case in GameEventFactory.FromProto.
		/// </summary>
		public GameEventData.Types.EventType EventType
		{
			get
			{
				return GameEventData.Types.EventType.MOVEMENT_POINT_BOOST;
			}
		}
	}	
}
