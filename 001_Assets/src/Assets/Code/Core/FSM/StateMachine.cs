using System.Collections;
using Pelnerix.Core;
using UnityEngine;

namespace Assets.Code.Core.FSM
{
	/// <summary>
	/// Runs one state at a time. Goto creates the next state at once (so the caller can set it up)
	/// and from the next frame the current state is terminated, destroyed, and the new one entered.
	/// Transitions run one after the other; a state asked for and overtaken by another Goto before
	/// it was entered is dropped without Enter or Terminate.
	/// </summary>
	/// <typeparam name="T">Base class of the states.</typeparam>
	public abstract class StateMachine<T> : MonoBehaviour where T : StateBehaviour<T>
	{
		/// <summary>
		/// Last state asked for.
		/// </summary>
		private T m_currentState;

		/// <summary>
		/// State entered and not yet terminated.
		/// </summary>
		private T m_activeState;

		/// <summary>
		/// State being terminated by the running transition.
		/// </summary>
		private T m_leavingState;

		private Coroutine m_transitions;
		private Coroutine m_enter;

		public T CurrentState
		{
			get { return m_currentState; }
		}

		public virtual S Goto<S>() where S : T
		{
			GameObject go = new GameObject(typeof(S).Name);
			go.transform.SetParent(transform, false);
			S state = go.AddComponent<S>();
			state.StateMachine = this;

			// A state asked for but not entered yet is replaced.
			if (m_currentState != null && m_currentState != m_activeState)
			{
				Destroy(m_currentState.gameObject);
			}
			m_currentState = state;

			if (m_transitions == null)
			{
				m_transitions = StartCoroutine(RunTransitions());
			}
			return state;
		}

		private IEnumerator RunTransitions()
		{
			while (m_currentState != null && m_currentState != m_activeState)
			{
				// The caller of Goto sets up the new state before anything runs.
				yield return null;

				T next = m_currentState;
				if (m_activeState != null)
				{
					m_leavingState = m_activeState;
					m_activeState = null;
					StopEnter(m_leavingState);
					yield return m_leavingState.Exit(true, new Option<T>(next));
					Destroy(m_leavingState.gameObject);
					m_leavingState = null;
				}

				// Another Goto during the termination: go on to that one.
				if (next != m_currentState)
				{
					continue;
				}

				m_activeState = next;
				m_enter = next.StartCoroutine(next.Enter());
			}
			m_transitions = null;
		}

		private void StopEnter(T state)
		{
			if (m_enter != null && state != null)
			{
				state.StopCoroutine(m_enter);
			}
			m_enter = null;
		}

		/// <summary>
		/// Stops the machine: the current state is terminated and destroyed, and the machine is
		/// disabled.
		/// </summary>
		public IEnumerator Terminate(bool transition)
		{
			if (m_transitions != null)
			{
				StopCoroutine(m_transitions);
				m_transitions = null;
			}

			T active = m_activeState;
			T requested = m_currentState;
			T leaving = m_leavingState;
			m_activeState = null;
			m_currentState = null;
			m_leavingState = null;
			enabled = false;

			if (leaving != null)
			{
				Destroy(leaving.gameObject);
			}
			if (requested != null && requested != active)
			{
				Destroy(requested.gameObject);
			}
			if (active != null)
			{
				StopEnter(active);
				yield return active.Exit(transition, Option<T>.None);
				Destroy(active.gameObject);
			}
		}

		/// <summary>
		/// The states are not terminated, only destroyed.
		/// </summary>
		protected virtual void OnDestroy()
		{
			if (m_leavingState != null)
			{
				Destroy(m_leavingState.gameObject);
			}
			if (m_currentState != null)
			{
				Destroy(m_currentState.gameObject);
			}
			if (m_activeState != null)
			{
				Destroy(m_activeState.gameObject);
			}
			m_leavingState = null;
			m_currentState = null;
			m_activeState = null;
		}
	}
}
