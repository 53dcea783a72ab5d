/*
 * Records that a property was removed from a fight object, holding the object's id and a property
 * number plus the optional references and nested triggered events. It can be built from a
 * GameEventData message, where Int1 and Int2 are required and a missing one raises
 * ArgumentException, or from values. Implementing WithConcernedFightObject lets shared code read
 * the affected object through that interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games.Data.Events {
	public class PropertyUnappliedEvent : GameEvent, WithConcernedFightObject
	{
		int m_concernedFightObject;
		int m_property;
		readonly int? m_relatedCardInstance;
		readonly int? m_relatedTradingCard;
		readonly int? m_triggerer;
		IList<GameEvent> m_triggeredEvents;
		
		public PropertyUnappliedEvent(GameEventData proto)
		{
			// The checks stop at the first missing slot, so a message lacking both Int1 and Int2
			// reports only concernedFightObject.
			if (!proto.HasInt1)
			{
				throw new ArgumentException("concernedFightObject should be set");
			}
			m_concernedFightObject = proto.Int1;
			if (!proto.HasInt2)
			{
				throw new ArgumentException("property should be set");
			}
			m_property = proto.Int2;
			if (proto.HasRelatedTradingCardId)
			{
				m_relatedTradingCard = proto.RelatedTradingCardId;
			}
			else
			{
				m_relatedTradingCard = null;
			}
			if (proto.HasRelatedCardInstance)
			{
				m_relatedCardInstance = proto.RelatedCardInstance;
			}
			else
			{
				m_relatedCardInstance = null;
			}
			if (proto.HasTriggerer)
			{
				m_triggerer = proto.Triggerer;
			}
			else
			{
				m_triggerer = null;
			}
			// Nested events are decoded in message order into a new list, which stays empty when
			// there are none.
			m_triggeredEvents = proto.TriggeredEventsList
				.Select(GameEventFactory.FromProto)
				.ToList();
		}
		
		/// <summary>
		/// There is no triggerer parameter, so Triggerer is null for events built here.
		/// triggeredEvents is null unless one is passed.
		/// </summary>
		public PropertyUnappliedEvent(int concernedFightObject, int property, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			m_concernedFightObject = concernedFightObject;
			m_property = property;
			m_triggeredEvents = triggeredEvents;
			m_relatedCardInstance = relatedCardInstance;
			m_relatedTradingCard = relatedTradingCard;
		}

		public int ConcernedFightObject
		{
			get
			{
				return m_concernedFightObject;
			}
			set
			{
				m_concernedFightObject = value;
			}
		}

		public int Property
		{
			get
			{
				return m_property;
			}
			set
			{
				m_property = value;
			}
		}

		public int? RelatedCardInstance
		{
			get
			{
				return m_relatedCardInstance;
			}
		}


		public int? RelatedTradingCard
		{
			get
			{
				return m_relatedTradingCard;
			}
		}

        public int? Triggerer
		{
			get
			{
				return m_triggerer;
			}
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
		/// This constant alone separates this event from PropertyAppliedEvent, whose fields and
		/// slot layout are the same.
		/// </summary>
		public GameEventData.Types.EventType EventType
		{
			get
			{
				return GameEventData.Types.EventType.PROPERTY_UNAPPLIED;
			}
		}

	}
}
