/*
 * Decides where a card may be played and which targets a cast target allows, reading the board's
 * synchronized state. IsValid translates the chosen location for the card, then asks
 * GetValidTargets whether that location is among the allowed ones. GetValidTargets first tries to
 * read the cast target's name as an attack threshold; failing that, it switches on the enum to a
 * cell, row, god, summon, Dofus or AOE query. Several cast targets share one query, so finer
 * conditions a cast target's name may imply, such as family or statue, are not checked by these
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
	/// <summary>
	/// Tells where a card may be played and which targets a cast target allows, from the board's
	/// synchronized state. Summon, AOE and Dofus lookups are virtual so that a selector of
	/// affected targets can narrow them.
	/// </summary>
	public class CardTargetValidator
	{
		/// <summary>
		/// Integer division, so the half is rounded down. Cells "on a side" are the columns whose
		/// index, counted from that side, is below this.
		/// </summary>
		private const int HalfBoard = Board.ColumnCount / 2;

		/// <summary>
		/// Anchored pattern with three groups: the side (Any, Allied or Opponent), the comparison,
		/// and the attack threshold in digits. It is matched against the enum name of a cast
		/// target.
		/// </summary>
		private static readonly Regex s_attackTarget = new Regex("^(Any|Allied|Opponent)Summon(LessEqual|MoreEqual)([0-9]+)AT$");

		/// <summary>
		/// True when the card's cast target allows the location (a cell of a row card counts as its
		/// row).
		/// </summary>
		public bool IsValid(CardInstance card, CardTargetLocation location)
		{
			// Checked before the cast below, which relies on a playable location also being a
			// CardTargetLocationPlayable.
			if (null == location || !location.IsPlayable)
			{
				return false;
			}

			CardData cardData = card.TradingCard.CardData;
			CardTargetLocationPlayable playable = TranslateCardTargetForCard((CardTargetLocationPlayable)location, cardData);
			// The main location is passed as null, so the relative cast targets (adjacent row, in
			// front) yield nothing here. Contains compares with the location types' own equality.
			return GetValidTargets(card, cardData.CastTarget, null).Contains(playable);
		}

		/// <summary>
		/// A row card aimed at a cell is played on the cell's row; any other location is kept.
		/// </summary>
		public CardTargetLocationPlayable TranslateCardTargetForCard(CardTargetLocationPlayable location, CardData cardData)
		{
			// The cast to CardTargetCell relies on IsCell; only AnyRow cards are translated.
			if (null != location && location.IsCell && cardData.CastTarget == CastTarget.AnyRow)
			{
				// The cell's y is its row, so any cell of a row stands for the whole row.
				return new CardTargetRow(((CardTargetCell)location).Coords.y);
			}
			return location;
		}

		/// <summary>
		/// The targets the cast target allows; location is the card's main target, which the
		/// targets relative to it (adjacent, in front) start from.
		/// </summary>
		public IEnumerable<CardTargetLocationPlayable> GetValidTargets(CardInstance card, CastTarget castTarget, CardTargetLocationPlayable location)
		{
			BoardSynchronizedState board = OmgMain.BoardSynchronizedState;

			// The name match runs before the switch, so a cast target whose name fits the pattern
			// never reaches the switch.
			Match attack = s_attackTarget.Match(castTarget.ToString());
			if (attack.Success)
			{
				// Example: a name such as AlliedSummonMoreEqual4AT gives value 4 and lessEquals
				// false. The side group is Allied, so the default branch below keeps my summons
				// with attack 4 or more.
				int value = int.Parse(attack.Groups[3].Value);
				bool lessEquals = attack.Groups[2].Value == "LessEqual";
				switch (attack.Groups[1].Value)
				{
					case "Any":
						return lessEquals ? GetSummonsWithAttackLessEquals(value) : GetSummonsWithAttackMoreEquals(value);
					// Covers both Allied and Opponent: allied is true only for Allied, and the
					// summon's isMine is compared with it.
					default:
						bool allied = attack.Groups[1].Value == "Allied";
						return lessEquals ? GetSummonsWithAttackLessEquals(allied, value) : GetSummonsWithAttackMoreEquals(allied, value);
				}
			}

			switch (castTarget)
			{
				case CastTarget.Cell:
					// Every column, counted from the allied side; the predicate accepts all cells.
					return GetCells(FightSide.Allied, 0, Board.ColumnCount, c => true);
				case CastTarget.EmptyCell:
					return GetCells(FightSide.Allied, 0, Board.ColumnCount, c => !board.HasFightObjectAt(c));
				case CastTarget.EmptyAlliedCells:
					return GetCells(FightSide.Allied, 0, HalfBoard, c => !board.HasFightObjectAt(c));
				case CastTarget.EmptyOpponentCells:
					// The first half counted from the opponent's side, that is, the opponent's
					// half of the board.
					return GetCells(FightSide.Opponent, 0, HalfBoard, c => !board.HasFightObjectAt(c));
				case CastTarget.EmptyAlliedCellsWithNoAOE:
					return GetCells(FightSide.Allied, 0, HalfBoard, c => !board.HasFightObjectAt(c) && !board.GetAoeAt(c).HasValue);
				case CastTarget.EmptyAlliedSpawnCells:
					return board.GetEmptyAlliedSpawnCellLocations();
				case CastTarget.EmptyOpponentSpawnCells:
					return board.GetEmptyOpponentSpawnCellLocations();
				case CastTarget.EmtpyAdjacentCellOnAdjacentRow:
					// Both relative targets return nothing when location is null or not a cell.
					return GetAdjacentRowCells(location, c => board.IsCellEmptyAt(c));
				case CastTarget.EmptyCellInFrontUpTo3Away:
					return GetCellsInFront(location, 3, c => board.IsCellEmptyAt(c));
				case CastTarget.AnyRow:
					return GetRows();

				case CastTarget.AnyGod:
					// God targets come straight from the side, with no board lookup.
					return FightSide.AlliedOrOpponent.ToLocation();
				case CastTarget.AlliedGod:
					return FightSide.Allied.ToLocation();
				case CastTarget.OpponentGod:
					return FightSide.Opponent.ToLocation();

				// These cast targets share one list; anything else their names imply is not
				// filtered here.
				case CastTarget.AnySummon:
				case CastTarget.AnySummonButStatue:
				case CastTarget.AnyInfiniteSummon:
				case CastTarget.AnySummonSameFamily:
					return GetSummons();
				case CastTarget.AlliedSummon:
				case CastTarget.AlliedSummonButStatue:
				case CastTarget.AlliedSummonSameFamily:
				case CastTarget.AlliedSummonWithoutDamageReflection:
				case CastTarget.AlliedTofu:
				case CastTarget.AlliedXelor:
				case CastTarget.AlliedDoll:
					return GetSummons(s => s.isMine);
				case CastTarget.OpponentSummon:
				case CastTarget.OpponentSummonButStatue:
					return GetSummons(s => !s.isMine);
				case CastTarget.AnySummonWithArmor:
					return GetSummons(s => s.armor > 0);
				case CastTarget.AlliedSummonWithArmor:
					return GetSummons(s => s.isMine && s.armor > 0);
				case CastTarget.OpponentSummonWithArmor:
					return GetSummons(s => !s.isMine && s.armor > 0);
				case CastTarget.AnySummonWithRange:
					return GetSummons(s => s.range.HasValue);
				case CastTarget.AlliedSummonWithRange:
					return GetSummons(s => s.isMine && s.range.HasValue);
				case CastTarget.OpponentSummonWithRange:
					return GetSummons(s => !s.isMine && s.range.HasValue);
				case CastTarget.AnySummonWithRangeGreaterThan1:
					return GetSummons(s => s.range.HasValue && s.range.Value.Max > 1);
				case CastTarget.AlliedSummonWithRangeGreaterThan1:
					return GetSummons(s => s.isMine && s.range.HasValue && s.range.Value.Max > 1);
				case CastTarget.OpponentSummonWithRangeGreaterThan1:
					return GetSummons(s => !s.isMine && s.range.HasValue && s.range.Value.Max > 1);
				case CastTarget.AlliedSummonInSummonAlliedBoardSide:
					return GetSummons(s => s.isMine && IsOnSide(s.coords, FightSide.Allied));
				case CastTarget.AlliedSummonInSummonOpponentBoardSide:
					return GetSummons(s => s.isMine && IsOnSide(s.coords, FightSide.Opponent));
				case CastTarget.OpponentSummonInSummonAlliedBoardSide:
					return GetSummons(s => !s.isMine && IsOnSide(s.coords, FightSide.Allied));
				case CastTarget.OpponentSummonInSummonOpponentBoardSide:
					return GetSummons(s => !s.isMine && IsOnSide(s.coords, FightSide.Opponent));

				case CastTarget.AnyDofus:
					// Destroyed Dofuses are excluded from every Dofus list in this switch except
					// AlliedDofusDestroyed.
					return GetDofuses(d => !d.isDestroyed);
				case CastTarget.AlliedDofus:
				case CastTarget.AlliedDofusWithEquipement:
				case CastTarget.AlliedDofusWithoutEquipement:
					return GetDofuses(d => d.isMine && !d.isDestroyed);
				case CastTarget.OpponentDofus:
					return GetDofuses(d => !d.isMine && !d.isDestroyed);
				case CastTarget.AnyWoundedDofus:
					return GetDofuses(d => !d.isDestroyed && d.isWounded);
				case CastTarget.AlliedWoundedDofus:
					return GetDofuses(d => d.isMine && !d.isDestroyed && d.isWounded);
				case CastTarget.OpponentWoundedDofus:
					return GetDofuses(d => !d.isMine && !d.isDestroyed && d.isWounded);
				case CastTarget.AlliedDofusDestroyed:
					return GetDestroyedDofuses(d => d.isMine && d.isDestroyed);

				case CastTarget.SummonOrDofus:
					// Concatenation keeps summons first, then standing Dofuses.
					return GetSummons().Concat(GetDofuses(d => !d.isDestroyed));
				case CastTarget.AlliedWoundedSummonOrDofus:
					return GetSummons(s => s.isMine).Concat(GetDofuses(d => d.isMine && !d.isDestroyed && d.isWounded));
				case CastTarget.AnyWoundedSummon:
					return GetSummons();
				case CastTarget.AlliedWoundedSummon:
					return GetSummons(s => s.isMine);
				case CastTarget.OpponentWoundedSummon:
					return GetSummons(s => !s.isMine);

				case CastTarget.AoeTrap:
				case CastTarget.AoeGlyph:
				case CastTarget.AoeSeed:
				case CastTarget.AoeBush:
				case CastTarget.AoePrism:
					return GetAoes();
				case CastTarget.AlliedAoeTrap:
				case CastTarget.AlliedAoeGlyph:
				case CastTarget.AlliedAoeSeed:
				case CastTarget.AlliedAoeBush:
				case CastTarget.AlliedAoePrism:
					return GetAoes(a => a.isMine);
				case CastTarget.OpponentAoeTrap:
				case CastTarget.OpponentAoeGlyph:
				case CastTarget.OpponentAoeSeed:
				case CastTarget.OpponentAoeBush:
				case CastTarget.OpponentAoePrism:
					return GetAoes(a => !a.isMine);

				// A cast target with no case gets no targets, so IsValid returns false for every
				// location.
				default:
					return Enumerable.Empty<CardTargetLocationPlayable>();
			}
		}

		/// <summary>
		/// Keeps the cell locations only.
		/// </summary>
		protected IEnumerable<CardTargetLocationPlayable> FilterCells(IEnumerable<CardTargetLocationPlayable> locations)
		{
			return locations.Where(l => l.IsCell);
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetSummons()
		{
			return OmgMain.BoardSynchronizedState.GetTargetableSummonLocations();
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetSummons(Predicate<SummonSynchronizedState> predicate)
		{
			return OmgMain.BoardSynchronizedState.GetTargetableSummonLocations(predicate);
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackLessEquals(bool allied, int value)
		{
			return GetSummons(s => s.isMine == allied && s.attack <= value);
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackLessEquals(int value)
		{
			return GetSummons(s => s.attack <= value);
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackMoreEquals(int value)
		{
			return GetSummons(s => s.attack >= value);
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackMoreEquals(bool allied, int value)
		{
			return GetSummons(s => s.isMine == allied && s.attack >= value);
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetAoes()
		{
			return OmgMain.BoardSynchronizedState.GetTargetableAOELocations();
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetAoes(Predicate<AoeSynchronizedState> predicate)
		{
			return OmgMain.BoardSynchronizedState.GetTargetableAOELocations(predicate);
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetDofuses()
		{
			return OmgMain.BoardSynchronizedState.GetTargetableDofusLocations();
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetDofuses(Predicate<DofusSynchronizedState> predicate)
		{
			return OmgMain.BoardSynchronizedState.GetTargetableDofusLocations(predicate);
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetDestroyedDofuses()
		{
			return OmgMain.BoardSynchronizedState.GetTargetableDestroyedDofusLocations();
		}

		protected virtual IEnumerable<CardTargetLocationPlayable> GetDestroyedDofuses(Predicate<DofusSynchronizedState> predicate)
		{
			return OmgMain.BoardSynchronizedState.GetTargetableDestroyedDofusLocations(predicate);
		}

		private static IEnumerable<CardTargetLocationPlayable> GetCells(FightSide side, int startColumn, int count, Predicate<Coords> predicate)
		{
			return BoardHelper.GetCardTargets(predicate, startColumn, count, side);
		}

		private static IEnumerable<CardTargetLocationPlayable> GetRows()
		{
			// Rows run from 0 to lineCount - 1, where lineCount is LineCount less the iso world's
			// offset. GetAdjacentRowCells uses the same bound.
			int lineCount = Board.LineCount - IsoWorld.lineCountOffset;
			for (int row = 0; row < lineCount; ++row)
			{
				yield return new CardTargetRow(row);
			}
		}

		/// <summary>
		/// The cells just above and below the location's cell that satisfy the predicate.
		/// </summary>
		private static IEnumerable<CardTargetLocationPlayable> GetAdjacentRowCells(CardTargetLocationPlayable location, Predicate<Coords> predicate)
		{
			if (null == location || !location.IsCell)
			{
				yield break;
			}

			Coords coords = ((CardTargetCell)location).Coords;
			int lineCount = Board.LineCount - IsoWorld.lineCountOffset;
			// Only the rows just above and below are tried, in the same column. Example: a cell on
			// row 0 yields at most the cell on row 1, since row -1 fails the bound check.
			foreach (int row in new[] { coords.y - 1, coords.y + 1 })
			{
				var adjacent = new Coords(coords.x, row);
				if (row >= 0 && row < lineCount && predicate(adjacent))
				{
					yield return new CardTargetCell(adjacent);
				}
			}
		}

		/// <summary>
		/// Up to distance cells in front of the location's cell, toward the opponent's back line.
		/// </summary>
		private static IEnumerable<CardTargetLocationPlayable> GetCellsInFront(CardTargetLocationPlayable location, int distance, Predicate<Coords> predicate)
		{
			if (null == location || !location.IsCell)
			{
				yield break;
			}

			Coords coords = ((CardTargetCell)location).Coords;
			// The column is turned into an index counted from the allied side. Adding i moves
			// forward, and the same call turns each index back into a board column.
			int index = BoardHelper.GetColumn(true, coords.x);
			// The loop stops at the board edge as well as at the distance. Example: a cell one
			// column from the far end gives at most one cell whatever the distance.
			for (int i = 1; i <= distance && index + i < Board.ColumnCount; ++i)
			{
				var cell = new Coords(BoardHelper.GetColumn(true, index + i), coords.y);
				if (predicate(cell))
				{
					yield return new CardTargetCell(cell);
				}
			}
		}

		private static bool IsOnSide(Coords coords, FightSide side)
		{
			// Counts the column from the given side's end; the coordinate is on that side when the
			// count falls in the first half.
			return BoardHelper.GetColumn(side.IsMine(), coords.x) < HalfBoard;
		}
	}
}
