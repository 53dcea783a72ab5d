/*
 * Turns a flat sequence of game events into an ordered list of execution groups, then plays them
 * as coroutines one group at a time. Prepare folds each run of consecutive mergeable events into
 * one BuildEvent node, and each node recursively holds its triggered events as children. Build
 * packs consecutive compatible nodes into a BuildGroup, yields it, then recurses into that group's
 * interleaved children, so the tree is flattened depth first. Execute starts every event of a
 * group together and waits for a shared counter to reach zero, or for a timeout, before moving to
 * the next group. Callbacks keyed by parent event and event type run around each event and are
 * kept for one run only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using com.pelnerix.omg.data;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Assets.Code.Game.Events
{
	/// <summary>
	/// Each element is one group whose events run concurrently; groups run in list order, are
	/// filled by Build and are consumed by Execute.
	/// </summary>
	public class ExecutionTree : List<ExecutionGroup>
	{
		/// <summary>
		/// Build-time node for one event, possibly merged from several. It holds the event's own
		/// target ids, the union of targets over its whole subtree when it has children, and the
		/// child nodes built from its triggered events.
		/// </summary>
		protected class BuildEvent
		{
			public GameEvent currentEvent;
			public GameEvent parentEvent;
			/// <summary>
			/// Ids come from the attacker and defender, the concerned fight object and the
			/// concerned fighter, depending on which interfaces the event implements. The list may
			/// stay empty.
			/// </summary>
			public List<int> targets = new List<int>(1);
			public HashSet<int> allTargets; // targets = currentEvent; allTargets = currentEvent + children
			public bool isSimultaneous = true;
			/// <summary>
			/// Null when the event has no triggered events; HasChildren and the null check in
			/// Conflicts rely on this.
			/// </summary>
			public List<BuildEvent> children;

			public BuildEvent(GameEvent current, GameEvent parent)
			{
				currentEvent = current;
				parentEvent = parent;
				Add(current);

				if (current.HasTriggeredEvents())
				{
					children = new List<BuildEvent>();
					// Seeded with the node's own targets before any child is added, so the set
					// covers the whole subtree.
					allTargets = new HashSet<int>(targets);

					// Children are prepared with the current event as their parent, so consecutive
					// triggered events merge the same way top-level ones do.
					IEnumerator<BuildEvent> it = Prepare(current.TriggeredEvents, current);
					while (it.MoveNext())
					{
						AddChild(it.Current);
					}
					
					if (parent != null)
					{
						// A node with children takes its grouping permission from its parent.
						// Under a FightStartedEvent this is the event's SimultaneousAttacks flag;
						// under any other parent it stays true. Top-level and childless nodes
						// never reach this line and keep true.
						isSimultaneous = EventChildrenAreSimultaneous(parent);
					}
				}
			}

			public bool HasChildren { get { return null != children; } }

			/// <summary>
			/// Called on the newer node with the previous one as the argument. Both nodes must
			/// share an event type, and this node must be simultaneous and of a groupable kind.
			/// </summary>
			public bool CanBeGroupedWith(BuildEvent other)
			{
				return isSimultaneous
					   && other.currentEvent.EventType == currentEvent.EventType
					   && EventCanBeGrouped(currentEvent);
			}

			/// <summary>
			/// Only nodes with children can conflict: their subtree targets are compared with the
			/// other node's own targets. The result decides whether the children of sibling nodes
			/// may be interleaved.
			/// </summary>
			public bool Conflicts(BuildEvent other)
			{
				if (null == allTargets)
				{
					return false;
				}
				
				return allTargets.Overlaps<int>(other.targets);
			}

			/// <summary>
			/// When the underlying events merge, the merged event takes the other event's triggered
			/// events. This node therefore also adopts the other node's children and target union.
			/// MergeEvents refuses an event that already has triggered events, so this node never
			/// has children of its own to lose.
			/// </summary>
			public bool Merge(BuildEvent other)
			{
				if (MergeEvents(currentEvent, other.currentEvent))
				{
					if (null != other.children)
					{
						children = other.children;
						allTargets = other.allTargets;
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// A child with children adds its full subtree union, while a leaf adds only its own
			/// targets. This keeps allTargets transitive down the tree.
			/// </summary>
			protected void AddChild(BuildEvent child)
			{
				children.Add(child);
				
				if (child.HasChildren)
				{
					allTargets.UnionWith(child.allTargets);
				}
				else
				{
					allTargets.UnionWith(child.targets);
				}
			}
			
			/// <summary>
			/// An event implementing several of these interfaces contributes ids from each of them,
			/// and duplicate ids stay in the list.
			/// </summary>
			protected void Add(GameEvent evt)
			{
				var wad = evt as WithAttackerDefender;
				if (wad != null) {
					targets.Add(wad.Attacker);
					targets.Add(wad.Defender);
				}
				
				var wcfo = evt as WithConcernedFightObject;
				if (wcfo != null) {
					targets.Add(wcfo.ConcernedFightObject);
				}
				
				var wcf = evt as WithConcernedFighter;
				if (wcf != null) {
					targets.Add(wcf.ConcernedFighter);
				}
			}
			
			/// <summary>
			/// Only this ExecutionEvent survives building. The stopped flag is true when the parent
			/// is an EffectStoppedEvent, which makes Execute run StopEvent instead of ExecuteEvent.
			/// </summary>
			public static implicit operator ExecutionEvent(BuildEvent buildEvent)
			{
				ExecutionEvent execEvent = new ExecutionEvent();
				{
					execEvent.current = buildEvent.currentEvent;
					execEvent.parent = buildEvent.parentEvent;
					execEvent.stopped = StopEventChildren(buildEvent.parentEvent);
				}
				return execEvent;
			}
		}

		/// <summary>
		/// A run of sibling nodes that play together. Each node is mirrored into an ExecutionGroup
		/// as it is added, and the group tracks the target ids already claimed by its visible
		/// members.
		/// </summary>
		protected class BuildGroup : List<BuildEvent>
		{
			protected ExecutionGroup m_group = new ExecutionGroup();
			protected HashSet<int> m_targets = new HashSet<int>();

			public BuildGroup()
			{
				
			}
			
			public new void Add(BuildEvent item)
			{
				base.Add(item);
				m_group.Add(item);

				// Invisible events are still executed but claim no targets. These are attacks, and
				// cards moved anywhere other than the playground or the player's own hand. Later
				// events on the same ids can therefore still join this group.
				if (EventIsInvisible(item.currentEvent))
				{
					return;
				}
				
				if (item.HasChildren)
				{
					m_targets.UnionWith(item.allTargets);
				}
				else
				{
					m_targets.UnionWith(item.targets);
				}
			}

			public bool IsEmpty { get { return 0 == Count; } }

			/// <summary>
			/// Only the candidate's own targets are checked, not its subtree. A single id that is
			/// already claimed forces a new group.
			/// </summary>
			public bool Allows(BuildEvent item)
			{
				return !m_targets.Overlaps<int>(item.targets);
			}

			/// <summary>
			/// Merges consecutive mergeable children after they have been interleaved, the same way
			/// Prepare merges events. Children of different siblings can therefore merge once they
			/// end up next to each other.
			/// </summary>
			public IEnumerator<BuildEvent> GetChildrenEnumerator()
			{
				var list = GetChildrenEnumerable();
				using (var enumerator = list.GetEnumerator())
				{
					if (enumerator.MoveNext())
					{
						BuildEvent previous = enumerator.Current;

						while (enumerator.MoveNext())
						{
							BuildEvent current = enumerator.Current;
							if (previous.Merge(current))
							{
								continue;
							}

							yield return previous;
							previous = current;
						}

						yield return previous;
					}
				}
			}

			/// <summary>
			/// Orders the children of all group members for the next level. With one member, its
			/// children come out in order. With several members, the children are interleaved one
			/// column at a time. The exception is when any child except the last of a later member
			/// conflicts with a child of an earlier member: then each member's children are emitted
			/// in full, member after member.
			/// </summary>
			protected IEnumerable<BuildEvent> GetChildrenEnumerable()
			{
				int count = Count;
				if (1 == count)
				{
					BuildEvent item = this[0];
					if (item.HasChildren)
					{
						List<BuildEvent> children = item.children;
						int itemChildrenCount = children.Count;
					
						for (int i = 0; i < itemChildrenCount; ++i)
						{
							yield return children[i];
						}
					}
				}
				else if (count > 1)
				{
					var childrenCount = new int[count];
					bool differentChildrenEventCount = false;
					BuildEvent item = this[0];
					int itemChildrenCount = item.HasChildren ? item.children.Count : 0;
					int maxChildrenEventCount = itemChildrenCount;
					
					childrenCount[0] = itemChildrenCount;
					for (int i = 1; i < count; ++i)
					{
						item = this[i];
						itemChildrenCount = item.HasChildren ? item.children.Count : 0;
						childrenCount[i] = itemChildrenCount;
						
						// The running maximum starts at the first member's count, so any member
						// whose count differs from the others sets the flag.
						if (maxChildrenEventCount != itemChildrenCount)
						{
							differentChildrenEventCount = true;
							maxChildrenEventCount = Mathf.Max(maxChildrenEventCount, itemChildrenCount);
						}
					}

					if (differentChildrenEventCount)
					{
						for (int i = count - 1; i > 0; --i)
						{
							// Every child except the last of this member is tested against all
							// children of the earlier members. A member with no children gives -1
							// here and skips the test.
							int itemChildrenToCheckCount = childrenCount[i] - 1;
							for (int evtIndex = 0; evtIndex < itemChildrenToCheckCount; ++evtIndex)
							{
								item = this[i].children[evtIndex];

								for (int j = i - 1; j >= 0; --j)
								{
									int previousItemChildrenCount = childrenCount[j];
									for (int previousEvtIndex = 0; previousEvtIndex < previousItemChildrenCount; ++previousEvtIndex)
									{
										BuildEvent previousItem = this[j].children[previousEvtIndex];
										if (item.Conflicts(previousItem))
										{
											// On the first conflict the loop variables are reused
											// to emit every child member by member, and the
											// enumeration ends.
											for (i = 0; i < count; ++i)
											{
												itemChildrenCount = childrenCount[i];
												for (evtIndex = 0; evtIndex < itemChildrenCount; ++evtIndex)
												{
													yield return this[i].children[evtIndex];
												}
											}
											yield break;
										}
									}
								}
							}
						}

						// Interleave aligned to the right: shorter child lists start late so that
						// all members finish on the same step. For counts 3 and 1 the order is A0,
						// A1, A2, B0.
						for (int evtIndex = 0; evtIndex < maxChildrenEventCount; ++evtIndex)
						{
							for (int i = 0; i < count; ++i)
							{
								itemChildrenCount = childrenCount[i];
								if (itemChildrenCount > 0)
								{
									int itemChildIndex = evtIndex - (maxChildrenEventCount - itemChildrenCount);
									if (itemChildIndex >= 0)
									{
										yield return this[i].children[itemChildIndex];
									}
								}
							}
						}
					}
					else
					{
						// Every member has the same number of children here. If that number is
						// zero, nothing is yielded at all.
						int itemChildrenToCheckCount = maxChildrenEventCount - 1;
						for (int i = count - 1; i > 0; --i)
						{
							for (int evtIndex = 0; evtIndex < itemChildrenToCheckCount; ++evtIndex)
							{
								item = this[i].children[evtIndex];

								for (int j = i - 1; j >= 0; --j)
								{
									for (int previousEvtIndex = 0; previousEvtIndex < maxChildrenEventCount; ++previousEvtIndex)
									{
										BuildEvent previousItem = this[j].children[previousEvtIndex];
										if (item.Conflicts(previousItem))
										{
											for (i = 0; i < count; ++i)
											{
												for (evtIndex = 0; evtIndex < maxChildrenEventCount; ++evtIndex)
												{
													yield return this[i].children[evtIndex];
												}
											}
											yield break;
										}
									}
								}
							}
						}
						
						// Column-wise interleave: two members with two children each give A0, B0,
						// A1, B1.
						for (int evtIndex = 0; evtIndex < maxChildrenEventCount; ++evtIndex)
						{
							for (int i = 0; i < count; ++i)
							{
								yield return this[i].children[evtIndex];
							}
						}
					}
				}
			}
			
			/// <summary>
			/// Returns the live ExecutionGroup that Add has been filling, not a copy.
			/// </summary>
			public static implicit operator ExecutionGroup(BuildGroup buildGroup)
			{
				return buildGroup.m_group;
			}
		}
		
		private const float ExecutionTimeout = 8.0f; // Empirique

		protected Dictionary<GameEvent, Dictionary<GameEventData.Types.EventType, List<ExecutionCallback>>> m_preExecutionCallbacks;
		protected Dictionary<GameEvent, Dictionary<GameEventData.Types.EventType, List<ExecutionCallback>>> m_postExecutionCallbacks;
		protected int m_executionCount;
		protected float m_executionTimeout;
		protected ScriptContextStack m_contextStack = new ScriptContextStack();
		protected readonly List<Coroutine> m_executingCoroutines = new List<Coroutine>();

		public event System.Func<IEnumerator> OnBeforeExecution;
		public event System.Func<IEnumerator> OnAfterExecution;
		
		/// <summary>
		/// Appends after any groups already in the list instead of replacing them.
		/// </summary>
		public void Build(IEnumerable<GameEvent> list)
		{
			IEnumerator<BuildEvent> prepareEnumerator = Prepare(list, null);
			IEnumerator<ExecutionGroup> buildEnumerator = Build(prepareEnumerator);
			
			while (buildEnumerator.MoveNext())
			{
				Add(buildEnumerator.Current);
			}
		}

		/// <summary>
		/// Lazily wraps each run of consecutive mergeable events into one BuildEvent. The node is
		/// created only once its run ends, so it sees the final merged values and triggered events.
		/// An empty sequence yields nothing.
		/// </summary>
		protected static IEnumerator<BuildEvent> Prepare(IEnumerable<GameEvent> list, GameEvent parent)
		{
			using (var enumerator = list.GetEnumerator())
			{
				if (enumerator.MoveNext())
				{
					GameEvent previous = enumerator.Current;

					while (enumerator.MoveNext())
					{
						GameEvent current = enumerator.Current;
						if (MergeEvents(previous, current))
						{
							continue;
						}

						yield return new BuildEvent(previous, parent);
						previous = current;
					}

					yield return new BuildEvent(previous, parent);
				}
			}
		}

		/// <summary>
		/// Starts a new group when the current node cannot be grouped with the previous one or
		/// touches a target already claimed. Each closed group is yielded first and is followed at
		/// once by the groups built recursively from its members' children. A group's children
		/// therefore play before its next sibling group.
		/// </summary>
		protected IEnumerator<ExecutionGroup> Build(IEnumerator<BuildEvent> enumerator)
		{
			BuildEvent previous = null;
			BuildGroup currentGroup = new BuildGroup();
			while (enumerator.MoveNext())
							{
				BuildEvent current = enumerator.Current;

				if (null != previous && (!current.CanBeGroupedWith(previous) || !currentGroup.Allows(current)))
				{
					yield return currentGroup;
					var groupEnumerator = currentGroup.GetChildrenEnumerator();
					var childrenEnumerator = Build(groupEnumerator);
					while (childrenEnumerator.MoveNext())
					{
						yield return childrenEnumerator.Current;
					}
					
					currentGroup = new BuildGroup();
				}

				currentGroup.Add(current);
				previous = current;
			}

			if (!currentGroup.IsEmpty)
			{
				yield return currentGroup;
				var groupEnumerator = currentGroup.GetChildrenEnumerator();
				var childrenEnumerator = Build(groupEnumerator);
				while (childrenEnumerator.MoveNext())
				{
					yield return childrenEnumerator.Current;
				}
			}
		}

		/// <summary>
		/// Folds the second event into the first, in place, when they are consecutive links of one
		/// chain; the second event is then dropped by the caller. The first event must have no
		/// triggered events and, after a merge, carries the second event's. A move from A to B
		/// followed by B to C, for the same object and move type, becomes A to C. Damage from 10 to
		/// 7 followed by 7 to 5 becomes 10 to 5, with the two modifications summed. Other event
		/// types never merge.
		/// </summary>
		private static bool MergeEvents(GameEvent first, GameEvent second)
		{
			if (first.EventType != second.EventType || first.HasTriggeredEvents())
			{
				return false;
			}

			switch (first.EventType)
			{
				case GameEventData.Types.EventType.FIGHT_OBJECT_MOVED:
					FightObjectMovedEvent firstFOM = (FightObjectMovedEvent)first;
					FightObjectMovedEvent secondFOM = (FightObjectMovedEvent)second;

					if (firstFOM.ConcernedFightObject == secondFOM.ConcernedFightObject
						&& firstFOM.To == secondFOM.From
						&& firstFOM.MoveType == secondFOM.MoveType)
					{
						firstFOM.To = secondFOM.To;
						firstFOM.TriggeredEvents = secondFOM.TriggeredEvents;
						return true;
					}
					break;

				case GameEventData.Types.EventType.DAMAGE_GAINED:
					DamageGainedEvent firstDG = (DamageGainedEvent)first;
					DamageGainedEvent secondDG = (DamageGainedEvent)second;

					if (firstDG.ConcernedFightObject == secondDG.ConcernedFightObject
						&& firstDG.Value.ValueAfter == secondDG.Value.ValueBefore)
					{
						firstDG.Value = new ValueModif(firstDG.Value.ValueBefore, secondDG.Value.ValueAfter, firstDG.Value.Modification + secondDG.Value.Modification);
						firstDG.TriggeredEvents = secondDG.TriggeredEvents;
						return true;
					}
					break;

				case GameEventData.Types.EventType.ARMOR_GAINED:
					ArmorGainedEvent firstAG = (ArmorGainedEvent)first;
					ArmorGainedEvent secondAG = (ArmorGainedEvent)second;

					if (firstAG.ConcernedFightObject == secondAG.ConcernedFightObject
						&& firstAG.Value.ValueAfter == secondAG.Value.ValueBefore)
					{
						firstAG.Value = new ValueModif(firstAG.Value.ValueBefore, secondAG.Value.ValueAfter, firstAG.Value.Modification + secondAG.Value.Modification);
						firstAG.TriggeredEvents = secondAG.TriggeredEvents;
						return true;
					}
					break;

				case GameEventData.Types.EventType.LIFE_HEALED:
					LifeHealedEvent firstLHE = (LifeHealedEvent)first;
					LifeHealedEvent secondLHE = (LifeHealedEvent)second;

					if (firstLHE.ConcernedFightObject == secondLHE.ConcernedFightObject
						&& firstLHE.Value.ValueAfter == secondLHE.Value.ValueBefore)
					{
						firstLHE.Value = new ValueModif(firstLHE.Value.ValueBefore, secondLHE.Value.ValueAfter, firstLHE.Value.Modification + secondLHE.Value.Modification);
						firstLHE.TriggeredEvents = secondLHE.TriggeredEvents;
						return true;
					}
					break;

				case GameEventData.Types.EventType.MOVEMENT_POINT_BOOST:
					MovementPointBoostEvent firstMPB = (MovementPointBoostEvent)first;
					MovementPointBoostEvent secondMPB = (MovementPointBoostEvent)second;

					if (firstMPB.ConcernedFightObject == secondMPB.ConcernedFightObject
						&& firstMPB.Value.ValueAfter == secondMPB.Value.ValueBefore)
					{
						firstMPB.Value = new ValueModif(firstMPB.Value.ValueBefore, secondMPB.Value.ValueAfter, firstMPB.Value.Modification + secondMPB.Value.Modification);
						firstMPB.TriggeredEvents = secondMPB.TriggeredEvents;
						return true;
					}
					break;
			}

			return false;
		}
		
		/// <summary>
		/// A concerned-fighter event is never tested as an attacker/defender event. Among
		/// concerned-fighter events, only moved cards can be invisible.
		/// </summary>
		private static bool EventIsInvisible(GameEvent evt)
		{
			if (evt is WithConcernedFighter)
			{
				if (evt is CardMovedEvent cardMovedEvent)
				{
					switch ((CardLocation)cardMovedEvent.CardLocationTo) {
						case CardLocation.Playground:
						case CardLocation.OwnHand:
							return false;
						default:
							return true;
					}
				}
			}
			else if (evt is WithAttackerDefender)
			{
				return evt is FightAttackEvent;
			}
			return false;
		}
		
		/// <summary>
		/// A move can be grouped only when it has no triggered events. A removal cannot be grouped
		/// while the board synchronized state holds a state of that type for the object. The check
		/// reads live board state, so the result depends on when Build runs.
		/// </summary>
		private static bool EventCanBeGrouped(GameEvent evt)
		{
			if (evt is FightObjectMovedEvent) {
				return !evt.HasTriggeredEvents();
			}
			else if (evt is FightObjectRemovedEvent fightObjectRemovedEvent) {
				int concernedFightObject = fightObjectRemovedEvent.ConcernedFightObject;
				DofusSynchronizedState synchronizedState = OmgMain.BoardSynchronizedState.Get<DofusSynchronizedState>(concernedFightObject);
				if (synchronizedState != null) {
					return false;
				}
			}
			return true;
		}
		
		private static bool StopEventChildren(GameEvent evt)
		{
			return evt is EffectStoppedEvent;
		}
		
		private static bool EventChildrenAreSimultaneous(GameEvent evt)
		{
			var fightStartedEvent = evt as FightStartedEvent;
			if (fightStartedEvent != null)
			{
				return fightStartedEvent.SimultaneousAttacks;
			}
			return true;
		}

		public ScriptContextStack ContextStack { get { return m_contextStack; } }

		/// <summary>
		/// Lets a running event restore the full wait for the current group.
		/// </summary>
		public void ResetExecutionTimeout()
		{
			m_executionTimeout = ExecutionTimeout;
		}

		public void AddPreExecutionCallback(GameEvent parent, GameEventData.Types.EventType type, ExecutionCallback callback)
		{
			AddExecutionCallback(ref m_preExecutionCallbacks, parent, type, callback);
		}

		public void AddPostExecutionCallback(GameEvent parent, GameEventData.Types.EventType type, ExecutionCallback callback)
		{
			AddExecutionCallback(ref m_postExecutionCallbacks, parent, type, callback);
		}

		/// <summary>
		/// Lazily creates the map from parent to event type to callback list; the ref lets the
		/// first registration allocate the field. Callbacks for the same parent and type keep their
		/// registration order.
		/// </summary>
		protected void AddExecutionCallback(ref Dictionary<GameEvent, Dictionary<GameEventData.Types.EventType, List<ExecutionCallback>>> target, GameEvent parent, GameEventData.Types.EventType type, ExecutionCallback callback)
		{
			Dictionary<GameEventData.Types.EventType, List<ExecutionCallback>> dico;
			List<ExecutionCallback> list;

			if (target == null)
			{
				target = new Dictionary<GameEvent, Dictionary<GameEventData.Types.EventType, List<ExecutionCallback>>>();
				dico = new Dictionary<GameEventData.Types.EventType, List<ExecutionCallback>>();
				target.Add(parent, dico);
			}
			else if (target.TryGetValue(parent, out dico))
			{
				if (dico.TryGetValue(type, out list))
				{
					list.Add(callback);
					return;
				}
			}
			else
			{
				dico = new Dictionary<GameEventData.Types.EventType, List<ExecutionCallback>>();
				target.Add(parent, dico);
			}

			list = new List<ExecutionCallback>();
			list.Add(callback);
			dico.Add(type, list);
		}

		public IEnumerator Execute()
		{
			// [MAIN]
			GameSingleton g = GameSingleton.Instance;
			
			if (OnBeforeExecution != null) {
				// Invoking a multicast delegate returns only the last handler's value, so only
				// that handler's coroutine is waited on.
				IEnumerator coroutine = OnBeforeExecution();
				if (coroutine != null) {
					yield return coroutine.SafeExecute();
				}
			}
			
			int executionCount = Count;
			// Rechecking Count lets Cancel, which clears the list, end this loop early.
			for (int i = 0; i < executionCount && i < Count; ++i)
			{
				ExecutionGroup group = this[i];
				// The counter is set before any coroutine starts. StartCoroutine runs each event
				// up to its first yield immediately, and an event that finishes there decrements
				// the counter at once.
				m_executionCount = group.Count;
				int eventCount = group.Count;
				for (int j = 0; j < eventCount; ++j)
				{
					ExecutionEvent e = group[j];
					Coroutine currentCoroutine;
					if (e.stopped)
					{
						currentCoroutine = g.StartCoroutine(StopEvent(e.current, e.parent));
					}
					else
					{
						currentCoroutine = g.StartCoroutine(ExecuteEvent(e.current, e.parent));
					}

					m_executingCoroutines.Add(currentCoroutine);
				}

				// Reset Timeout
				m_executionTimeout = ExecutionTimeout;

				// [EXECUTE]
				while (m_executionCount > 0)
				{
					yield return null;

					// The timeout is counted in frame time for this group alone. When it expires,
					// the group's coroutines are stopped and the next group starts without
					// waiting.
					m_executionTimeout -= Time.deltaTime;
					if (m_executionTimeout < 0.0f)
					{
						UnityEngine.Debug.LogError("[GameEventExecutionTree] Timeout reached !");
						for (int j = 0; j < eventCount; ++j)
						{
							g.StopCoroutine(m_executingCoroutines[j]);
						}
						break;
					}
				}

				m_executingCoroutines.Clear();
			}
			
			// Callbacks only apply to the run they were registered for.
			m_preExecutionCallbacks = null;
			m_postExecutionCallbacks = null;
			
			if (OnAfterExecution != null) {
				IEnumerator coroutine = OnAfterExecution();
				if (coroutine != null) {
					yield return coroutine.SafeExecute();
				}
			}
		}

		/// <summary>
		/// Zeroing the counter ends Execute's wait loop, and clearing the groups stops its outer
		/// loop.
		/// </summary>
		public void Cancel()
		{
			UnityEngine.Debug.Log("[GameEventExecutionTree] Cancelling...");
			int coroutinesCount = m_executingCoroutines.Count;
			if (coroutinesCount > 0)
			{
				GameSingleton singleton = GameSingleton.Instance;
				if (null != singleton)
				{
					for (int i = 0; i < coroutinesCount; ++i)
					{
						singleton.StopCoroutine(m_executingCoroutines[i]);
					}
				}
				
				m_executingCoroutines.Clear();
			}
			m_executionCount = 0;
			Clear(); // Clear My self
			if (m_preExecutionCallbacks != null)
			{
				m_preExecutionCallbacks.Clear();
				m_preExecutionCallbacks = null;
			}
			if (m_postExecutionCallbacks != null)
			{
				m_postExecutionCallbacks.Clear();
				m_postExecutionCallbacks = null;
			}
		}
		
		// [EXECUTE]
		protected IEnumerator ExecuteEvent(GameEvent current, GameEvent parent)
		{
			// Pushes the executor's script context, if there is one, together with the parent. It
			// then runs pre callbacks, the executor wrapped in SafeExecute, and post callbacks;
			// callbacks run only for events with a parent. Decrementing the counter last is what
			// lets Execute advance.
			IEventExecutor executor = current.GetExecutor();

			// Context
			ScriptContext scriptContext = executor.CreateScriptContext(current);
			if (scriptContext != null)
			{
				m_contextStack.Push(scriptContext, parent);
			}

			// Before execution
			if (m_preExecutionCallbacks != null && parent != null)
			{
				yield return ExecuteCallbacks(m_preExecutionCallbacks, current, parent);
			}

			// Execute
			yield return executor.Execute(current, parent).SafeExecute();

			// After execution
			if (m_postExecutionCallbacks != null && parent != null)
			{
				yield return ExecuteCallbacks(m_postExecutionCallbacks, current, parent);
			}

			m_executionCount--;
		}

		/// <summary>
		/// Pushes the script context the same way as ExecuteEvent, but calls the executor's Stop
		/// without SafeExecute and without callbacks.
		/// </summary>
		protected IEnumerator StopEvent(GameEvent current, GameEvent parent)
		{
			IEventExecutor executor = current.GetExecutor();

			// Context
			ScriptContext scriptContext = executor.CreateScriptContext(current);
			if (scriptContext != null)
			{
				m_contextStack.Push(scriptContext, parent);
			}

			// Execute
			yield return executor.Stop(current, parent);

			m_executionCount--;
		}

		/// <summary>
		/// Copies the list first, so callbacks registered while one is running do not disturb this
		/// loop. Each callback's coroutine is awaited in turn.
		/// </summary>
		protected IEnumerator ExecuteCallbacks(Dictionary<GameEvent, Dictionary<GameEventData.Types.EventType, List<ExecutionCallback>>> callbacks, GameEvent current, GameEvent parent)
		{
			Dictionary<GameEventData.Types.EventType, List<ExecutionCallback>> dico;
			List<ExecutionCallback> list;

			if (callbacks.TryGetValue(parent, out dico) && dico.TryGetValue(current.EventType, out list))
			{
				ExecutionCallback[] callbackArray = list.ToArray();
				int callbackCount = callbackArray.Length;
				for (int i = 0; i < callbackCount; i++)
				{
					yield return callbackArray[i].Execute(current);
				}
			}
		}
	}
}
