/*
 * Represents a NOW game event that has no required fields. It holds only the optional related card
 * instance, related trading card and triggerer, plus nested triggered events. Because nothing is
 * required, the message constructor never throws ArgumentException for missing slots. The value
 * constructor takes everything as optional arguments.
 */
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games.Data.Events {
	public class NowEvent : GameEvent
	{
		readonly int? m_relatedCardInstance;
		readonly int? m_relatedTradingCard;
		readonly int? m_triggerer;
		IList<GameEvent> m_triggeredEvents;
		
		public NowEvent(GameEventData proto)
		{
			// Absent optional values stay null, while present ones are copied even when zero.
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
			// Nested events are decoded in order into a new list, which is empty when the message
			// carries none.
			m_triggeredEvents = proto.TriggeredEventsList
				.Select(GameEventFactory.FromProto)
				.ToList();
		}
		
		/// <summary>
		/// Calling new NowEvent() gives null TriggeredEvents and null references. Triggerer has no
		/// parameter and always stays null on this path.
		/// </summary>
		public NowEvent(IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			m_triggeredEvents = triggeredEvents;
			m_relatedCardInstance = relatedCardInstance;
			m_relatedTradingCard = relatedTradingCard;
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


		public GameEventData.Types.EventType EventType
		{
			get
			{
				return GameEventData.Types.EventType.NOW;
			}
		}

	}
}
