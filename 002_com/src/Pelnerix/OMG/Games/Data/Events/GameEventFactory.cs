/*
 * Turns a GameEventData record into the event class matching its EventType, one switch case per
 * handled type. Each case only picks a class; the chosen class's proto constructor checks and
 * reads the fields it needs, throwing ArgumentException when a required slot is absent. The event
 * constructors decode their own TriggeredEventsList by calling FromProto again, so one top-level
 * call rebuilds a full tree of nested events. A failure at any depth, whether a missing slot or an
 * unhandled type, aborts the whole decode.
 */
using static Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
	public static class GameEventFactory
	{
		/// <summary>
		/// This is an extension-method form of FromProto, so callers can write proto.ToGameEvent().
		/// It adds no behaviour of its own.
		/// </summary>
		public static GameEvent ToGameEvent(this GameEventData proto)
		{
			return GameEventFactory.FromProto(proto);
		}

		/// <summary>
		/// A type without a case throws, so adding an event type needs a new case here. Without
		/// one, even a record of that type nested inside another event makes decoding fail.
		/// </summary>
		public static GameEvent FromProto(GameEventData proto)
		{
			// Only EventType decides the class. The int, bool and value slots mean different
			// things per type, so a record with the wrong EventType would be read under the wrong
			// field meanings.
			switch (proto.EventType)
			{
				case GameEventData.Types.EventType.NOW:
				{
					return new NowEvent(proto);
				}
				
				case GameEventData.Types.EventType.EFFECT_STOPPED:
				{
					return new EffectStoppedEvent(proto);
				}
				
				case GameEventData.Types.EventType.TURN_STARTED:
				{
					return new TurnStartedEvent(proto);
				}
				
				case GameEventData.Types.EventType.TURN_ENDED:
				{
					return new TurnEndedEvent(proto);
				}
				
				// MovementPhaseStartedEvent reads rootId from Int1 and the fighter from Int2.
				// MovementPhaseEndedEvent in the next case reads the fighter from Int1, so the
				// same slot is not shared across the two types.
				case GameEventData.Types.EventType.MOVEMENT_PHASE_STARTED:
				{
					return new MovementPhaseStartedEvent(proto);
				}
				
				case GameEventData.Types.EventType.MOVEMENT_PHASE_ENDED:
				{
					return new MovementPhaseEndedEvent(proto);
				}
				
				// FightStartedEvent requires Int1, Int2 and Bool1. A record lacking any of them
				// throws here rather than yielding a default attacker, defender or flag.
				case GameEventData.Types.EventType.FIGHT_STARTED:
				{
					return new FightStartedEvent(proto);
				}
				
				case GameEventData.Types.EventType.FIGHT_ENDED:
				{
					return new FightEndedEvent(proto);
				}
				
				case GameEventData.Types.EventType.CARD_MOVED:
				{
					return new CardMovedEvent(proto);
				}
				
				case GameEventData.Types.EventType.CARD_TO_BE_PLAYED:
				{
					return new CardToBePlayedEvent(proto);
				}
				
				case GameEventData.Types.EventType.CARD_PLAYED:
				{
					return new CardPlayedEvent(proto);
				}
				
				case GameEventData.Types.EventType.CARD_EFFECT_FAILED:
				{
					return new CardEffectFailedEvent(proto);
				}
				
				case GameEventData.Types.EventType.ACTION_POINTS_LOST:
				{
					return new ActionPointsLostEvent(proto);
				}
				
				case GameEventData.Types.EventType.ACTION_POINTS_GAINED:
				{
					return new ActionPointsGainedEvent(proto);
				}
				
				case GameEventData.Types.EventType.ACTION_POINTS_GAINED_FOR_TURN:
				{
					return new ActionPointsGainedForTurnEvent(proto);
				}
				
				case GameEventData.Types.EventType.ACTION_POINTS_USED:
				{
					return new ActionPointsUsedEvent(proto);
				}
				
				case GameEventData.Types.EventType.PROPERTY_APPLIED:
				{
					return new PropertyAppliedEvent(proto);
				}
				
				case GameEventData.Types.EventType.PROPERTY_UNAPPLIED:
				{
					return new PropertyUnappliedEvent(proto);
				}
				
				case GameEventData.Types.EventType.NEW_SUMMON:
				{
					return new NewSummonEvent(proto);
				}
				
				case GameEventData.Types.EventType.FIGHT_OBJECT_MOVED:
				{
					return new FightObjectMovedEvent(proto);
				}
				
				case GameEventData.Types.EventType.SUMMONING_CHANGED_TEAM:
				{
					return new SummoningChangedTeamEvent(proto);
				}
				
				case GameEventData.Types.EventType.DAMAGE:
				{
					return new DamageEvent(proto);
				}
				
				// LifeHealedEvent requires Int1 and ValueModification1, and converts the latter
				// through ValueModif.From.
				case GameEventData.Types.EventType.LIFE_HEALED:
				{
					return new LifeHealedEvent(proto);
				}
				
				case GameEventData.Types.EventType.ARMOR_GAINED:
				{
					return new ArmorGainedEvent(proto);
				}
				
				// MovementPointBoostEvent needs the same two slots as LifeHealedEvent and differs
				// only in the EventType it reports.
				case GameEventData.Types.EventType.MOVEMENT_POINT_BOOST:
				{
					return new MovementPointBoostEvent(proto);
				}
				
				case GameEventData.Types.EventType.DAMAGE_GAINED:
				{
					return new DamageGainedEvent(proto);
				}
				
				// The enum name is PLAYER_DAMAGES_BOOST while the model is
				// PlayerDamagesBoostEvent; both names are kept as they are.
				case GameEventData.Types.EventType.PLAYER_DAMAGES_BOOST:
				{
					return new PlayerDamagesBoostEvent(proto);
				}
				
				case GameEventData.Types.EventType.DAMAGE_REFLECTION_REGISTRATION:
				{
					return new DamageReflectionRegistrationEvent(proto);
				}
				
				// FightObjectRemovedEvent requires Int1 for the fight object and Bool1 for the
				// killed flag.
				case GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED:
				{
					return new FightObjectRemovedEvent(proto);
				}
				
				case GameEventData.Types.EventType.DOFUS_REVEALED:
				{
					return new DofusRevealedEvent(proto);
				}
				
				case GameEventData.Types.EventType.SET_HIT_LIMIT:
				{
					return new SetHitLimitEvent(proto);
				}
				
				case GameEventData.Types.EventType.LAST_DOFUS_DESTROYED:
				{
					return new LastDofusDestroyedEvent(proto);
				}
				
				case GameEventData.Types.EventType.SHOOTER_RANGE:
				{
					return new ShooterRangeEvent(proto);
				}
				
				case GameEventData.Types.EventType.RESISTANCE:
				{
					return new ResistanceEvent(proto);
				}
				
				case GameEventData.Types.EventType.PLAYER_CARD_COST_MODIFIED:
				{
					return new PlayerCardCostModifiedEvent(proto);
				}
				
				// DICE_THROW records are built as DiceThrowEvent.
				case GameEventData.Types.EventType.DICE_THROW:
				{
					return new DiceThrowEvent(proto);
				}
				
				case GameEventData.Types.EventType.TURN_STARTED_READY:
				{
					return new TurnStartedReadyEvent(proto);
				}
				
				case GameEventData.Types.EventType.NEW_A_O_E:
				{
					return new NewAOEEvent(proto);
				}
				
				case GameEventData.Types.EventType.A_O_E_ACTIVATED:
				{
					return new AOEActivatedEvent(proto);
				}
				
				case GameEventData.Types.EventType.SPAWN_AREA_EXPANDED:
				{
					return new SpawnAreaExpandedEvent(proto);
				}
				
				case GameEventData.Types.EventType.FIGHT_OBJECT_TRANSFORMED:
				{
					return new FightObjectTransformedEvent(proto);
				}
				
				case GameEventData.Types.EventType.NO_MORE_CARD_TO_DRAW:
				{
					return new NoMoreCardToDrawEvent(proto);
				}
				
				case GameEventData.Types.EventType.HAND_FULL:
				{
					return new HandFullEvent(proto);
				}
				
				case GameEventData.Types.EventType.DAMAGE_REFLECTED:
				{
					return new DamageReflectedEvent(proto);
				}
				
				case GameEventData.Types.EventType.FIGHT_OBJECT_SILENCED:
				{
					return new FightObjectSilencedEvent(proto);
				}
				
				case GameEventData.Types.EventType.NEW_TRIGGERABLE_CAPACITY:
				{
					return new NewTriggerableCapacityEvent(proto);
				}
				
				case GameEventData.Types.EventType.TRIGGERABLE_CAPACITY_ENDED:
				{
					return new TriggerableCapacityEndedEvent(proto);
				}
				
				case GameEventData.Types.EventType.XELOR_CLOCK_UPDATED:
				{
					return new XelorClockUpdatedEvent(proto);
				}
				
				case GameEventData.Types.EventType.ADMIN_COMMAND_EVENT:
				{
					return new AdminCommandEventEvent(proto);
				}
				
				case GameEventData.Types.EventType.ATTACK_GAINED:
				{
					return new AttackGainedEvent(proto);
				}
				
				case GameEventData.Types.EventType.DAMAGE_DODGED:
				{
					return new DamageDodgedEvent(proto);
				}
				
				case GameEventData.Types.EventType.FIGHT_ATTACK:
				{
					return new FightAttackEvent(proto);
				}
				
				case GameEventData.Types.EventType.EVOLUTIVE_CARD_XP_GAINED:
				{
					return new EvolutiveCardXpGainedEvent(proto);
				}
				
				case GameEventData.Types.EventType.A_P_RESERVE_MODIFIED:
				{
					return new APReserveModifiedEvent(proto);
				}
				
				case GameEventData.Types.EventType.A_P_RESERVE_USED:
				{
					return new APReserveUsedEvent(proto);
				}
				
				case GameEventData.Types.EventType.SUMMON_FAMILIES_MODIFIED:
				{
					return new SummonFamiliesModifiedEvent(proto);
				}
				
				case GameEventData.Types.EventType.PERSISTENT_FX:
				{
					return new PersistentFxEvent(proto);
				}
				
				case GameEventData.Types.EventType.ADD_SUMMONING_SICKNESS:
				{
					return new AddSummoningSicknessEvent(proto);
				}

				// The default case covers any EventType value with no case above, including values
				// added later to the enum. The thrown exception carries no message naming the
				// value.
				default:
				{
					throw new System.ComponentModel.InvalidEnumArgumentException();
				}
			}
		} 
	} 
}
