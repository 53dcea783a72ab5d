/*
 * Singleton executor for failed card effect events that relies entirely on the inherited
 * EventExecutor behaviour.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	public class CardEffectFailedExecutor : EventExecutor<CardEffectFailedEvent>
	{
		private static readonly CardEffectFailedExecutor m_instance = new CardEffectFailedExecutor();

		public static CardEffectFailedExecutor Instance
		{
			get { return m_instance; }
		}
	}

}
