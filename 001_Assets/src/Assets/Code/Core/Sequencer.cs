/*
 * Runs queued coroutine actions one at a time on this MonoBehaviour, which registers itself as
 * OmgMain.Sequencer for other code to reach. Add puts an action in a priority queue or a normal
 * queue, and Update starts the next one, priority first, once no action is current.
 * ActionCoroutine wraps an enumerator and steps it until it ends, throws or is canceled, then
 * marks itself terminated so Update can clear it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Code.Core
{
	public class Sequencer : MonoBehaviour
	{
		private void Awake()
		{
			OmgMain.Sequencer = this;
		}

		private void OnDestroy()
		{
			OmgMain.Sequencer = null;
		}

		private void Update()
		{
			// Starting is checked before clearing, so after an action terminates the next one
			// starts on a later Update, except that an action finishing within StartCoroutine is
			// cleared in the same frame.
			if (this.m_currentAction == null && this.HasAction)
			{
				this.m_currentAction = this.Dequeue();
				base.StartCoroutine(this.m_currentAction.Execute());
			}
			if (this.m_currentAction != null && this.m_currentAction.Terminated)
			{
				this.m_currentAction = null;
			}
		}

		private bool HasAction
		{
			get
			{
				return this.m_priorityActions.Count != 0 || this.m_actions.Count != 0;
			}
		}

		private Sequencer.ActionCoroutine Dequeue()
		{
			if (this.m_priorityActions.Count != 0)
			{
				return this.m_priorityActions.Dequeue();
			}
			return this.m_actions.Dequeue();
		}

		/// <summary>
		/// Returns a callback rather than queuing anything: each call of it with a message builds a
		/// coroutine from action and adds it to the normal queue.
		/// </summary>
		public Action<T> Enqueue<T>(Func<T, IEnumerator> action)
		{
			return delegate(T msg)
			{
				this.Enqueue(action(msg));
			};
		}

		public Sequencer.ActionCoroutine Enqueue(IEnumerator action)
		{
			return this.Add(action, false);
		}

		/// <summary>
		/// immediate places the action after earlier priority actions but ahead of all normal ones;
		/// it never interrupts the action already running.
		/// </summary>
		public Sequencer.ActionCoroutine Add(IEnumerator action, bool immediate = false)
		{
			Sequencer.ActionCoroutine actionCoroutine = new Sequencer.ActionCoroutine(action);
			if (immediate)
			{
				this.m_priorityActions.Enqueue(actionCoroutine);
			}
			else
			{
				this.m_actions.Enqueue(actionCoroutine);
			}
			return actionCoroutine;
		}

		private readonly MonoBehaviour m_controller;

		private Sequencer.ActionCoroutine m_currentAction;

		private readonly Queue<Sequencer.ActionCoroutine> m_priorityActions = new Queue<Sequencer.ActionCoroutine>();

		private readonly Queue<Sequencer.ActionCoroutine> m_actions = new Queue<Sequencer.ActionCoroutine>();

		public class ActionCoroutine
		{
			public ActionCoroutine(IEnumerator action)
			{
				this.m_action = action;
			}

			public bool Terminated
			{
				get
				{
					return this.m_terminated;
				}
			}

			public bool Canceled
			{
				get
				{
					return this.m_canceled;
				}
			}

			public void Cancel()
			{
				this.m_canceled = true;
			}

			public IEnumerator Execute()
			{
				// Cancel is checked before each step, so a canceled action stops before its next
				// MoveNext, and one canceled while still queued ends without running any of its
				// body.
				while (!this.m_canceled && Sequencer.ActionCoroutine.TryMoveNext(this.m_action))
				{
					// Each value the wrapped enumerator yields is passed on to Unity's coroutine
					// scheduler unchanged.
					yield return this.m_action.Current;
				}
				this.m_terminated = true;
				yield break;
			}

			private static bool TryMoveNext(IEnumerator action)
			{
				// An exception thrown by a step is logged and treated as the end of the action, so
				// it is marked terminated and the queue moves on.
				try
				{
					return action.MoveNext();
				}
				catch (Exception message)
				{
					UnityEngine.Debug.LogError(message);
				}
				return false;
			}

			public override string ToString()
			{
				return string.Format("Action: {0}", this.m_action);
			}

			private readonly IEnumerator m_action;

			private bool m_terminated;

			private bool m_canceled;
		}
	}
}
