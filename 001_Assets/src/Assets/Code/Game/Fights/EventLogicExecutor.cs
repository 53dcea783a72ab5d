using System.Collections;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Fights
{
	/// <summary>
	/// Plays a fight's events with its executors on its board.
	/// </summary>
	public class EventLogicExecutor
	{
		protected readonly EventLogicCollection m_logics;
		protected Board m_view;

		public EventLogicExecutor(EventLogicCollection logics)
		{
			m_logics = logics;
		}

		public Board View { get { return m_view; } }

		public IEventExecutor GetExecutor(GameEvent evt)
		{
			return m_logics.Get(evt.EventType);
		}

		public IEnumerator SetView(Board board)
		{
			m_view = board;
			yield break;
		}
	}
}
