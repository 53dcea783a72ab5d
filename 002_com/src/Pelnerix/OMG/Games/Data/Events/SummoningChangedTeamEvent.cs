/*
 * Describes a summoned fight object moving to another fighter's side. It keeps the object's id and
 * the new owner fighter, along with the optional related card instance, related trading card,
 * triggerer and nested triggered events. The message constructor requires Int1 and Int2 and throws
 * ArgumentException for the first one missing. The value constructor assigns fields directly.
 * Through WithConcernedFightObject, the object's id can be read the same way as on other fight
 * object events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games.Data.Events {
	public class SummoningChangedTeamEvent : GameEvent, WithConcernedFightObject
	{
		int m_concernedFightObject;
		int m_newOwnerFighter;
		readonly int? m_relatedCardInstance;
		readonly int? m_relatedTradingCard;
		readonly int? m_triggerer;
		IList<GameEvent> m_triggeredEvents;
		
		public SummoningChangedTeamEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
			{
				throw new ArgumentException("concernedFightObject should be set");
			}
			// Int1 holds the fight object id here, as in the other fight object events.
			m_concernedFightObject = proto.Int1;
			if (!proto.HasInt2)
			{
				throw new ArgumentException("newOwnerFighter should be set");
			}
			m_newOwnerFighter = proto.Int2;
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
			// Each nested event is converted with GameEventFactory.FromProto, keeping its order.
			m_triggeredEvents = proto.TriggeredEventsList
				.Select(GameEventFactory.FromProto)
				.ToList();
		}
		
		/// <summary>
		/// triggeredEvents defaults to null rather than an empty list, and Triggerer stays null on
		/// this path.
		/// </summary>
		public SummoningChangedTeamEvent(int concernedFightObject, int newOwnerFighter, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			m_concernedFightObject = concernedFightObject;
			m_newOwnerFighter = newOwnerFighter;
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

		/// <summary>
		/// Only the owner after the change is stored. The previous owner is not part of this event.
		/// </summary>
		public int NewOwnerFighter
		{
			get
			{
				return m_newOwnerFighter;
			}
			set
			{
				m_newOwnerFighter = value;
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
				return GameEventData.Types.EventType.SUMMONING_CHANGED_TEAM;
			}
		}

	}
}
