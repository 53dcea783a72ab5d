/*
 * Maps each server event type to the executor that plays it. The constructor fills the table with
 * the shared singleton of each executor, so every collection hands out the same executor objects.
 * EventLogicExecutor asks Get for the executor of each incoming event's type.
 */
using System.Collections.Generic;
using Assets.Code.Game.Events;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;

namespace Assets.Code.Game.Fights
{
	/// <summary>
	/// The executor of each event type. A new collection holds the game's executors; an event type
	/// without one is played by Default, which does nothing.
	/// </summary>
	public class EventLogicCollection : Dictionary<GameEventData.Types.EventType, IEventExecutor>
	{
		/// <summary>
		/// Shared fallback returned by Get for any type the constructor did not register.
		/// </summary>
		public static readonly IEventExecutor Default = new DefaultExecutor();

		/// <summary>
		/// Dictionary.Add throws on a key already present, so registering one event type twice
		/// makes construction fail rather than silently replacing the first executor.
		/// </summary>
		public EventLogicCollection()
		{
			Add(GameEventData.Types.EventType.EFFECT_STOPPED, EffectStoppedExecutor.Instance);
			Add(GameEventData.Types.EventType.FIGHT_ENDED, FightEndedExecutor.Instance);
			Add(GameEventData.Types.EventType.CARD_MOVED, CardMovedExecutor.Instance);
			Add(GameEventData.Types.EventType.CARD_TO_BE_PLAYED, CardToBePlayedExecutor.Instance);
			Add(GameEventData.Types.EventType.CARD_PLAYED, CardPlayedExecutor.Instance);
			Add(GameEventData.Types.EventType.CARD_EFFECT_FAILED, CardEffectFailedExecutor.Instance);
			Add(GameEventData.Types.EventType.ACTION_POINTS_LOST, ActionPointsLostExecutor.Instance);
			Add(GameEventData.Types.EventType.ACTION_POINTS_GAINED, ActionPointsGainedExecutor.Instance);
			Add(GameEventData.Types.EventType.ACTION_POINTS_GAINED_FOR_TURN, ActionPointsGainedForTurnExecutor.Instance);
			Add(GameEventData.Types.EventType.ACTION_POINTS_USED, ActionPointsUsedExecutor.Instance);
			Add(GameEventData.Types.EventType.FIGHT_OBJECT_MOVED, FightObjectMovedExecutor.Instance);
			Add(GameEventData.Types.EventType.DAMAGE, DamageExecutor.Instance);
			Add(GameEventData.Types.EventType.ARMOR_GAINED, ArmorGainedExecutor.Instance);
			Add(GameEventData.Types.EventType.DAMAGE_GAINED, DamageGainedExecutor.Instance);
			Add(GameEventData.Types.EventType.DAMAGE_REFLECTION_REGISTRATION, DamageReflectionRegistrationExecutor.Instance);
			Add(GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED, FightObjectRemovedExecutor.Instance);
			Add(GameEventData.Types.EventType.DOFUS_REVEALED, DofusRevealedExecutor.Instance);
			Add(GameEventData.Types.EventType.DICE_THROW, DiceThrowExecutor.Instance);
			Add(GameEventData.Types.EventType.A_O_E_ACTIVATED, AOEActivatedExecutor.Instance);
			Add(GameEventData.Types.EventType.DAMAGE_REFLECTED, DamageReflectedExecutor.Instance);
			Add(GameEventData.Types.EventType.FIGHT_OBJECT_SILENCED, FightObjectSilencedExecutor.Instance);
			Add(GameEventData.Types.EventType.ADMIN_COMMAND_EVENT, AdminCommandEventExecutor.Instance);
			Add(GameEventData.Types.EventType.ATTACK_GAINED, AttackGainedExecutor.Instance);
			Add(GameEventData.Types.EventType.DAMAGE_DODGED, DamageDodgedExecutor.Instance);
			Add(GameEventData.Types.EventType.FIGHT_ATTACK, FightAttackExecutor.Instance);
			Add(GameEventData.Types.EventType.EVOLUTIVE_CARD_XP_GAINED, EvolutiveCardXpGainedExecutor.Instance);
			Add(GameEventData.Types.EventType.A_P_RESERVE_MODIFIED, APReserveModifiedExecutor.Instance);
			Add(GameEventData.Types.EventType.A_P_RESERVE_USED, APReserveUsedExecutor.Instance);
			Add(GameEventData.Types.EventType.ADD_SUMMONING_SICKNESS, AddSummoningSicknessExecutor.Instance);
			// The spawn events: the synchronized state gets the new summon or AOE at once, then
			// the board spawns it.
			Add(GameEventData.Types.EventType.NEW_SUMMON, NewSummonExecutor.Instance);
			Add(GameEventData.Types.EventType.NEW_A_O_E, NewAOEExecutor.Instance);
			Add(GameEventData.Types.EventType.LIFE_HEALED, LifeHealedExecutor.Instance);
			Add(GameEventData.Types.EventType.MOVEMENT_POINT_BOOST, MovementPointBoostExecutor.Instance);
			Add(GameEventData.Types.EventType.RESISTANCE, ResistanceExecutor.Instance);
			Add(GameEventData.Types.EventType.SHOOTER_RANGE, ShooterRangeExecutor.Instance);
			Add(GameEventData.Types.EventType.PROPERTY_APPLIED, PropertyAppliedExecutor.Instance);
			Add(GameEventData.Types.EventType.PROPERTY_UNAPPLIED, PropertyUnappliedExecutor.Instance);
			Add(GameEventData.Types.EventType.SPAWN_AREA_EXPANDED, SpawnAreaExpandedExecutor.Instance);
		}

		/// <summary>
		/// A lookup that cannot fail: unmapped types get Default instead of a KeyNotFoundException,
		/// so callers never see null.
		/// </summary>
		public IEventExecutor Get(GameEventData.Types.EventType type)
		{
			IEventExecutor executor;
			return TryGetValue(type, out executor) ? executor : Default;
		}

		/// <summary>
		/// It overrides nothing, so any event it receives goes only through the base EventExecutor
		/// steps.
		/// </summary>
		private class DefaultExecutor : EventExecutor<GameEvent>
		{
		}
	}
}
