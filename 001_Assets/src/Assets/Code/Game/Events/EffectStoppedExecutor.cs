/*
 * Exposes a single shared executor for stopped effects, adding no behavior beyond EventExecutor's.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	public class EffectStoppedExecutor : EventExecutor<EffectStoppedEvent>
	{
		private static readonly EffectStoppedExecutor m_instance = new EffectStoppedExecutor();

		public static EffectStoppedExecutor Instance
		{
			get { return m_instance; }
		}

	}
}
