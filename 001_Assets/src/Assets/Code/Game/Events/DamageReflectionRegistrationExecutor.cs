/*
 * Links a protecting summon and a protected summon in both directions, and unlinks them when the
 * event stops. The link is kept in two places. ExecuteImmediate and StopImmediate set or clear it
 * on the synchronized board state. Execute and Stop set or clear it on the SummonController views
 * before playing the body guard added or removed script. Each side of the pair is handled on its
 * own, so one missing object does not block updating the other.
 */
using System.Collections;

using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	/// <summary>
	/// A single instance is exposed through Instance, and it holds no state of its own.
	/// </summary>
	public class DamageReflectionRegistrationExecutor : EventExecutor<DamageReflectionRegistrationEvent>
	{
		private static readonly DamageReflectionRegistrationExecutor m_instance = new DamageReflectionRegistrationExecutor();

		public static DamageReflectionRegistrationExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(DamageReflectionRegistrationEvent evt, GameEvent parent)
		{
			BoardSynchronizedState boardSyncState = OmgMain.BoardSynchronizedState;

			SummonSynchronizedState syncProtecting = boardSyncState.Get<SummonSynchronizedState>(evt.FightObjectProtecting);
			if (syncProtecting != null)
			{
				// The protecting state records the id it guards, and the protected state below
				// records its guardian, so each id points at the other.
				syncProtecting.fightObjectProtected = Pelnerix.Core.Option.Some<int>(evt.FightObjectProtected);
			}
			else
			{
				// A missing state is only logged at info level, and the other side is still
				// updated.
				UnityEngine.Debug.Log("DamageReflectionRegistrationExecutor: Could not find SummonSynchronizedState #" + evt.FightObjectProtecting);
			}

			SummonSynchronizedState syncProtected = boardSyncState.Get<SummonSynchronizedState>(evt.FightObjectProtected);
			if (syncProtected != null)
			{
				syncProtected.fightObjectProtecting = Pelnerix.Core.Option.Some<int>(evt.FightObjectProtecting);
			}
			else
			{
				UnityEngine.Debug.Log("DamageReflectionRegistrationExecutor: Could not find SummonSynchronizedState #" + evt.FightObjectProtected);
			}

			base.ExecuteImmediate(evt, parent);
		}

		/// <summary>
		/// Undoes ExecuteImmediate on the synchronized state, looking both states up again by id.
		/// </summary>
		protected override void StopImmediate(DamageReflectionRegistrationEvent evt, GameEvent parent)
		{
			BoardSynchronizedState boardSyncState = OmgMain.BoardSynchronizedState;

			SummonSynchronizedState syncProtecting = boardSyncState.Get<SummonSynchronizedState>(evt.FightObjectProtecting);
			if (syncProtecting != null)
			{
				// Clearing resets both directions to None.
				syncProtecting.fightObjectProtected = Pelnerix.Core.Option.None<int>();
			}
			else
			{
				UnityEngine.Debug.Log("DamageReflectionRegistrationExecutor: Could not find SummonSynchronizedState #" + evt.FightObjectProtecting);
			}

			SummonSynchronizedState syncProtected = boardSyncState.Get<SummonSynchronizedState>(evt.FightObjectProtected);
			if (syncProtected != null)
			{
				syncProtected.fightObjectProtecting = Pelnerix.Core.Option.None<int>();
			}
			else
			{
				UnityEngine.Debug.Log("DamageReflectionRegistrationExecutor: Could not find SummonSynchronizedState #" + evt.FightObjectProtected);
			}

			base.StopImmediate(evt, parent);
		}

		protected override ScriptContext CreateScriptContext(DamageReflectionRegistrationEvent evt)
		{
			Pelnerix.Core.Option<SummonController> protecter = OmgMain.GetFightObject<SummonController>(evt.FightObjectProtecting);
			Pelnerix.Core.Option<SummonController> protectee = OmgMain.GetFightObject<SummonController>(evt.FightObjectProtected);

			// A context is built when at least one summon is found, and the missing side is null.
			if (protecter.HasValue || protectee.HasValue)
			{
				IsoObject protectedSummon = protectee.HasValue ? protectee.Value : null;
				IsoObject protectingSummon = protecter.HasValue ? protecter.Value : null;
				return new ScriptContextBodyGuard(evt, protectingSummon, protectedSummon);
			}

			UnityEngine.Debug.LogWarning("DamageReflectionRegistrationExecutor: Could not find SummonControllers " + evt.FightObjectProtecting + " and " + evt.FightObjectProtected + ".");

			return null;
		}

		protected override IEnumerator Execute(DamageReflectionRegistrationEvent evt, GameEvent parent)
		{
			// The view links are set before the body guard script runs, so they are in place while
			// it plays.
			Pelnerix.Core.Option<SummonController> optProtecting = OmgMain.GetFightObject<SummonController>(evt.FightObjectProtecting);
			if (optProtecting.HasValue)
			{
				optProtecting.Value.FightObjectProtected = Pelnerix.Core.Option.Some<int>(evt.FightObjectProtected);
			}

			Pelnerix.Core.Option<SummonController> optProtected = OmgMain.GetFightObject<SummonController>(evt.FightObjectProtected);
			if (optProtected.HasValue)
			{
				optProtected.Value.FightObjectProtecting = Pelnerix.Core.Option.Some<int>(evt.FightObjectProtecting);
			}

			// The BodyGuardAdded script needs both a dictionary entry and a context; without
			// either, only base.Execute runs.
			ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectCapacityEffect.BodyGuardAdded);
			if (null != script)
			{
				ScriptContextBodyGuard context = GameEventLogicExecutor.ContextStack.Get<ScriptContextBodyGuard>(evt);
				if (context != null)
				{
					yield return OmgMain.ScriptManager.ExecuteScript(script, context);
				}
			}

			yield return base.Execute(evt, parent);
		}

		protected override IEnumerator Stop(DamageReflectionRegistrationEvent evt, GameEvent parent)
		{
			// Stop clears the view links before the BodyGuardRemoved script runs, mirroring
			// Execute.
			Pelnerix.Core.Option<SummonController> optProtecting = OmgMain.GetFightObject<SummonController>(evt.FightObjectProtecting);
			if (optProtecting.HasValue)
			{
				optProtecting.Value.FightObjectProtected = Pelnerix.Core.Option.None<int>();
			}

			Pelnerix.Core.Option<SummonController> optProtected = OmgMain.GetFightObject<SummonController>(evt.FightObjectProtected);
			if (optProtected.HasValue)
			{
				optProtected.Value.FightObjectProtecting = Pelnerix.Core.Option.None<int>();
			}


			ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectCapacityEffect.BodyGuardRemoved);
			if (null != script)
			{
				ScriptContextBodyGuard context = GameEventLogicExecutor.ContextStack.Get<ScriptContextBodyGuard>(evt);
				if (context != null)
				{
					yield return OmgMain.ScriptManager.ExecuteScript(script, context);
				}
			}

			yield return base.Stop(evt, parent);
		}
	}
}
