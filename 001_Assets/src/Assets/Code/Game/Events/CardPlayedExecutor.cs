/*
 * Singleton executor for card played events that uses only the default behaviour inherited from
 * EventExecutor.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	public class CardPlayedExecutor : EventExecutor<CardPlayedEvent>
	{
		private static readonly CardPlayedExecutor m_instance = new CardPlayedExecutor();

		public static CardPlayedExecutor Instance
		{
			get { return m_instance; }
		}
	}
}
