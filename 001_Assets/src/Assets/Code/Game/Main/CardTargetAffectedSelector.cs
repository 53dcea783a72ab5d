/*
 * Extends the target validator to report which board locations a card cast actually affects, not
 * only where it may be aimed. For a list of cast targets it chains each target's results in list
 * order. For a single target, a row target aimed at a cell widens to that cell's row, and every
 * other case falls back to the base validation. The summon, area-effect and dofus lookups read the
 * shared synchronized board state and pass each location set through FilterCells.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
    public class CardTargetAffectedSelector : CardTargetValidator
    {
        /// <summary>
        /// Gets the affected targets.
        /// </summary>
        /// <returns>The affected targets.</returns>
        /// <param name="card">Card.</param>
        /// <param name="castTargets">Card cast target type.</param>
        /// <param name="location">Location.</param>
        public IEnumerable<CardTargetLocationPlayable> GetAffectedTargets(CardInstance card, List<CastTarget> castTargets, CardTargetLocationPlayable location)
        {
            var castTargetCount = castTargets.Count;
            for (int i = 0; i < castTargetCount; i++)
            {
                // Results are yielded lazily, so nothing is computed until the caller enumerates.
                // Duplicates across cast targets are not removed: a location matched by two cast
                // targets is yielded twice.
                foreach (var target in GetAffectedTargets(card, castTargets[i], location))
                {
                    yield return target;
                }
            }
        }

        /// <summary>
        /// Gets the affected targets.
        /// </summary>
        /// <returns>The affected targets.</returns>
        /// <param name="card">Card.</param>
        /// <param name="castTarget">Card cast target type.</param>
        /// <param name="location">Location.</param>
        public IEnumerable<CardTargetLocationPlayable> GetAffectedTargets(CardInstance card, CastTarget castTarget, CardTargetLocationPlayable location)
        {
            switch (castTarget)
            {
                case CastTarget.AnyRow:
                    {
                        // Only a cell location carries coordinates to pick a row from. An AnyRow
                        // target on a non-cell location reaches the break and is handled like any
                        // other cast target.
                        if (location.IsCell)
                        {
                            // The cell's y coordinate selects the row. For example, a cell at y =
                            // 3 returns the targets of row 3 instead of the single cell.
                            return BoardHelper.GetCardTargetsForRow(((CardTargetCell)location).Coords.y, 1);
                        }
                    }
                    break;
            }
            // For these cases the affected targets are exactly the valid targets, so the two sets
            // cannot differ.
            return GetValidTargets(card, castTarget, location);
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetSummons()
        {
            return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations());
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetSummons(System.Predicate<SummonSynchronizedState> predicate)
        {
            return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(predicate));
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackLessEquals(bool allied, int value)
        {
            // With allied true only the player's own summons match, and with false only the
            // opponent's. The bound is inclusive: with value 2, attacks 0, 1 and 2 are kept and 3
            // is dropped.
            return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.isMine == allied && s.attack <= value));
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackLessEquals(int value)
        {
            // Summons on both sides are considered here, since no ownership check is made.
            return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.attack <= value));
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackMoreEquals(int value)
        {
            return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.attack >= value));
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackMoreEquals(bool allied, int value)
        {
            return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.isMine == allied && s.attack >= value));
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetAoes()
        {
            return FilterCells(OmgMain.BoardSynchronizedState.GetAOELocations());
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetAoes(System.Predicate<AoeSynchronizedState> predicate)
        {
            return FilterCells(OmgMain.BoardSynchronizedState.GetAOELocations(predicate));
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetDofuses()
        {
            return FilterCells(OmgMain.BoardSynchronizedState.GetDofusLocations());
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetDofuses(System.Predicate<DofusSynchronizedState> predicate)
        {
            return FilterCells(OmgMain.BoardSynchronizedState.GetDofusLocations(predicate));
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetDestroyedDofuses()
        {
            // Destroyed dofuses come from a separate query, so they do not appear in the results
            // of GetDofuses.
            return FilterCells(OmgMain.BoardSynchronizedState.GetDestroyedDofusLocations());
        }

        protected override IEnumerable<CardTargetLocationPlayable> GetDestroyedDofuses(System.Predicate<DofusSynchronizedState> predicate)
        {
            return FilterCells(OmgMain.BoardSynchronizedState.GetDestroyedDofusLocations(predicate));
        }
    }
}
