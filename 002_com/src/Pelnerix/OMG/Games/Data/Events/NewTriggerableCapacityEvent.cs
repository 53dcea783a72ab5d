/*
 * Carries a new triggerable capacity event: a fight object id, a unique id and a capacity type,
 * plus optional card and triggerer references. The message constructor checks Int1, Int2 and
 * TriggerableCapacityType1 in that order and throws ArgumentException at the first unset one. It
 * then maps absent optional ids to null and converts nested events through
 * GameEventFactory.FromProto. The value constructor takes the three required values positionally
 * and leaves Triggerer null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;
using static Pelnerix.OMG.Games.Common;

namespace Pelnerix.OMG.Games.Data.Events
{
	/// <summary>
	/// ConcernedFightObject satisfies WithConcernedFightObject; UniqueId and TriggerId are extra
	/// fields that only this event type carries.
	/// </summary>
	public class NewTriggerableCapacityEvent : GameEvent, WithConcernedFightObject
	{
		public NewTriggerableCapacityEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
				throw new ArgumentException("concernedFightObject should be set");
			
			this.m_concernedFightObject = proto.Int1;
			if (!proto.HasInt2)
				throw new ArgumentException("uniqueId should be set");
			
			// The unique id comes from the generic Int2 slot, so a message of this type must use
			// Int1 for the object and Int2 for the id.
			this.m_uniqueId = proto.Int2;
			if (!proto.HasTriggerableCapacityType1)
				throw new ArgumentException("triggerId should be set");
			
			// The capacity type has its own typed slot rather than an int, so it is stored with no
			// conversion.
			this.m_triggerId = proto.TriggerableCapacityType1;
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
			// This is an empty list when no nested events are present and is never null on this
			// path.
			this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}

		public NewTriggerableCapacityEvent(int concernedFightObject, int uniqueId, TriggerableCapacityType triggerId, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			this.m_concernedFightObject = concernedFightObject;
			this.m_uniqueId = uniqueId;
			this.m_triggerId = triggerId;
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

		public TriggerableCapacityType TriggerId
		{
			get
			{
				return this.m_triggerId;
			}
			set
			{
				this.m_triggerId = value;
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
				return GameEventData.Types.EventType.NEW_TRIGGERABLE_CAPACITY;
			}
		}


		private int m_concernedFightObject;


		private int m_uniqueId;


		private TriggerableCapacityType m_triggerId;


		private readonly int? m_relatedCardInstance;


		private readonly int? m_relatedTradingCard;


		private readonly int? m_triggerer;


		private IList<GameEvent> m_triggeredEvents;
	}
}
