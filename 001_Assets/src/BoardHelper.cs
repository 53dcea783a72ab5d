using System;
using System.Collections.Generic;
using Assets.Code.Game.Main;

/// <summary>
/// Board geometry used to aim cards. The board has Board.ColumnCount columns; a side counts its columns
/// from its own back line (its Dofus column, 0) toward the opponent. The allied back line is
/// column 0 unless the iso world is reversed.
/// </summary>
public static class BoardHelper
{
	/// <summary>
	/// The board column of the index-th column counted from the side's back line (and back: the
	/// mapping is its own inverse).
	/// </summary>
	public static int GetColumn(bool isMine, int index)
	{
		return isMine != IsoWorld.reversed ? index : Board.ColumnCount - 1 - index;
	}

	public static int GetColumn(FightSide side, int index)
	{
		return GetColumn(side.IsMine(), index);
	}

	/// <summary>
	/// The column just in front of the side's Dofus.
	/// </summary>
	public static int GetInFrontOfDofusColumn(bool isMine)
	{
		return GetColumn(isMine, 1);
	}

	/// <summary>
	/// The cells of count columns from startColumn (counted from the side's back line), line by
	/// line, that satisfy the predicate.
	/// </summary>
	public static IEnumerable<CardTargetLocationPlayable> GetCardTargets(Predicate<Coords> predicate, int startColumn, int count, FightSide side)
	{
		bool isMine = side.IsMine();
		int lineCount = Board.LineCount - IsoWorld.lineCountOffset;
		for (int i = 0; i < count; ++i)
		{
			int index = startColumn + i;
			if (index < 0 || index >= Board.ColumnCount)
			{
				continue;
			}

			int column = GetColumn(isMine, index);
			for (int line = 0; line < lineCount; ++line)
			{
				var coords = new Coords(column, line);
				if (predicate(coords))
				{
					yield return new CardTargetCell(coords);
				}
			}
		}
	}

	/// <summary>
	/// The cells of a row, leaving out margin columns at both ends (the Dofus columns for 1).
	/// </summary>
	public static IEnumerable<CardTargetLocationPlayable> GetCardTargetsForRow(int row, int margin)
	{
		for (int column = margin; column < Board.ColumnCount - margin; ++column)
		{
			yield return new CardTargetCell(new Coords(column, row));
		}
	}

	/// <summary>
	/// True when cell lies strictly further from the side's back line than the column of
	/// reference, which is already counted from that side.
	/// </summary>
	public static bool IsCellStrictlyGreaterThan(Coords cell, Coords reference, bool isMine)
	{
		return GetColumn(isMine, cell.x) > reference.x;
	}
}
