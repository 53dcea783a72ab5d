/*
 * Adds a check that treats a null TriggeredEvents list and an empty one alike as having none.
 */
using System.Linq;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
	public static class GameEventExt
	{
		public static bool HasTriggeredEvents(this GameEvent evt)
		{
			return evt.TriggeredEvents != null && evt.TriggeredEvents.Any();
		}
	}
}
