using UnityEngine;

/// <summary>
/// Scripts played by fight objects on their own events (spawn, hit, death, moves...).
/// </summary>
public enum FightObjectEventScript
{
	DofusSpawn,
	DofusHit,
	DofusRevealed,
	PlayerDef,
	Death,
	SummonHit,
	SummonDestroyed,
	SummonDestroyedClean,
	SummonTransform,
	SummonFightSingle,
	Charge,
	Move,
	Slide,
	Teleport,
	AoeActivated,
	AoeDestroyed,
	AoeDestroyedClean,
	AoeTransform,
	DiceRolled,
	DiceThrown,
}

/// <summary>
/// Effects shown on fight objects when a value of theirs changes.
/// </summary>
public enum FightObjectEventEffect
{
	DamageReflected,
	Silenced,
	SummonGainArmor,
	SummonLoseArmor,
	SummonGainAttack,
	SummonLoseAttack,
	EvolutiveCardXpGagined,
	EvolutiveCardLevelUp,
}

/// <summary>
/// Effects shown when a capacity is added to or removed from a fight object.
/// </summary>
public enum FightObjectCapacityEffect
{
	BodyGuardAdded,
	BodyGuardRemoved,
}

/// <summary>
/// Persistent effects a fight object can carry (the server's fx number).
/// </summary>
public enum FightObjectPersistentFxEffect
{
	None = 0,
}

/// <summary>
/// Scripts played by cards on their own events.
/// </summary>
public enum CardEventScript
{
	OpponentAOEActivated,
}

/// <summary>
/// Maps fight object events and effects to their script sequences; an unmapped entry gives null.
/// </summary>
public class FightObjectScriptDictionary : ScriptableObject
{
	[System.Serializable]
	protected class EventScript
	{
		public FightObjectEventScript key;
		public ScriptSequence sequence;
	}

	[System.Serializable]
	protected class EventEffect
	{
		public FightObjectEventEffect key;
		public ScriptSequence sequence;
	}

	[System.Serializable]
	protected class CapacityEffect
	{
		public FightObjectCapacityEffect key;
		public ScriptSequence sequence;
	}

	[SerializeField]
	protected EventScript[] m_eventScripts = new EventScript[0];

	[SerializeField]
	protected EventEffect[] m_eventEffects = new EventEffect[0];

	[SerializeField]
	protected CapacityEffect[] m_capacityEffects = new CapacityEffect[0];

	public ScriptSequence Get(FightObjectEventScript key)
	{
		foreach (EventScript entry in m_eventScripts)
		{
			if (entry.key == key)
				return entry.sequence;
		}
		return null;
	}

	public ScriptSequence Get(FightObjectEventEffect key)
	{
		foreach (EventEffect entry in m_eventEffects)
		{
			if (entry.key == key)
				return entry.sequence;
		}
		return null;
	}

	public ScriptSequence Get(FightObjectCapacityEffect key)
	{
		foreach (CapacityEffect entry in m_capacityEffects)
		{
			if (entry.key == key)
				return entry.sequence;
		}
		return null;
	}
}
