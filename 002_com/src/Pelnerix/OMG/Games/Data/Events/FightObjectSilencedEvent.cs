/*
 * Carries a silenced fight object id together with optional card and triggerer references and any
 * events it triggered. It implements WithConcernedFightObject through ConcernedFightObject, which
 * reads and writes the field filled from Int1. The message constructor throws ArgumentException
 * when Int1 is unset, maps absent optional ids to null and converts nested events with
 * GameEventFactory.FromProto. The value constructor never sets Triggerer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
	public class FightObjectSilencedEvent : GameEvent, WithConcernedFightObject
	{
		public FightObjectSilencedEvent(GameEventData proto)
		{
			// Int1 is the only required slot; Int2 is not read for this event.
			if (!proto.HasInt1)
				throw new ArgumentException("concernedFightObject should be set");
			
			this.m_concernedFightObject = proto.Int1;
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
			// A message without nested events produces an empty list here, whereas the value
			// constructor's default leaves this field null.
			this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}

		public FightObjectSilencedEvent(int concernedFightObject, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			this.m_concernedFightObject = concernedFightObject;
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
				return GameEventData.Types.EventType.FIGHT_OBJECT_SILENCED;
			}
		}


		private int m_concernedFightObject;


		private readonly int? m_relatedCardInstance;


		private readonly int? m_relatedTradingCard;


		private readonly int? m_triggerer;


		private IList<GameEvent> m_triggeredEvents;
	}
}
