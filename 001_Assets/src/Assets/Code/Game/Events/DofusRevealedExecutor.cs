/*
 * Reveals a Dofus. ExecuteImmediate marks its synchronized state as revealed with the event's
 * type. Execute then passes the context to RevealDofus, which sets the view's type and plays the
 * reveal script.
 */
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;

namespace Assets.Code.Game.Events
{
	public class DofusRevealedExecutor : EventExecutor<DofusRevealedEvent>
	{
        #region Singleton
        private static readonly DofusRevealedExecutor m_instance = new DofusRevealedExecutor();
        #endregion

        public static DofusRevealedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(DofusRevealedEvent evt, GameEvent parent)
		{
			DofusSynchronizedState state = OmgMain.BoardSynchronizedState.Get<DofusSynchronizedState>(evt.ConcernedFightObject);
			if (state != null)
			{
				state.revealed = true;
				state.type = (com.pelnerix.omg.data.DofusType)evt.DofusType;
			}
			else
			{
				UnityEngine.Debug.LogError("DofusRevealedExecutor: could not find a DofusSynchronizedState #" + evt.ConcernedFightObject);
			}

			base.ExecuteImmediate(evt, parent);
		}

		protected override ScriptContext CreateScriptContext(DofusRevealedEvent evt)
		{
			Pelnerix.Core.Option<DofusView> opt = OmgMain.GetFightObject<DofusView>(evt.ConcernedFightObject);
			if (opt.HasValue)
			{
				return new ScriptContextIsoObject(evt, opt.Value);
			}

			UnityEngine.Debug.LogError("DofusRevealedExecutor: Dofus with FightObject " + evt.ConcernedFightObject + " could not be found.");

			return null;
		}

		protected override IEnumerator Execute(DofusRevealedEvent evt, GameEvent parent)
		{
			ScriptContextIsoObject scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
			if (scriptContext != null)
			{
				yield return RevealDofus(evt, scriptContext);
			}

			yield return base.Execute(evt, parent);
		}

		/// <summary>
		/// Public and static so it can be called with any context whose isoObject is a DofusView;
		/// any other object type fails the cast.
		/// </summary>
		public static IEnumerator RevealDofus(DofusRevealedEvent evt, ScriptContextIsoObject scriptContext)
		{
			DofusView dofus = (DofusView)scriptContext.isoObject;
			// The type is set on the view whether or not the script then plays.
			dofus.Type = (com.pelnerix.omg.data.DofusType)evt.DofusType;
			// The reveal script plays only for a Dofus with life above 0 that the view does not
			// yet show as revealed. A destroyed or already revealed Dofus just takes the new type.
			if (dofus.Life > 0 && dofus.Revealed == false)
			{
				ScriptSequence revealScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.DofusRevealed);
				if (null != revealScript)
				{
					yield return OmgMain.ScriptManager.ExecuteScript(revealScript, scriptContext);
				}
			}
		}
	}
}
