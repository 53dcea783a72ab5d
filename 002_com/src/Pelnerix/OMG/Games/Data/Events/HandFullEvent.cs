/*
 * Carries a hand-full event for the player id stored in Int1, along with optional card instance,
 * trading card and triggerer ids and the events it triggered. Built from a GameEventData message,
 * it requires Int1 and throws ArgumentException otherwise. That path turns each nested event into
 * a GameEvent through GameEventFactory.FromProto. Built from values, it leaves Triggerer null and
 * keeps the supplied triggered-event list, which defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
	public class HandFullEvent : GameEvent
	{
		public HandFullEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
				throw new ArgumentException("concernedPlayer should be set");
			
			this.m_concernedPlayer = proto.Int1;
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
		/// Only concernedPlayer is required; omitted optional ids stay null rather than becoming
		/// zero.
		/// </summary>
		public HandFullEvent(int concernedPlayer, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			this.m_concernedPlayer = concernedPlayer;
			this.m_triggeredEvents = triggeredEvents;
			this.m_relatedCardInstance = relatedCardInstance;
			this.m_relatedTradingCard = relatedTradingCard;
		}

		public int ConcernedPlayer
		{
			get
			{
				return this.m_concernedPlayer;
			}
			// The player id stays writable after construction, while the optional ids are
			// readonly.
			set
			{
				this.m_concernedPlayer = value;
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
				return GameEventData.Types.EventType.HAND_FULL;
			}
		}


		private int m_concernedPlayer;


		private readonly int? m_relatedCardInstance;


		private readonly int? m_relatedTradingCard;


		private readonly int? m_triggerer;


		private IList<GameEvent> m_triggeredEvents;
	}
}
