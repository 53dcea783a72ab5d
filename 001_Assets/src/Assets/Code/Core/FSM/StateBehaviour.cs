using System;
using System.Collections;
using Pelnerix.Core;
using UnityEngine;

namespace Assets.Code.Core.FSM
{
	/// <summary>
	/// One state of a <see cref="StateMachine{T}"/>. The machine puts each state on its own
	/// GameObject under the machine, runs Enter when the state is reached and Terminate when it is
	/// left; the GameObject is destroyed afterwards, so an instance is entered once.
	/// </summary>
	/// <typeparam name="T">Base class of the states of the machine.</typeparam>
	public abstract class StateBehaviour<T> : MonoBehaviour where T : StateBehaviour<T>
	{
		private StateMachine<T> m_stateMachine;

		/// <summary>
		/// The machine running this state. A state driven by hand (added under another state) uses
		/// the first machine of its type above it.
		/// </summary>
		public StateMachine<T> StateMachine
		{
			get
			{
				if (m_stateMachine == null)
				{
					m_stateMachine = GetComponentInParent<StateMachine<T>>();
				}
				return m_stateMachine;
			}
			internal set { m_stateMachine = value; }
		}

		/// <summary>
		/// Runs as a coroutine of this state from the frame after the Goto that created it.
		/// </summary>
		public virtual IEnumerator Enter()
		{
			yield break;
		}

		/// <summary>
		/// Leaves the state: runs Terminate. With no argument, as for a state driven by hand: with
		/// transition and no next state.
		/// </summary>
		public IEnumerator Exit(bool transition = true, Option<T> nextState = default(Option<T>))
		{
			return Terminate(transition, nextState);
		}

		/// <summary>
		/// Undoes what Enter did. Enter may have been cut short, so anything it sets may be unset.
		/// </summary>
		/// <param name="transition">False when the state must go at once, without animation.</param>
		/// <param name="nextState">The state that follows, None when the machine stops.</param>
		protected abstract IEnumerator Terminate(bool transition, Option<T> nextState);

		/// <summary>
		/// Asks the machine for the state S; this state is terminated on a later frame.
		/// </summary>
		protected S Goto<S>() where S : T
		{
			return StateMachine.Goto<S>();
		}

		/// <summary>
		/// Closes the menu (with its closing animation when transition is set) and unloads it.
		/// </summary>
		protected IEnumerator CloseUI(AnimatedMenu menu, bool transition)
		{
			if (menu == null)
			{
				yield break;
			}

			if (transition)
			{
				yield return menu.CloseCoroutine();
			}

			if (menu != null)
			{
				UICreator.Instance.UnloadUI(menu);
				// A menu not created through UICreator is not in its map; destroying twice is harmless.
				UnityEngine.Object.Destroy(menu.gameObject);
			}
		}

		/// <summary>
		/// Disposes the object if there is one and clears the reference.
		/// </summary>
		protected static void Dispose<D>(ref D disposable) where D : class, IDisposable
		{
			if (disposable != null)
			{
				disposable.Dispose();
				disposable = null;
			}
		}
	}
}
