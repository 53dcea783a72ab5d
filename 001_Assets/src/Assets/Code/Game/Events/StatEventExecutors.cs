/*
 * Keeps the stats and properties of fight objects and fighters in step with incoming events. Each
 * executor is a singleton with two stages. ExecuteImmediate writes the event's new value (the
 * ValueAfter of its modification) into the synchronized board state or the fighter. Execute, where
 * overridden, is a coroutine that then brings the matching object on the board view up to date.
 * Every override ends by calling its base version. Property events go through PropertyHolders,
 * which sets a property on the synchronized holder and, separately, on the view object.
 */
using System.Collections;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
	/// <summary>
	/// A summon or a Dofus is healed: the synchronized life is set at once, the board animates it.
	/// </summary>
	public class LifeHealedExecutor : EventExecutor<LifeHealedEvent>
	{
		/// <summary>
		/// The single shared instance; EventLogicCollection registers this Instance for its event
		/// type.
		/// </summary>
		private static readonly LifeHealedExecutor m_instance = new LifeHealedExecutor();

		public static LifeHealedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(LifeHealedEvent evt, GameEvent parent)
		{
			// The type patterns pick the holder of the life value. A state that is neither a
			// summon nor a Dofus, or no state at all, matches no case and is left unchanged.
			switch (OmgMain.BoardSynchronizedState.Get(evt.ConcernedFightObject))
			{
				case SummonSynchronizedState summon:
					summon.life = evt.Value.ValueAfter;
					break;
				case DofusSynchronizedState dofus:
					dofus.life = evt.Value.ValueAfter;
					break;
			}

			base.ExecuteImmediate(evt, parent);
		}

		protected override IEnumerator Execute(LifeHealedEvent evt, GameEvent parent)
		{
			// An empty Option means no view object with life exists for the id, so only the base
			// coroutine runs.
			Option<WithLife> target = OmgMain.GetFightObject<WithLife>(evt.ConcernedFightObject);
			if (target.HasValue)
			{
				// When reconnecting, the life is set at once without animating. Otherwise the
				// coroutine waits until AnimateLife has finished before running the base.
				if (ScriptManager.Reconnection)
				{
					target.Value.Life = evt.Value.ValueAfter;
				}
				else
				{
					yield return target.Value.AnimateLife(evt.Value.ValueAfter);
				}
			}

			yield return base.Execute(evt, parent);
		}
	}

	/// <summary>
	/// A summon's movement points change.
	/// </summary>
	public class MovementPointBoostExecutor : EventExecutor<MovementPointBoostEvent>
	{
		private static readonly MovementPointBoostExecutor m_instance = new MovementPointBoostExecutor();

		public static MovementPointBoostExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(MovementPointBoostEvent evt, GameEvent parent)
		{
			// Null when no summon state is found for the id; the write is then skipped but the
			// base still runs.
			SummonSynchronizedState summon = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
			if (null != summon)
			{
				summon.movement = evt.Value.ValueAfter;
			}

			base.ExecuteImmediate(evt, parent);
		}

		protected override IEnumerator Execute(MovementPointBoostEvent evt, GameEvent parent)
		{
			Option<SummonController> summon = OmgMain.GetFightObject<SummonController>(evt.ConcernedFightObject);
			if (summon.HasValue)
			{
				// The view takes the same ValueAfter the synchronized state got, so both agree
				// once the coroutine runs.
				summon.Value.MovementPoints = evt.Value.ValueAfter;
			}

			yield return base.Execute(evt, parent);
		}
	}

	/// <summary>
	/// A summon's resistance changes.
	/// </summary>
	public class ResistanceExecutor : EventExecutor<ResistanceEvent>
	{
		private static readonly ResistanceExecutor m_instance = new ResistanceExecutor();

		public static ResistanceExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(ResistanceEvent evt, GameEvent parent)
		{
			SummonSynchronizedState summon = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
			if (null != summon)
			{
				// This event carries its change in Modif rather than Value; only the synchronized
				// state is updated for resistance.
				summon.resistance = evt.Modif.ValueAfter;
			}

			base.ExecuteImmediate(evt, parent);
		}
	}

	/// <summary>
	/// A summon gets, changes or loses its shooting range.
	/// </summary>
	public class ShooterRangeExecutor : EventExecutor<ShooterRangeEvent>
	{
		private static readonly ShooterRangeExecutor m_instance = new ShooterRangeExecutor();

		public static ShooterRangeExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(ShooterRangeEvent evt, GameEvent parent)
		{
			SummonSynchronizedState summon = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
			if (null != summon)
			{
				// A range is stored only when the event has one (min and max from their
				// ValueAfter); otherwise it is cleared to null. The card target checks read this
				// null to tell summons with a range from those without.
				summon.range = evt.HasRange
					? new SummonSynchronizedState.Range(evt.RangeMin.ValueAfter, evt.RangeMax.ValueAfter)
					: (SummonSynchronizedState.Range?)null;
			}

			base.ExecuteImmediate(evt, parent);
		}

		protected override IEnumerator Execute(ShooterRangeEvent evt, GameEvent parent)
		{
			Option<SummonController> summon = OmgMain.GetFightObject<SummonController>(evt.ConcernedFightObject);
			if (summon.HasValue)
			{
				// The view is only told whether a range exists; the min and max stay in the
				// synchronized state.
				summon.Value.HasRange = evt.HasRange;
			}

			yield return base.Execute(evt, parent);
		}
	}

	/// <summary>
	/// A summon property is applied to a fight object or a fighter; stopping the event takes it
	/// back.
	/// </summary>
	public class PropertyAppliedExecutor : EventExecutor<PropertyAppliedEvent>
	{
		private static readonly PropertyAppliedExecutor m_instance = new PropertyAppliedExecutor();

		public static PropertyAppliedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(PropertyAppliedEvent evt, GameEvent parent)
		{
			// The event's property value is cast to SummonProperty; the same id may name a fight
			// object or a fighter, and PropertyHolders resolves which.
			PropertyHolders.Set(evt.ConcernedFightObject, (SummonProperty)evt.Property, true);
			base.ExecuteImmediate(evt, parent);
		}

		protected override void StopImmediate(PropertyAppliedEvent evt, GameEvent parent)
		{
			// Stopping undoes ExecuteImmediate by unsetting the same property on the same holder.
			PropertyHolders.Set(evt.ConcernedFightObject, (SummonProperty)evt.Property, false);
			base.StopImmediate(evt, parent);
		}

		protected override IEnumerator Execute(PropertyAppliedEvent evt, GameEvent parent)
		{
			PropertyHolders.SetOnView(evt.ConcernedFightObject, (SummonProperty)evt.Property, true);
			yield return base.Execute(evt, parent);
		}

		protected override IEnumerator Stop(PropertyAppliedEvent evt, GameEvent parent)
		{
			// The view mirror of StopImmediate, taking the property back off the board object.
			PropertyHolders.SetOnView(evt.ConcernedFightObject, (SummonProperty)evt.Property, false);
			yield return base.Stop(evt, parent);
		}
	}

	/// <summary>
	/// A summon property is taken from a fight object or a fighter.
	/// </summary>
	public class PropertyUnappliedExecutor : EventExecutor<PropertyUnappliedEvent>
	{
		private static readonly PropertyUnappliedExecutor m_instance = new PropertyUnappliedExecutor();

		public static PropertyUnappliedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(PropertyUnappliedEvent evt, GameEvent parent)
		{
			// Unapplying clears the property the same way a stopped PropertyAppliedEvent does;
			// this event has no stop handlers of its own.
			PropertyHolders.Set(evt.ConcernedFightObject, (SummonProperty)evt.Property, false);
			base.ExecuteImmediate(evt, parent);
		}

		protected override IEnumerator Execute(PropertyUnappliedEvent evt, GameEvent parent)
		{
			PropertyHolders.SetOnView(evt.ConcernedFightObject, (SummonProperty)evt.Property, false);
			yield return base.Execute(evt, parent);
		}
	}

	/// <summary>
	/// A fighter's spawn area grows.
	/// </summary>
	public class SpawnAreaExpandedExecutor : EventExecutor<SpawnAreaExpandedEvent>
	{
		private static readonly SpawnAreaExpandedExecutor m_instance = new SpawnAreaExpandedExecutor();

		public static SpawnAreaExpandedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(SpawnAreaExpandedEvent evt, GameEvent parent)
		{
			// A null fighter skips the write; the board is still expanded in Execute.
			Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedPlayer);
			if (null != fighter)
			{
				fighter.spawnAreaSize = evt.Modif.ValueAfter;
			}

			base.ExecuteImmediate(evt, parent);
		}

		protected override IEnumerator Execute(SpawnAreaExpandedEvent evt, GameEvent parent)
		{
			Board board = OmgMain.Playground.Board;
			FightSide side = OmgMain.FightInfo.GetSide(evt.ConcernedPlayer);
			// The environment definition follows the side, so the new spawn cells match the owning
			// player's half.
			EnvironmentDefinition definition = side.IsMine() ? board.GetAllyEnvironmentDefinition() : board.GetOpponentEnvironmentDefinition();
			board.ExpandSpawnAreaSize(side, evt.Modif.ValueAfter, definition);

			yield return base.Execute(evt, parent);
		}
	}

	/// <summary>
	/// The holders of summon properties: synchronized fight objects and fighters, and their views.
	/// </summary>
	internal static class PropertyHolders
	{
		/// <summary>
		/// Applies or removes a property on the synchronized holder of an id.
		/// </summary>
		public static void Set(int id, SummonProperty property, bool applied)
		{
			// Fight object states are searched first and fighters only when no state matches. An
			// id found in both places therefore always resolves to the fight object.
			WithProperty holder = OmgMain.BoardSynchronizedState.Get(id);
			if (null == holder)
			{
				holder = OmgMain.FightInfo.GetFighter(id);
			}
			if (null == holder)
			{
				// With no holder at all the change is dropped after a warning, rather than failing
				// the event.
				UnityEngine.Debug.LogWarning("PropertyHolders: no fight object or fighter #" + id);
				return;
			}

			// Setting goes through the shared holder type. Unsetting goes through the concrete
			// type the lookup returned.
			if (applied)
			{
				holder.SetProperty(property);
			}
			else if (holder is FightObjectSynchronizedState)
			{
				((FightObjectSynchronizedState)holder).UnsetProperty(property);
			}
			else
			{
				((Fighter)holder).UnsetProperty(property);
			}
		}

		/// <summary>
		/// The view counterpart of Set; only board fight objects have a view here, so fighters are
		/// not touched.
		/// </summary>
		public static void SetOnView(int id, SummonProperty property, bool applied)
		{
			Option<FightObject> fightObject = OmgMain.GetFightObject<FightObject>(id);
			if (!fightObject.HasValue)
			{
				// No view object for the id means there is nothing to show, and the call returns
				// quietly.
				return;
			}

			if (applied)
			{
				fightObject.Value.SetProperty(property);
			}
			else
			{
				fightObject.Value.UnsetProperty(property);
			}
		}
	}
}
