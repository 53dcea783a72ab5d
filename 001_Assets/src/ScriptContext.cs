using System.Collections.Generic;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

/// <summary>
/// What a script runs on: the event that triggered it and the context it was pushed over.
/// </summary>
public interface IScriptContext
{
	IScriptContext parent { get; }

	GameEvent trigger { get; }
}

public interface IScriptContextWithTarget : IScriptContext
{
	MonoBehaviour target { get; }
}

public interface IScriptContextWithTargetCell : IScriptContext
{
	Vector3 targetedCell { get; }
}

public interface IScriptContextWithIsoObject : IScriptContext
{
	IsoObject isoObject { get; }
}

public interface IScriptContextWithCardView : IScriptContext
{
	CardView cardView { get; }
}

public interface IScriptContextWithGodView : IScriptContext
{
	GodView godView { get; }
}

/// <summary>
/// Context of a script started for an event; parent is the context it was pushed over and
/// sequence the sequence instance running in it.
/// </summary>
public class ScriptContext : IScriptContext
{
	public GameEvent trigger;
	public ScriptContext parent;
	public ScriptSequenceInstance sequence;

	public ScriptContext(GameEvent evt)
	{
		trigger = evt;
	}

	IScriptContext IScriptContext.parent { get { return parent; } }

	GameEvent IScriptContext.trigger { get { return trigger; } }
}

public class ScriptContextIsoObject : ScriptContext, IScriptContextWithIsoObject, IScriptContextWithTarget
{
	public IsoObject isoObject;

	public ScriptContextIsoObject(GameEvent evt, IsoObject isoObject) : base(evt)
	{
		this.isoObject = isoObject;
	}

	public MonoBehaviour target { get { return isoObject; } }

	IsoObject IScriptContextWithIsoObject.isoObject { get { return isoObject; } }
}

/// <summary>
/// An iso object moving to targetedCell.
/// </summary>
public class ScriptContextIsoObjectMovement : ScriptContextIsoObject, IScriptContextWithTargetCell
{
	public Vector3 targetedCell;

	public ScriptContextIsoObjectMovement(GameEvent evt, IsoObject isoObject, Vector3 cell) : base(evt, isoObject)
	{
		targetedCell = cell;
	}

	Vector3 IScriptContextWithTargetCell.targetedCell { get { return targetedCell; } }
}

/// <summary>
/// The damaged iso object, with the object that dealt the damage (null without a source).
/// </summary>
public class ScriptContextDamage : ScriptContextIsoObject
{
	public IsoObject attacker;

	public ScriptContextDamage(GameEvent evt, IsoObject isoObject, IsoObject attacker) : base(evt, isoObject)
	{
		this.attacker = attacker;
	}
}

/// <summary>
/// A summon guarding another: the first object is the target of the context.
/// </summary>
public class ScriptContextBodyGuard : ScriptContextIsoObject
{
	public IsoObject other;

	public ScriptContextBodyGuard(GameEvent evt, IsoObject isoObject, IsoObject other) : base(evt, isoObject)
	{
		this.other = other;
	}
}

public class ScriptContextCardView : ScriptContext, IScriptContextWithCardView, IScriptContextWithTarget
{
	public CardView cardView;

	public ScriptContextCardView(GameEvent evt, CardView cardView) : base(evt)
	{
		this.cardView = cardView;
	}

	public MonoBehaviour target { get { return cardView; } }

	CardView IScriptContextWithCardView.cardView { get { return cardView; } }
}

/// <summary>
/// A card played by the god of godView.
/// </summary>
public class ScriptContextCardToBePlayed : ScriptContextCardView, IScriptContextWithGodView
{
	public GodView godView;

	public ScriptContextCardToBePlayed(GameEvent evt, CardView cardView, GodView godView) : base(evt, cardView)
	{
		this.godView = godView;
	}

	GodView IScriptContextWithGodView.godView { get { return godView; } }
}

/// <summary>
/// A card played on the board cell targetedCell.
/// </summary>
public class ScriptContextCardToBePlayedOnCell : ScriptContextCardToBePlayed, IScriptContextWithTargetCell
{
	public Vector3 targetedCell;

	public ScriptContextCardToBePlayedOnCell(GameEvent evt, CardView cardView, GodView godView, Vector3 cell) : base(evt, cardView, godView)
	{
		targetedCell = cell;
	}

	Vector3 IScriptContextWithTargetCell.targetedCell { get { return targetedCell; } }
}

/// <summary>
/// A Dofus to spawn on cell (x, y), before any event exists for it.
/// </summary>
public class ScriptContextDofusSpawn : ScriptContext, IScriptContextWithTargetCell
{
	public int id;
	public DofusType type;
	public float x;
	public float y;
	public bool isMine;
	public int life;
	public int damageBoost;

	public ScriptContextDofusSpawn(int id, DofusType type, Vector3 cell, bool isMine, int life, int damageBoost) : base(null)
	{
		this.id = id;
		this.type = type;
		x = cell.x;
		y = cell.y;
		this.isMine = isMine;
		this.life = life;
		this.damageBoost = damageBoost;
	}

	public Vector3 targetedCell { get { return new Vector3(x, y, 0f); } }
}

/// <summary>
/// The contexts of the events being played, by event. Pushing a context over an event makes the
/// event's current context (or, failing that, its nearest ancestor's) its parent, and makes it the
/// current context of its own trigger.
/// </summary>
public class ScriptContextStack
{
	protected readonly Dictionary<GameEvent, ScriptContext> m_contexts = new Dictionary<GameEvent, ScriptContext>();

	public void Push(ScriptContext context, GameEvent evt)
	{
		context.parent = Find(evt);

		GameEvent key = context.trigger ?? evt;
		if (key != null)
		{
			m_contexts[key] = context;
		}
	}

	public T Get<T>(GameEvent evt) where T : ScriptContext
	{
		for (ScriptContext c = Find(evt); c != null; c = c.parent)
		{
			T contextOfType = c as T;
			if (contextOfType != null)
			{
				return contextOfType;
			}
		}
		return null;
	}

	protected ScriptContext Find(GameEvent evt)
	{
		if (evt == null)
		{
			return null;
		}

		ScriptContext context;
		if (m_contexts.TryGetValue(evt, out context))
		{
			return context;
		}

		// An event without its own context is played in the context of its nearest ancestor.
		GameEvent ancestor = Assets.Code.Game.Events.GameEventLogicExecutor.Hierarchy.GetParentEvent(evt, e => e != evt && m_contexts.ContainsKey(e));
		return ancestor != null ? m_contexts[ancestor] : null;
	}
}

/// <summary>
/// An event played on a board cell (a summon or an AOE appearing there).
/// </summary>
public class ScriptContextTargetCell : ScriptContext, IScriptContextWithTargetCell
{
	public Vector3 targetedCell;

	public ScriptContextTargetCell(GameEvent evt, Vector3 cell) : base(evt)
	{
		targetedCell = cell;
	}

	Vector3 IScriptContextWithTargetCell.targetedCell { get { return targetedCell; } }
}
