/*
 * Rebuilds a summon game event from a GameEventData message, or builds one from given values, and
 * exposes its fields through properties. The message constructor reads the generic slots Int1,
 * Int2, Int3, CellCoord1, Uint1, Bool1 and Bool2 as the summon's fields, throwing
 * ArgumentException at the first unset one. It then copies three optional references and decodes
 * the nested triggered events. The value constructor takes the same fields directly. EventType is
 * always NEW_SUMMON, whatever the field values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Events;

using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games.Data.Events {
	public class NewSummonEvent : GameEvent, WithConcernedFightObject
	{
		int m_concernedFightObject;
		int m_ownerFighter;
		global::Coords m_where;
		uint m_tradingCardId;
		int m_cardInstanceId;
		bool m_hasSummoningSickness;
		bool m_resurrection;
		/// <summary>
		/// These nullable references are readonly, so only a constructor can set them. Null means
		/// the value was absent.
		/// </summary>
		readonly int? m_relatedCardInstance;
		readonly int? m_relatedTradingCard;
		readonly int? m_triggerer;
		IList<GameEvent> m_triggeredEvents;
		
		public NewSummonEvent(GameEventData proto)
		{
			// Required slots are checked in this order, so a message missing several of them
			// reports only the first. Int3 (card instance id) is checked before CellCoord1 and
			// Uint1, which is not the order of the field declarations.
			if (!proto.HasInt1)
			{
				throw new ArgumentException("concernedFightObject should be set");
			}
			m_concernedFightObject = proto.Int1;
			if (!proto.HasInt2)
			{
				throw new ArgumentException("ownerFighter should be set");
			}
			m_ownerFighter = proto.Int2;
			if (!proto.HasInt3)
			{
				throw new ArgumentException("cardInstanceId should be set");
			}
			m_cardInstanceId = proto.Int3;
			if (!proto.HasCellCoord1)
			{
				throw new ArgumentException("where should be set");
			}
			// The message's cell coordinate is converted through Coords.From before it is stored.
			m_where = global::Coords.From(proto.CellCoord1);
			if (!proto.HasUint1)
			{
				throw new ArgumentException("tradingCardId should be set");
			}
			m_tradingCardId = proto.Uint1;
			if (!proto.HasBool1)
			{
				throw new ArgumentException("hasSummoningSickness should be set");
			}
			m_hasSummoningSickness = proto.Bool1;
			if (!proto.HasBool2)
			{
				throw new ArgumentException("resurrection should be set");
			}
			m_resurrection = proto.Bool2;
			// The Has flag separates an absent value, kept as null, from a value that is present
			// and happens to be zero.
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
			// Each nested event goes through GameEventFactory.FromProto in message order into a
			// new list. An empty repeated field gives an empty list, not null.
			m_triggeredEvents = proto.TriggeredEventsList
				.Select(GameEventFactory.FromProto)
				.ToList();
		}
		
		/// <summary>
		/// Here triggeredEvents defaults to null, unlike the empty list the message constructor
		/// produces. There is no triggerer parameter, so Triggerer stays null for events built this
		/// way.
		/// </summary>
		public NewSummonEvent(int concernedFightObject, int ownerFighter, global::Coords where, uint tradingCardId, int cardInstanceId, bool hasSummoningSickness, bool resurrection, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
		{
			m_concernedFightObject = concernedFightObject;
			m_ownerFighter = ownerFighter;
			m_where = where;
			m_tradingCardId = tradingCardId;
			m_cardInstanceId = cardInstanceId;
			m_hasSummoningSickness = hasSummoningSickness;
			m_resurrection = resurrection;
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

		public int OwnerFighter
		{
			get
			{
				return m_ownerFighter;
			}
			set
			{
				m_ownerFighter = value;
			}
		}

		public global::Coords Where
		{
			get
			{
				return m_where;
			}
			set
			{
				m_where = value;
			}
		}

		public uint TradingCardId
		{
			get
			{
				return m_tradingCardId;
			}
			set
			{
				m_tradingCardId = value;
			}
		}

		public int CardInstanceId
		{
			get
			{
				return m_cardInstanceId;
			}
			set
			{
				m_cardInstanceId = value;
			}
		}

		public bool HasSummoningSickness
		{
			get
			{
				return m_hasSummoningSickness;
			}
			set
			{
				m_hasSummoningSickness = value;
			}
		}

		public bool Resurrection
		{
			get
			{
				return m_resurrection;
			}
			set
			{
				m_resurrection = value;
			}
		}

		/// <summary>
		/// Getter only. This value can be set only through a constructor.
		/// </summary>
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
				return GameEventData.Types.EventType.NEW_SUMMON;
			}
		}

	}
}
