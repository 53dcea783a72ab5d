/*
 * Carries a damage reflection registration event that pairs a protected fight object id (Int1)
 * with a protecting one (Int2), along with optional card and triggerer ids and triggered events.
 * Building from a GameEventData message throws ArgumentException when either slot is unset. That
 * path converts each nested event with GameEventFactory.FromProto, and absent optional ids become
 * null. The value constructor leaves Triggerer null and stores the given triggered-event list as
 * is, so that list may be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;
namespace Pelnerix.OMG.Games.Data.Events
{
	public class DamageReflectionRegistrationEvent : GameEvent
	{
		public DamageReflectionRegistrationEvent(GameEventData proto)
		{
			// The slots are checked in order, so a message missing both reports
			// fightObjectProtected.
			if (!proto.HasInt1)
				throw new ArgumentException("fightObjectProtected should be set");
			
			this.m_fightObjectProtected = proto.Int1;
			if (!proto.HasInt2)
				throw new ArgumentException("fightObjectProtecting should be set");
			
			this.m_fightObjectProtecting = proto.Int2;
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
		/// Argument order matters: the first int is the protected object and the second the
		/// protecting one, mirroring Int1 and Int2 in the message form.
		/// </summary>
		public DamageReflectionRegistrationEvent(int fightObjectProtected, int fightObjectProtecting, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			
			this.m_fightObjectProtected = fightObjectProtected;
			this.m_fightObjectProtecting = fightObjectProtecting;
			this.m_triggeredEvents = triggeredEvents;
			this.m_relatedCardInstance = relatedCardInstance;
			this.m_relatedTradingCard = relatedTradingCard;
		}

		public int FightObjectProtected
		{
			get
			{
				return this.m_fightObjectProtected;
			}
			set
			{
				this.m_fightObjectProtected = value;
			}
		}

		public int FightObjectProtecting
		{
			get
			{
				return this.m_fightObjectProtecting;
			}
			set
			{
				this.m_fightObjectProtecting = value;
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
				// A fixed tag that does not depend on any field.
				return GameEventData.Types.EventType.DAMAGE_REFLECTION_REGISTRATION;
			}
		}


		private int m_fightObjectProtected;


		private int m_fightObjectProtecting;


		private readonly int? m_relatedCardInstance;


		private readonly int? m_relatedTradingCard;


		private readonly int? m_triggerer;


		private IList<GameEvent> m_triggeredEvents;
	}
}
