using System.Collections;
using System.Collections.Generic;
using Assets.Code.Game.Fights;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	/// <summary>
	/// Plays the server's game events: ExecuteImmediate updates the model and the match history at once, Execute plays
	/// them on the board as an ExecutionTree, one list after another in arrival order.
	/// </summary>
	public static class GameEventLogicExecutor
	{
		private static readonly Stack<EventLogicExecutor> s_executors = new Stack<EventLogicExecutor>();
		private static readonly Queue<ExecutionTree> s_pending = new Queue<ExecutionTree>();
		private static readonly GameEventHierarchy s_hierarchy = new GameEventHierarchy();
		private static ExecutionTree s_idle = new ExecutionTree();
		private static ExecutionTree s_current;
		private static int s_generation;

		/// <summary>
		/// True while a list of events is being played or waits to be.
		/// </summary>
		public static bool executing
		{
			get { return s_current != null || s_pending.Count > 0; }
		}

		/// <summary>
		/// The tree being played; outside any play, an empty tree.
		/// </summary>
		public static ExecutionTree Current
		{
			get { return s_current ?? s_idle; }
		}

		public static GameEventHierarchy Hierarchy
		{
			get { return s_hierarchy; }
		}

		public static ScriptContextStack ContextStack
		{
			get { return Current.ContextStack; }
		}

		public static EventLogicExecutor Logic
		{
			get { return s_executors.Count > 0 ? s_executors.Peek() : null; }
		}

		public static void Push(EventLogicExecutor executor)
		{
			s_executors.Push(executor);
		}

		public static IEventExecutor GetExecutor(this GameEvent evt)
		{
			EventLogicExecutor logic = Logic;
			return logic != null ? logic.GetExecutor(evt) : EventLogicCollection.Default;
		}

		/// <summary>
		/// Applies the events and the events they trigger to the model, parents first, and records
		/// each event's parent in Hierarchy.
		/// </summary>
		public static void ExecuteImmediate(IEnumerable<GameEvent> list)
		{
			ExecuteImmediate(list, null);
		}

		private static void ExecuteImmediate(IEnumerable<GameEvent> list, GameEvent parent)
		{
			if (list == null)
			{
				return;
			}

			HierarchyItem parentItem = null;
			if (parent != null)
			{
				s_hierarchy.TryGetValue(parent, out parentItem);
			}

			foreach (GameEvent evt in list)
			{
				s_hierarchy[evt] = new HierarchyItem(evt, parentItem);
				// The history reads the board's state before the event changes it.
				OmgMain.FrontGameUI.History.Add(evt, parent);

				IEventExecutor executor = evt.GetExecutor();
				if (parent is EffectStoppedEvent)
				{
					executor.StopImmediate(evt, parent);
				}
				else
				{
					executor.ExecuteImmediate(evt, parent);
				}

				ExecuteImmediate(evt.TriggeredEvents, evt);
			}
		}

		/// <summary>
		/// Plays the events on the board once the lists received before them are played. A list
		/// invalidated before its turn is dropped.
		/// </summary>
		public static IEnumerator Execute(IEnumerable<GameEvent> list)
		{
			int generation = s_generation;
			var tree = new ExecutionTree();
			tree.Build(list);
			s_pending.Enqueue(tree);

			while (s_current != null || s_pending.Peek() != tree)
			{
				yield return null;
				if (generation != s_generation)
				{
					yield break;
				}
			}

			s_pending.Dequeue();

			s_current = tree;
			try
			{
				// Stepped here rather than yielded whole, so that an invalidated tree is left at
				// once instead of going on over its cleared groups.
				IEnumerator run = tree.Execute();
				while (generation == s_generation && run.MoveNext())
				{
					yield return run.Current;
				}
			}
			finally
			{
				if (s_current == tree)
				{
					s_current = null;
				}
				if (!executing)
				{
					s_hierarchy.Clear();
				}
			}
		}

		/// <summary>
		/// Drops the lists waiting to be played and stops the one being played.
		/// </summary>
		public static void Invalidate()
		{
			s_generation++;
			s_pending.Clear();
			if (s_current != null)
			{
				s_current.Cancel();
				s_current = null;
			}
			s_hierarchy.Clear();
		}

		/// <summary>
		/// Invalidates, lets the stopped plays end, and forgets the fight's executor.
		/// </summary>
		public static IEnumerator Cancel()
		{
			Invalidate();
			yield return null;

			if (s_executors.Count > 0)
			{
				s_executors.Pop();
			}
			s_idle = new ExecutionTree();
		}
	}
}
