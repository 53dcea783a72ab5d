/*
 * Models a game event recording that a fight object regained life by a ValueModif amount. The
 * proto constructor requires the fight object in Int1 and the amount in ValueModification1,
 * converting the latter with ValueModif.From. The direct constructor stores a ValueModif as given.
 * Nested triggered events are decoded through GameEventFactory.FromProto, so their construction
 * can throw and stop this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events {
	public class LifeHealedEvent : GameEvent, WithConcernedFightObject 
	{
		private int m_concernedFightObject;
		private ValueModif m_value;
		private readonly int? m_relatedCardInstance;
		private readonly int? m_relatedTradingCard;
		private readonly int? m_triggerer;
		private IList<GameEvent> m_triggeredEvents;
		/// <summary>
		/// The amount is checked after the fight object, so a record missing both reports the fight
		/// object first.
		/// </summary>
		public LifeHealedEvent(GameEventData proto)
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
			
			// An empty nested list still yields a non-null empty list, which HasTriggeredEvents
			// reports as having none.
			m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}
		
		/// <summary>
		/// The value is taken without conversion or null check. triggeredEvents defaults to null,
		/// and Triggerer stays null because it has no parameter.
		/// </summary>
		public LifeHealedEvent(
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
		/// This value pairs with the LIFE_HEALED case in GameEventFactory.FromProto.
		/// </summary>
		public GameEventData.Types.EventType EventType
		{
			get
			{
				return GameEventData.Types.EventType.LIFE_HEALED;
			}
		}
	}	
}
