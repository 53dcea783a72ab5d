using System.Collections;

namespace Pelnerix.OMG.Games.Data.Events
{
	/// <summary>
	/// Plays one game event: at once on the model (ExecuteImmediate/StopImmediate) and then on the
	/// board as a coroutine (Execute/Stop), with the script context its scripts run in.
	/// </summary>
	public interface IEventExecutor
	{
		ScriptContext CreateScriptContext(GameEvent evt);

		void ExecuteImmediate(GameEvent evt, GameEvent parent);

		void StopImmediate(GameEvent evt, GameEvent parent);

		IEnumerator Execute(GameEvent evt, GameEvent parent);

		IEnumerator Stop(GameEvent evt, GameEvent parent);
	}
}
