/*
 * Calls delegates and UnityEvents only when they are not null, so code can raise an event that has
 * no listener without checking it first. The list overload runs each element, in order, through
 * the single-action overload.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace Pelnerix.Framework.Helpers.Extensions
{
	/// <summary>
	/// Invokes delegates and events that may have no listener (null).
	/// </summary>
	public static class ActionExtensions
	{
		public static void SafeInvoke(this Action action)
		{
			if (action != null)
			{
				action();
			}
		}

		public static void SafeInvoke<T>(this Action<T> action, T arg)
		{
			if (action != null)
			{
				action(arg);
			}
		}

		public static void SafeInvoke<T1, T2>(this Action<T1, T2> action, T1 arg1, T2 arg2)
		{
			if (action != null)
			{
				action(arg1, arg2);
			}
		}

		public static void SafeInvoke<T1, T2, T3>(this Action<T1, T2, T3> action, T1 arg1, T2 arg2, T3 arg3)
		{
			if (action != null)
			{
				action(arg1, arg2, arg3);
			}
		}

		public static void SafeInvoke<T1, T2, T3, T4>(this Action<T1, T2, T3, T4> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
		{
			if (action != null)
			{
				action(arg1, arg2, arg3, arg4);
			}
		}

		public static void SafeInvoke(this UnityEvent unityEvent)
		{
			if (unityEvent != null)
			{
				unityEvent.Invoke();
			}
		}

		/// <summary>
		/// Invokes each action of the list in order, skipping null entries.
		/// </summary>
		public static void SafeInvoke(this IEnumerable<Action> actions)
		{
			if (actions == null)
			{
				return;
			}
			foreach (Action action in actions)
			{
				// A null entry is passed over without error because SafeInvoke is an extension
				// method, and one can be called on a null reference. If one action throws, the
				// actions after it do not run.
				action.SafeInvoke();
			}
		}
	}
}
