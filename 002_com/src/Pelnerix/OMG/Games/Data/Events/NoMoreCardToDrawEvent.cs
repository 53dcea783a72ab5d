/*
 * Carries a no-more-card-to-draw event for the player id held in Int1, with optional card
 * instance, trading card and triggerer ids and the events it triggered. The GameEventData
 * constructor throws ArgumentException when Int1 is unset. It sets each absent optional id to null
 * and converts nested events with GameEventFactory.FromProto, giving an empty list when there are
 * none. The value constructor does not set Triggerer and stores the supplied list, which may be
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
	public class NoMoreCardToDrawEvent : GameEvent
	{
		public NoMoreCardToDrawEvent(GameEventData proto)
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
		/// This has the same shape as HandFullEvent's value constructor: one required player id,
		/// then the optional list and ids in this order.
		/// </summary>
		public NoMoreCardToDrawEvent(int concernedPlayer, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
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
				return GameEventData.Types.EventType.NO_MORE_CARD_TO_DRAW;
			}
		}


		private int m_concernedPlayer;

		private readonly int? m_relatedCardInstance;

		private readonly int? m_relatedTradingCard;

		private readonly int? m_triggerer;

		private IList<GameEvent> m_triggeredEvents;
	}
}
