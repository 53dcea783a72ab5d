/*
 * Contract for game events: a settable list of triggered events, an event type, and three optional
 * int ids.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
	public interface GameEvent
	{
		IList<GameEvent> TriggeredEvents { get; set; }

		GameEventData.Types.EventType EventType { get; }
		int? RelatedCardInstance { get; }
		int? RelatedTradingCard { get; }
		int? Triggerer { get; }
	}
}
