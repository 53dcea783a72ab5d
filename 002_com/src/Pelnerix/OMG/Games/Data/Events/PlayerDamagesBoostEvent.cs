/*
 * Holds a player damage boost event: a concerned player, an id, a value and a filter string, plus
 * the optional references and nested triggered events seen in the other GameEvent types. The
 * message constructor maps Int1, Int2, Sint1 and String1 to these fields and throws an
 * ArgumentException naming the first unset one. The value constructor assigns them directly
 * without checks. EventType is always PLAYER_DAMAGES_BOOST.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games.Data.Events {
	public class PlayerDamagesBoostEvent : GameEvent
	{
		int m_concernedPlayer;
		int m_id;
		int m_value;
		string m_filter;
		readonly int? m_relatedCardInstance;
		readonly int? m_relatedTradingCard;
		readonly int? m_triggerer;
		IList<GameEvent> m_triggeredEvents;
		
		public PlayerDamagesBoostEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
			{
				throw new ArgumentException("concernedPlayer should be set");
			}
			m_concernedPlayer = proto.Int1;
			if (!proto.HasInt2)
			{
				throw new ArgumentException("id should be set");
			}
			m_id = proto.Int2;
			// The value comes from the Sint1 slot rather than an Int slot, unlike the player and
			// id.
			if (!proto.HasSint1)
			{
				throw new ArgumentException("value should be set");
			}
			m_value = proto.Sint1;
			if (!proto.HasString1)
			{
				// Only presence is tested, so an empty String1 passes this check and is stored as
				// is.
				throw new ArgumentException("filter should be set");
			}
			m_filter = proto.String1;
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
			// Nested events are converted one by one with GameEventFactory.FromProto, keeping
			// message order, into a new list.
			m_triggeredEvents = proto.TriggeredEventsList
				.Select(GameEventFactory.FromProto)
				.ToList();
		}
		
		/// <summary>
		/// Nothing is validated here, so filter may be null. triggeredEvents defaults to null, and
		/// Triggerer stays null because it has no parameter.
		/// </summary>
		public PlayerDamagesBoostEvent(int concernedPlayer, int id, int value, string filter, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			m_concernedPlayer = concernedPlayer;
			m_id = id;
			m_value = value;
			m_filter = filter;
			m_triggeredEvents = triggeredEvents;
			m_relatedCardInstance = relatedCardInstance;
			m_relatedTradingCard = relatedTradingCard;
		}

		public int ConcernedPlayer
		{
			get
			{
				return m_concernedPlayer;
			}
			set
			{
				m_concernedPlayer = value;
			}
		}

		public int Id
		{
			get
			{
				return m_id;
			}
			set
			{
				m_id = value;
			}
		}

		public int Value
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}

		public string Filter
		{
			get
			{
				return m_filter;
			}
			set
			{
				m_filter = value;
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


		public GameEventData.Types.EventType EventType
		{
			get
			{
				return GameEventData.Types.EventType.PLAYER_DAMAGES_BOOST;
			}
		}

	}
}
