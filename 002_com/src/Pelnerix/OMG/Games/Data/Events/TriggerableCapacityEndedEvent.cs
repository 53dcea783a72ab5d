/*
 * Carries a triggerable-capacity-ended event, identified by the fight object id from Int1 and the
 * unique id from Int2; unlike NewTriggerableCapacityEvent, it holds no capacity type. The message
 * constructor throws ArgumentException for the first of Int1 or Int2 that is unset and sets absent
 * optional ids to null. It converts each nested event through GameEventFactory.FromProto. The
 * value constructor leaves Triggerer null and keeps the given list, which is null by default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
	public class TriggerableCapacityEndedEvent : GameEvent, WithConcernedFightObject
	{
		public TriggerableCapacityEndedEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
				throw new ArgumentException("concernedFightObject should be set");
			
			this.m_concernedFightObject = proto.Int1;
			if (!proto.HasInt2)
				throw new ArgumentException("uniqueId should be set");
			
			// Both the object id and the unique id are required, so a message holding only Int1
			// fails at the check above.
			this.m_uniqueId = proto.Int2;
			if (proto.HasRelatedTradingCardId)
				this.m_relatedTradingCard = proto.RelatedTradingCardId;
			else
				this.m_relatedTradingCard = null;
			if (proto.HasRelatedCardInstance)
				this.m_relatedCardInstance = proto.RelatedCardInstance;
			else
				this.m_relatedCardInstance = null;
			if (proto.HasTriggerer)
				this.m_triggerer = proto.Triggerer;
			else
				this.m_triggerer = null;
			this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}

		/// <summary>
		/// The first int is the fight object and the second the unique id; swapped arguments
		/// compile without error because both are int.
		/// </summary>
		public TriggerableCapacityEndedEvent(int concernedFightObject, int uniqueId, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			this.m_concernedFightObject = concernedFightObject;
			this.m_uniqueId = uniqueId;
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

		public int UniqueId
		{
			get
			{
				return this.m_uniqueId;
			}
			set
			{
				this.m_uniqueId = value;
			}
		}

		public int? RelatedCardInstance
		{
			get
			{
				return this.m_relatedCardInstance;
			}
		}

		public int? RelatedTradingCard
		{
			get
			{
				return this.m_relatedTradingCard;
			}
		}

		public int? Triggerer
		{
			get
			{
				return this.m_triggerer;
			}
		}

		public IList<GameEvent> TriggeredEvents
		{
			get
			{
				return this.m_triggeredEvents;
			}
			set
			{
				this.m_triggeredEvents = value;
			}
		}

		public GameEventData.Types.EventType EventType
		{
			get
			{
				return GameEventData.Types.EventType.TRIGGERABLE_CAPACITY_ENDED;
			}
		}


		private int m_concernedFightObject;


		private int m_uniqueId;


		private readonly int? m_relatedCardInstance;


		private readonly int? m_relatedTradingCard;


		private readonly int? m_triggerer;


		private IList<GameEvent> m_triggeredEvents;
	}
}
