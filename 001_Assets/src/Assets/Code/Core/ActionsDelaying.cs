using System;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Core
{
	/// <summary>
	/// Allows to store actions which will be invoked at the right time
	/// when a certain condition do to so occurs.
	/// (useful to prevent players from triggering actions too early)
	/// </summary>
	public class ActionsDelaying
	{
		/// <summary>
		/// Starts in the delaying state, so every action is queued until StopDelaying is called.
		/// </summary>
		private bool m_delaying = true;

		private readonly IList<Action> m_actions = new List<Action>();

		public static readonly ActionsDelaying WhenDataLoaded = new ActionsDelaying();


		public bool IsDelaying { get { return m_delaying; } }

		/// <summary>
		/// Execute the given action,or store it to for executing it after.
		/// </summary>
		public void Execute( Action action )
		{
			// The same lock guards the flag and the list, so an action can't be queued after the
			// queue has been flushed.
			lock (m_actions)
			{
				if (m_delaying)
				{
					m_actions.Add(action);
				}
				else
				{
					// SafeInvoke is used so one failing action does not stop the caller.
					action.SafeInvoke();
				}
			}
		}

		/// <summary>
		/// Delaying stopped, execute all stored actions.
		/// </summary>
		public void StopDelaying()
		{
			lock (m_actions)
			{
				// Only the first call flushes; later calls do nothing. The flag is cleared before
				// the queued actions run, so an action that calls Execute runs at once instead of
				// being added to the list being walked.
				if (m_delaying)
				{
					m_delaying = false;

					m_actions.ForEach(a => a.SafeInvoke());
					m_actions.Clear();
				}
			}
		}
	}
}
