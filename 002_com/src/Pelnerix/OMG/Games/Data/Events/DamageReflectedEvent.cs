/*
 * Carries a damage-reflected game event with a source and a target fight object id, plus optional
 * card and triggerer references and any events it triggered. It can be built from a GameEventData
 * message or directly from values. The message constructor requires Int1 (source) and Int2
 * (target) and throws ArgumentException when either is missing. It also converts every nested
 * event through GameEventFactory.FromProto. The value constructor has no triggerer parameter, so
 * Triggerer stays null there, and TriggeredEvents keeps whatever list is passed, including null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
namespace Pelnerix.OMG.Games.Data.Events
{
	public class DamageReflectedEvent : GameEvent
	{
		public DamageReflectedEvent(GameEventData proto)
		{
			// Int1 is checked before Int2, so when both are absent the exception names
			// fightObjectFrom.
			if (!proto.HasInt1)
				throw new ArgumentException("fightObjectFrom should be set");
			
			this.m_fightObjectFrom = proto.Int1;
			if (!proto.HasInt2)
				throw new ArgumentException("fightObjectTo should be set");
			
			this.m_fightObjectTo = proto.Int2;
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
			// The result is an empty list, never null, when the message has no nested events;
			// FromProto is applied to each nested event in order.
			this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}

		public DamageReflectedEvent(int fightObjectFrom, int fightObjectTo, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			
			this.m_fightObjectFrom = fightObjectFrom;
			this.m_fightObjectTo = fightObjectTo;
			this.m_triggeredEvents = triggeredEvents;
			this.m_relatedCardInstance = relatedCardInstance;
			this.m_relatedTradingCard = relatedTradingCard;
		}

		public int FightObjectFrom
		{
			get
			{
				return this.m_fightObjectFrom;
			}
			set
			{
				this.m_fightObjectFrom = value;
			}
		}

		public int FightObjectTo
		{
			get
			{
				return this.m_fightObjectTo;
			}
			set
			{
				this.m_fightObjectTo = value;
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
				// The value is constant for the class, so the type tag never depends on instance
				// data.
				return GameEventData.Types.EventType.DAMAGE_REFLECTED;
			}
		}


		private int m_fightObjectFrom;


		private int m_fightObjectTo;


		private readonly int? m_relatedCardInstance;


		private readonly int? m_relatedTradingCard;


		private readonly int? m_triggerer;


		private IList<GameEvent> m_triggeredEvents;
	}
}
