using Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
	/// <summary>
	/// Maps each protocol event type to its typed model; every nested triggered event is decoded
	/// through FromProto as well.
	/// </summary>
	public static class GameEventFactory
	{
		/// <summary>
		/// Extension form of FromProto, so a received record can be converted with
		/// proto.ToGameEvent().
		/// </summary>
		public static GameEvent ToGameEvent(this GameEventData proto)
		{
			return GameEventFactory.FromProto(proto);
		}

		/// <summary>
		/// Each case hands the whole record to the model's constructor, which validates its own
		/// required fields and throws ArgumentException when one is absent.
		/// </summary>
		public static GameEvent FromProto(GameEventData proto)
		{
			// Adding a new event type needs both a model class and a case here; without the case,
			// FromProto throws for that type and for any parent event that carries it as a
			// triggered event.
			switch (proto.EventType)
			{
				case GameEventData.Types.EventType.Now:
				{
					return new NowEvent(proto);
				}
				
				case GameEventData.Types.EventType.EffectStopped:
				{
					return new EffectStoppedEvent(proto);
				}
				
				case GameEventData.Types.EventType.TurnStarted:
				{
					return new TurnStartedEvent(proto);
				}
				
				case GameEventData.Types.EventType.TurnEnded:
				{
					return new TurnEndedEvent(proto);
				}
				
				case GameEventData.Types.EventType.MovementPhaseStarted:
				{
					return new MovementPhaseStartedEvent(proto);
				}
				
				case GameEventData.Types.EventType.MovementPhaseEnded:
				{
					return new MovementPhaseEndedEvent(proto);
				}
				
				case GameEventData.Types.EventType.FightStarted:
				{
					return new FightStartedEvent(proto);
				}
				
				case GameEventData.Types.EventType.FightEnded:
				{
					return new FightEndedEvent(proto);
				}
				
				case GameEventData.Types.EventType.CardMoved:
				{
					return new CardMovedEvent(proto);
				}
				
				case GameEventData.Types.EventType.CardToBePlayed:
				{
					return new CardToBePlayedEvent(proto);
				}
				
				case GameEventData.Types.EventType.CardPlayed:
				{
					return new CardPlayedEvent(proto);
				}
				
				case GameEventData.Types.EventType.CardEffectFailed:
				{
					return new CardEffectFailedEvent(proto);
				}
				
				// The AP event types map to ActionPoints-named models, so the case label and the
				// class name differ here.
				case GameEventData.Types.EventType.APLost:
				{
					return new ActionPointsLostEvent(proto);
				}
				
				case GameEventData.Types.EventType.APGained:
				{
					return new ActionPointsGainedEvent(proto);
				}
				
				case GameEventData.Types.EventType.APGainedForTurn:
				{
					return new ActionPointsGainedForTurnEvent(proto);
				}
				
				case GameEventData.Types.EventType.APUsed:
				{
					return new ActionPointsUsedEvent(proto);
				}
				
				case GameEventData.Types.EventType.PropertyApplied:
				{
					return new PropertyAppliedEvent(proto);
				}
				
				case GameEventData.Types.EventType.PropertyUnapplied:
				{
					return new PropertyUnappliedEvent(proto);
				}
				
				case GameEventData.Types.EventType.NewSummon:
				{
					return new NewSummonEvent(proto);
				}
				
				case GameEventData.Types.EventType.FightObjectMoved:
				{
					return new FightObjectMovedEvent(proto);
				}
				
				case GameEventData.Types.EventType.SummoningChangedTeam:
				{
					return new SummoningChangedTeamEvent(proto);
				}
				
				case GameEventData.Types.EventType.Damage:
				{
					return new DamageEvent(proto);
				}
				
				case GameEventData.Types.EventType.LifeHealed:
				{
					return new LifeHealedEvent(proto);
				}
				
				case GameEventData.Types.EventType.ArmorGained:
				{
					return new ArmorGainedEvent(proto);
				}
				
				case GameEventData.Types.EventType.MovementPointBoost:
				{
					return new MovementPointBoostEvent(proto);
				}
				
				case GameEventData.Types.EventType.DamageGained:
				{
					return new DamageGainedEvent(proto);
				}
				
				// The enum name is PlayerDamagesBoosted while the model is
				// PlayerDamagesBoostEvent; both names are kept as they are.
				case GameEventData.Types.EventType.PlayerDamagesBoosted:
				{
					return new PlayerDamagesBoostEvent(proto);
				}
				
				case GameEventData.Types.EventType.DamageReflectionRegistered:
				{
					return new DamageReflectionRegistrationEvent(proto);
				}
				
				case GameEventData.Types.EventType.FightObjectRemoved:
				{
					return new FightObjectRemovedEvent(proto);
				}
				
				case GameEventData.Types.EventType.DofusRevealed:
				{
					return new DofusRevealedEvent(proto);
				}
				
				case GameEventData.Types.EventType.SetHitLimit:
				{
					return new SetHitLimitEvent(proto);
				}
				
				case GameEventData.Types.EventType.LastDofusDestroyed:
				{
					return new LastDofusDestroyedEvent(proto);
				}
				
				case GameEventData.Types.EventType.ShooterRange:
				{
					return new ShooterRangeEvent(proto);
				}
				
				case GameEventData.Types.EventType.Resistance:
				{
					return new ResistanceEvent(proto);
				}
				
				case GameEventData.Types.EventType.PlayerCardCostModified:
				{
					return new PlayerCardCostModifiedEvent(proto);
				}
				
				// DiceThrowDone records are built as DiceThrowEvent.
				case GameEventData.Types.EventType.DiceThrowDone:
				{
					return new DiceThrowEvent(proto);
				}
				
				case GameEventData.Types.EventType.TurnStartedReady:
				{
					return new TurnStartedReadyEvent(proto);
				}
				
				case GameEventData.Types.EventType.NewAOE:
				{
					return new NewAOEEvent(proto);
				}
				
				case GameEventData.Types.EventType.AOEActivated:
				{
					return new AOEActivatedEvent(proto);
				}
				
				case GameEventData.Types.EventType.SpawnAreaExpanded:
				{
					return new SpawnAreaExpandedEvent(proto);
				}
				
				case GameEventData.Types.EventType.FightObjectTransformed:
				{
					return new FightObjectTransformedEvent(proto);
				}
				
				case GameEventData.Types.EventType.NoMoreCardToDraw:
				{
					return new NoMoreCardToDrawEvent(proto);
				}
				
				case GameEventData.Types.EventType.HandFull:
				{
					return new HandFullEvent(proto);
				}
				
				case GameEventData.Types.EventType.DamageReflected:
				{
					return new DamageReflectedEvent(proto);
				}
				
				case GameEventData.Types.EventType.FightObjectSilenced:
				{
					return new FightObjectSilencedEvent(proto);
				}
				
				case GameEventData.Types.EventType.NewTriggerableCapacity:
				{
					return new NewTriggerableCapacityEvent(proto);
				}
				
				case GameEventData.Types.EventType.TriggerableCapacityEnded:
				{
					return new TriggerableCapacityEndedEvent(proto);
				}
				
				case GameEventData.Types.EventType.XelorClockUpdated:
				{
					return new XelorClockUpdatedEvent(proto);
				}
				
				case GameEventData.Types.EventType.AdminCommandEvent:
				{
					return new AdminCommandEventEvent(proto);
				}
				
				case GameEventData.Types.EventType.AttackGained:
				{
					return new AttackGainedEvent(proto);
				}
				
				case GameEventData.Types.EventType.DamageDodged:
				{
					return new DamageDodgedEvent(proto);
				}
				
				case GameEventData.Types.EventType.FightAttack:
				{
					return new FightAttackEvent(proto);
				}
				
				case GameEventData.Types.EventType.EvolutiveCardXpGained:
				{
					return new EvolutiveCardXpGainedEvent(proto);
				}
				
				case GameEventData.Types.EventType.APReserveModified:
				{
					return new APReserveModifiedEvent(proto);
				}
				
				case GameEventData.Types.EventType.APReserveUsed:
				{
					return new APReserveUsedEvent(proto);
				}
				
				case GameEventData.Types.EventType.SummonFamiliesModified:
				{
					return new SummonFamiliesModifiedEvent(proto);
				}
				
				case GameEventData.Types.EventType.PersistentFx:
				{
					return new PersistentFxEvent(proto);
				}
				
				case GameEventData.Types.EventType.AddSummoningSickness:
				{
					return new AddSummoningSicknessEvent(proto);
				}

				// Any event type without a case, including values unknown to this build, throws
				// InvalidEnumArgumentException rather than being skipped, so decoding the
				// enclosing event fails too.
				default:
				{
					throw new System.ComponentModel.InvalidEnumArgumentException();
				}
			}
		} 
	} 
}
