using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	/// <summary>
	/// One event of an execution group, with the event that triggered it. A stopped event plays
	/// its Stop instead of its Execute.
	/// </summary>
	public class ExecutionEvent
	{
		public GameEvent current;
		public GameEvent parent;
		public bool stopped;
	}

	/// <summary>
	/// Events that start together.
	/// </summary>
	public class ExecutionGroup : List<ExecutionEvent>
	{
	}

	/// <summary>
	/// A coroutine run before or after the events of a type triggered by a given event. A Once
	/// callback runs for the first such event only.
	/// </summary>
	public class ExecutionCallback
	{
		public enum Mode
		{
			Always,
			Once,
		}

		public Mode mode = Mode.Always;
		public System.Func<GameEvent, IEnumerator> function;

		protected bool m_done;

		public IEnumerator Execute(GameEvent trigger)
		{
			if (function == null || (mode == Mode.Once && m_done))
			{
				yield break;
			}

			m_done = true;
			yield return function(trigger);
		}
	}
}
