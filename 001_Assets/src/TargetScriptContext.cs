using System.Collections.Generic;
using UnityEngine;

namespace TAC
{
	/// <summary>
	/// What a script instruction aims at.
	/// </summary>
	public interface IBaseTarget
	{
	}

	/// <summary>
	/// A target standing for several contexts, each run through the nested instructions.
	/// </summary>
	public interface IBaseMultipleTargets
	{
		ScriptContext[] GetContexts(IScriptContext context);
	}
}

/// <summary>
/// A target that picks its own context in the running sequence.
/// </summary>
public interface IBaseTargetWithContext : TAC.IBaseTarget
{
	IScriptContext GetContext(ScriptSequenceInstance sequence);
}

/// <summary>
/// A target that resolves to an object of the scene.
/// </summary>
public interface IBaseTargetWithTarget : TAC.IBaseTarget
{
	MonoBehaviour GetTarget(IScriptContext context);
}

/// <summary>
/// A target that resolves to a world position.
/// </summary>
public interface IBaseTargetWithWorldPosition : TAC.IBaseTarget
{
	Vector3? GetWorldPosition(IScriptContext context);
}

/// <summary>
/// A target that resolves to an iso position of the board (and so to a cell).
/// </summary>
public interface IBaseTargetWithLocation : TAC.IBaseTarget
{
	Vector3? GetLocation(IScriptContext context);

	Vector2? GetCellLocation(IScriptContext context);
}

/// <summary>
/// A target that tells how a prefab spawned on it is scaled and sorted.
/// </summary>
public interface IBaseTargetWithPrefabAffector : TAC.IBaseTarget
{
	Vector3 GetScale(IScriptContext context);

	int GetSortingLayerId(IScriptContext context);
}

/// <summary>
/// The default target: what the script's own context holds (its object, or its cell).
/// </summary>
public class TargetScriptContext : BaseTarget, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation
{
	public MonoBehaviour GetTarget(IScriptContext context)
	{
		var withTarget = context as IScriptContextWithTarget;
		return null != withTarget ? withTarget.target : null;
	}

	public Vector3? GetWorldPosition(IScriptContext context)
	{
		var withCell = context as IScriptContextWithTargetCell;
		if (null != withCell && null != OmgMain.Playground && null != OmgMain.Playground.Board)
		{
			BoardCell cell = OmgMain.Playground.Board.GetBoardCell((Vector2)withCell.targetedCell);
			if (null != cell && null != cell.transform)
			{
				return cell.transform.position;
			}
		}

		MonoBehaviour target = GetTarget(context);
		if (null != target)
		{
			return target.transform.position;
		}
		return null;
	}

	public Vector3? GetLocation(IScriptContext context)
	{
		var withCell = context as IScriptContextWithTargetCell;
		if (null != withCell)
		{
			return withCell.targetedCell;
		}

		var withIsoObject = context as IScriptContextWithIsoObject;
		if (null != withIsoObject && null != withIsoObject.isoObject)
		{
			return withIsoObject.isoObject.LocalIsoPosition;
		}
		return null;
	}

	public Vector2? GetCellLocation(IScriptContext context)
	{
		Vector3? location = GetLocation(context);
		return location.HasValue ? (Vector2?)(Vector2)location.Value : null;
	}
}

/// <summary>
/// Every fight object of a side on the board, each in a context of its own triggered by the
/// script's event.
/// </summary>
public class TargetSpecificFightObjects : BaseMultipleTargets
{
	protected FightSide m_side = FightSide.AlliedOrOpponent;

	public FightSide Side { get { return m_side; } set { m_side = value; } }

	public override ScriptContext[] GetContexts(IScriptContext context)
	{
		var contexts = new List<ScriptContext>();
		Board board = null != OmgMain.Playground ? OmgMain.Playground.Board : null;
		if (null != board)
		{
			foreach (FightObject fightObject in board.GetFightObjects(m_side, com.pelnerix.omg.data.SummonFamily.None))
			{
				contexts.Add(new ScriptContextIsoObject(null != context ? context.trigger : null, fightObject));
			}
		}
		return contexts.ToArray();
	}
}
