/*
 * Models a game event recording that a fight object was removed from play, with a flag telling
 * whether it was killed. One constructor decodes a GameEventData record and the other builds the
 * event directly in code. Both fill the same optional card ids and the list of nested triggered
 * events. The proto path decodes that list by calling back into GameEventFactory.FromProto, so a
 * whole tree of events is rebuilt depth-first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events {
	public class FightObjectRemovedEvent : GameEvent, WithConcernedFightObject 
	{
		private int m_concernedFightObject;
		private bool m_killed;
		private readonly int? m_relatedCardInstance;
		private readonly int? m_relatedTradingCard;
		private readonly int? m_triggerer;
		private IList<GameEvent> m_triggeredEvents;
		/// <summary>
		/// Int1 holds the fight object and Bool1 the killed flag. A missing slot throws
		/// ArgumentException before any later field is read.
		/// </summary>
		public FightObjectRemovedEvent(GameEventData proto)
		{
			if (!proto.HasInt1)
			{
				throw new System.ArgumentException("concernedFightObject should be set");
			}
			m_concernedFightObject = proto.Int1;
			
			if (!proto.HasBool1)
			{
				throw new System.ArgumentException("killed should be set");
			}
			m_killed = proto.Bool1;
			
			m_relatedTradingCard = proto.HasRelatedTradingCardId ?  (int?)proto.RelatedTradingCardId : null;
			
			m_relatedCardInstance = proto.HasRelatedCardInstance ?  (int?)proto.RelatedCardInstance : null;
			
			m_triggerer = proto.HasTriggerer ?  (int?)proto.Triggerer : null;
			
			// On this path the list is never null, and an empty TriggeredEventsList gives an empty
			// list. An unknown nested event type makes the factory throw, which fails this whole
			// constructor.
			m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
		}
		
		/// <summary>
		/// There is no triggerer parameter, so Triggerer stays null here, and triggeredEvents
		/// defaults to null rather than to an empty list.
		/// </summary>
		public FightObjectRemovedEvent(
			int concernedFightObject,
			bool killed,
			
			IList<GameEvent> triggeredEvents = null,
					
			int? relatedCardInstance = null,
					
			int? relatedTradingCard = null
			)
		{
			m_concernedFightObject = concernedFightObject;
			m_killed = killed;
			
			m_triggeredEvents = triggeredEvents;
			m_relatedTradingCard = relatedTradingCard;
			m_relatedCardInstance = relatedCardInstance;
		}

		public int ConcernedFightObject
		{
			get { return m_concernedFightObject; }
			set { m_concernedFightObject = value; }
		}

		public bool Killed
		{
			get { return m_killed; }
			set { m_killed = value; }
		}

		public int? RelatedCardInstance 
		{
			get { return m_relatedCardInstance; }
		}

		public int? RelatedTradingCard 
		{
			get { return m_relatedTradingCard; }
		}

		public int? Triggerer 
		{
			get { return m_triggerer; }
		}

		public IList<GameEvent> TriggeredEvents
		{
			get { return m_triggeredEvents; }
			set { m_triggeredEvents = value; }
		}
		
		public GameEventData.Types.EventType EventType
		{
			get
			{
				return GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED;
			}
		}
	}	
}
