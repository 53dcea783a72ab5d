/*
 * Adapts the untyped IEventExecutor calls to an executor for one event type T. Each public entry
 * point casts the GameEvent to T and forwards it to a protected virtual overload whose default
 * does nothing.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data;

namespace Pelnerix.OMG.Games.Data.Events
{
	public abstract class EventExecutor<T>: IEventExecutor where T: class, GameEvent 
	{

		protected EventExecutor()
		{

		}
		
		#region Impl IEventExecutor

		public ScriptContext CreateScriptContext(GameEvent evt)
		{
			// The cast throws when an event of another type is routed here.
			return CreateScriptContext((T) evt);
		}

		public void ExecuteImmediate(GameEvent evt, GameEvent parent)
		{
			ExecuteImmediate((T) evt, parent);
		}

		public void StopImmediate(GameEvent evt, GameEvent parent)
		{
			StopImmediate((T) evt, parent);
		}
		
		#endregion


		
		
		
		#region Template Methods
		protected virtual ScriptContext CreateScriptContext(T evt)
		{
			return null;
		}
		
		public IEnumerator Execute(GameEvent evt, GameEvent parent)
		{
			return Execute((T) evt, parent);
		}
		
		public IEnumerator Stop(GameEvent evt, GameEvent parent)
		{
			return Stop((T) evt, parent);
		}
		
		protected virtual void ExecuteImmediate(T evt, GameEvent parent)
		{
			
		}

		protected virtual void StopImmediate(T evt, GameEvent parent)
		{
			
		}
		
		protected virtual IEnumerator Execute(T evt, GameEvent parent)
		{
			yield break;
		}

		protected virtual IEnumerator Stop(T evt, GameEvent parent)
		{
			yield break;
		}

		/// <summary>
		/// Runs each handler of a hook in turn, waiting for each before the next.
		/// </summary>
		protected static IEnumerator RunEach(System.Func<T, IEnumerator> hook, T evt)
		{
			// GetInvocationList is what makes every handler run, since invoking the delegate
			// directly would return only the last handler's coroutine. A null hook throws here.
			foreach (System.Func<T, IEnumerator> handler in hook.GetInvocationList())
			{
				yield return handler(evt);
			}
		}
		#endregion
	}
}
