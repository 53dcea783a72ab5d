/*
 * Singleton executor for admin command events that adds no behaviour beyond the inherited
 * EventExecutor handling.
 */
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	public class AdminCommandEventExecutor : EventExecutor<AdminCommandEventEvent>
	{
		private static readonly AdminCommandEventExecutor m_instance = new AdminCommandEventExecutor();

		public static AdminCommandEventExecutor Instance
		{
			get { return m_instance; }
		}
	}
}
