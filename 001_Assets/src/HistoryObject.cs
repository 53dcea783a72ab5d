/*
 * Each history entry records one game object as it was at a point in the match, together with the
 * game events that affected it. Subclasses copy card, summon, AoE or dofus state from synchronized
 * state objects when they are built, so later changes to that state do not alter the entry.
 * TryMergeWith moves one entry's events into another that shares its id when both event lists fall
 * into the same group of m_mergeableEvent. HistoryPreview reads those same groups to choose an
 * effect visual.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Games.Data.Events;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

public abstract class HistoryObject
{
	/// <summary>
	/// The merge key: TryMergeWith only combines entries whose ids are equal.
	/// </summary>
	protected int m_id;
	protected bool m_isMine;
	/// <summary>
	/// Effects returns this list itself, so callers and TryMergeWith change it in place.
	/// </summary>
	protected List<GameEvent> m_effects = new List<GameEvent>();
	public HistoryObject(bool isMine, int id)
	{
		m_id = id;
		m_isMine = isMine;
	}

	/// <summary>
	/// Two groups of event types that may share one entry; HistoryPreview maps group 0 to the
	/// property effect visual and group 1 to the damage visual, so reordering the groups changes
	/// the visuals.
	/// </summary>
	public static List<GameEventData.Types.EventType[]> m_mergeableEvent = new List<GameEventData.Types.EventType[]>
	{
		new [] { 
			GameEventData.Types.EventType.LIFE_HEALED,
			GameEventData.Types.EventType.ARMOR_GAINED,
			GameEventData.Types.EventType.MOVEMENT_POINT_BOOST,
			GameEventData.Types.EventType.ATTACK_GAINED,
			GameEventData.Types.EventType.PLAYER_CARD_COST_MODIFIED
		},
		new [] { 
			GameEventData.Types.EventType.DAMAGE,
			GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED,
			GameEventData.Types.EventType.DOFUS_REVEALED
		}
	};

	public int Id
	{
		get { return m_id; }
	}

	public bool IsMine
	{
		get { return m_isMine; }
	}

	public List<GameEvent> Effects
	{
		get { return m_effects; }
	}

	public void AddEffect(GameEvent effect)
	{
		m_effects.Add(effect);
	}

	/// <summary>
	/// Returns true when the giver's events now live here, or when it had none to give; on success
	/// the giver's list is emptied, so each event stays in exactly one entry.
	/// </summary>
	public bool TryMergeWith(HistoryObject giver)
	{
		if (m_id != giver.Id)
			return false;

		if (giver.Effects.Count == 0)
			return true;

		// An empty receiver takes any event types, because it has no first event to compare.
		if (m_effects.Count == 0)
		{
			m_effects.AddRange(giver.Effects);
			giver.Effects.Clear();
			return true;
		}

		// Only the first event of each list is compared. For example, LIFE_HEALED here and
		// ARMOR_GAINED in the giver share group 0 and merge, while DAMAGE against LIFE_HEALED
		// matches no group and returns false with both lists unchanged.
		for (int i = 0; i < m_mergeableEvent.Count; i++)
		{
			if (Array.IndexOf(m_mergeableEvent[i], m_effects[0].EventType) != -1 &&
				Array.IndexOf(m_mergeableEvent[i], giver.Effects[0].EventType) != -1)
			{
				m_effects.AddRange(giver.Effects);
				giver.Effects.Clear();
				return true;
			}
		}

		return false;
	}
}

public class HistoryCardObject : HistoryObject
{
	protected int m_cardInstanceId;
	protected uint m_tradingCardId;
	protected int m_cost;

	public HistoryCardObject(bool isMine, int cardInstanceId, uint tradingCardId) : base(isMine, cardInstanceId)
	{
		m_cardInstanceId = cardInstanceId;
		m_tradingCardId = tradingCardId;
		// Cost starts as the trading card's CostAP, read once here; the Cost setter can replace it
		// later.
		m_cost = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId) tradingCardId).CardData.CostAP;
	}

	public int CardInstanceId { get { return m_cardInstanceId; } }

	public uint TradingCardId { get { return m_tradingCardId; } }

	public int Cost
	{
		get { return m_cost; }
		set { m_cost = value; }
	}

	/// <summary>
	/// True as soon as any recorded event is CARD_PLAYED, wherever it sits in the list.
	/// </summary>
	public bool IsPlayed
	{
		get
		{
			for (int i = 0; i < m_effects.Count; i++)
			{
				if (m_effects[i].EventType == GameEventData.Types.EventType.CARD_PLAYED)
					return true;
			}

			return false;
		}
	}
}

public class HistorySummonObject : HistoryCardObject
{
	protected int m_life;
	protected int m_attack;
	protected int m_armor;
	protected int m_movement;
	protected bool m_silenced;

	/// <summary>
	/// Copies life, attack, armor, movement and silence as they are at construction time.
	/// </summary>
	public HistorySummonObject(SummonSynchronizedState summonController) : base(
		summonController.isMine, summonController.cardInstanceId, summonController.tradingCardId
	)
	{
		m_life = summonController.life;
		m_attack = summonController.attack;
		m_armor = summonController.armor;
		m_movement = summonController.movement;
		m_silenced = summonController.isSilenced;
	}

	public int Life { get { return m_life; } }

	public int Attack { get { return m_attack; } }

	public int Armor { get { return m_armor; } }

	public int Movement { get { return m_movement; } }

	public bool Silenced { get { return m_silenced; } }
}

public class HistoryAoeObject : HistoryCardObject
{
	protected com.pelnerix.omg.data.AoeType m_type;

	public HistoryAoeObject(AoeSynchronizedState aoeController) : base(
		aoeController.isMine, aoeController.cardInstanceId, aoeController.tradingCardId
	)
	{
		m_type = aoeController.type;
	}

	public com.pelnerix.omg.data.AoeType Type { get { return m_type; } }
}

public class HistoryDofusObject : HistoryObject
{
	protected com.pelnerix.omg.data.DofusType m_type;
	protected bool m_revealed;
	protected int m_life;

	public HistoryDofusObject(DofusSynchronizedState dofusView) : base(
		dofusView.isMine, dofusView.id
	)
	{
		m_type = dofusView.type;
		// The local player's own dofus always counts as revealed; an opponent's counts as revealed
		// only when its state says so.
		m_revealed = dofusView.isMine || dofusView.revealed;
		m_life = dofusView.life;
	}

	public com.pelnerix.omg.data.DofusType Type { get { return m_type; } }

	public bool Revealed { get { return m_revealed; } }

	public int Life { get { return m_life; } }
}
