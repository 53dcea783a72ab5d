/*
 * Keeps the client-side record of the fight objects on the board (summons, aoes and dofus) and
 * answers lookups by id, by card instance id and by cell. Each added object goes into a per-type
 * list and into an id map. Summons and aoes also go into a card-instance map, where the newest
 * addition for a card instance wins. Removal takes two steps: RemoveFightObject flags and queues
 * an object, and Cleanup later drops queued objects from the collections, so the at-cell queries
 * skip flagged objects in between while id and card-instance lookups still return them. Spawn and
 * dofus placement queries combine these cell checks with BoardHelper and the side's spawnAreaSize
 * from OmgMain.FightInfo.
 */
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Core;
using System;
using Assets.Code.Game.Main;

public class BoardSynchronizedState
{
    /// <summary>
    /// Holds every added object keyed by id; summons and aoes leave it only in Cleanup, while dofus
    /// are never taken out.
    /// </summary>
    private readonly Dictionary<int, FightObjectSynchronizedState> m_fightObjects   = new Dictionary<int, FightObjectSynchronizedState>();
    /// <summary>
    /// Filled only by AddSummon and AddAoe, with one entry per card instance id; a later object
    /// with the same card instance id overwrites the earlier one.
    /// </summary>
    private readonly Dictionary<int, FightObjectSynchronizedState> m_statesByCardInstanceId   = new Dictionary<int, FightObjectSynchronizedState>();
    /// <summary>
    /// Filled by RemoveFightObject and emptied by Cleanup; the same object can be queued more than
    /// once.
    /// </summary>
    private readonly List<FightObjectSynchronizedState>            m_dirtyFightObjects = new List<FightObjectSynchronizedState>();
    private readonly List<SummonSynchronizedState>                 m_summons           = new List<SummonSynchronizedState>();
    private readonly List<AoeSynchronizedState>                    m_aoes              = new List<AoeSynchronizedState>();
    private readonly List<DofusSynchronizedState>                  m_dofus             = new List<DofusSynchronizedState>();

    public BoardSynchronizedState()
    {
        // Publishes this instance through the static OmgMain.BoardSynchronizedState, so
        // constructing another board replaces that reference.
        OmgMain.BoardSynchronizedState = this;
    }

    public void AddSummon(SummonSynchronizedState summon)
    {
        // The Dictionary.Add below throws ArgumentException for an id already in the id map, and
        // by then the card-instance entry and the list entry have already been written.
        if (m_statesByCardInstanceId.ContainsKey(summon.cardInstanceId))
            m_statesByCardInstanceId[summon.cardInstanceId] = summon;
        else
            m_statesByCardInstanceId.Add(summon.cardInstanceId, summon);
        m_summons.Add(summon);
        m_fightObjects.Add(summon.id, summon);
    }

    public void AddAoe(AoeSynchronizedState aoe)
    {
        if (m_statesByCardInstanceId.ContainsKey(aoe.cardInstanceId))
            m_statesByCardInstanceId[aoe.cardInstanceId] = aoe;
        else
            m_statesByCardInstanceId.Add(aoe.cardInstanceId, aoe);
        m_aoes.Add(aoe);
        m_fightObjects.Add(aoe.id, aoe);
    }

    public void AddDofus(DofusSynchronizedState dofus)
    {
        // Dofus get no card-instance entry, so GetFightObjectWithCardInstanceId never finds them.
        m_dofus.Add(dofus);
        m_fightObjects.Add(dofus.id, dofus);
    }

    public FightObjectSynchronizedState Get(int id)
    {
        FightObjectSynchronizedState fightObjectSynchronizedState;
        return m_fightObjects.TryGetValue(id, out fightObjectSynchronizedState) ? fightObjectSynchronizedState : null;
    }

    public T Get<T>(int id) where T : FightObjectSynchronizedState
    {
        FightObjectSynchronizedState fightObjectSynchronizedState;
        // The as cast gives null both for a missing id and for an object of another type; for
        // example, Get<AoeSynchronizedState> on a summon's id returns null.
        return m_fightObjects.TryGetValue(id, out fightObjectSynchronizedState) ? (fightObjectSynchronizedState as T) : null;
    }

    public void RemoveFightObject(int id)
    {
        FightObjectSynchronizedState fightObjectSynchronizedState;
        // An id that is not in the map is ignored without error.
        if (m_fightObjects.TryGetValue(id, out fightObjectSynchronizedState))
        {
            if (fightObjectSynchronizedState is DofusSynchronizedState)
            { // dofus are never removed
                var dofus = (DofusSynchronizedState)fightObjectSynchronizedState;
                // This call leaves isRemoved unchanged, so unless that flag was already set,
                // GetDofusAt and HasFightObjectAt still see the dofus on its cell.
                dofus.destroyed = true;
            }
            else
            {
                // The flag hides the object from the at-cell queries at once, while Get,
                // GetFightObjectWithCardInstanceId and the location enumerators keep returning it
                // until Cleanup runs.
                fightObjectSynchronizedState.isRemoved = true;
                m_dirtyFightObjects.Add(fightObjectSynchronizedState);
            }
        }
    }

    public void Cleanup()
    {
        // The count is read once before the loop, and nothing in the loop adds to the queue.
        var dirtyCount = m_dirtyFightObjects.Count;
        if (dirtyCount > 0)
        {
            for (int i = 0; i < dirtyCount; i++)
            {
                var fightObjectSynchronizedState = m_dirtyFightObjects[i];
                if (fightObjectSynchronizedState is SummonSynchronizedState)
                {
                    var summonSynchronizedState = (SummonSynchronizedState)fightObjectSynchronizedState;
                    // Entries are dropped from the per-type list and the card-instance map before
                    // the id map; the card-instance entry only while it still maps to this object,
                    // not to a later one with the same card instance id. List.Remove and
                    // Dictionary.Remove return false on a missing entry, so duplicate queue
                    // entries pass without error.
                    m_summons.Remove(summonSynchronizedState);
                    FightObjectSynchronizedState mapped;
                    if (m_statesByCardInstanceId.TryGetValue(summonSynchronizedState.cardInstanceId, out mapped) && mapped == summonSynchronizedState)
                        m_statesByCardInstanceId.Remove(summonSynchronizedState.cardInstanceId);
                }
                else if (fightObjectSynchronizedState is AoeSynchronizedState)
                {
                    var aoeSynchronizedState = (AoeSynchronizedState)fightObjectSynchronizedState;
                    m_aoes.Remove(aoeSynchronizedState);
                    FightObjectSynchronizedState mapped;
                    if (m_statesByCardInstanceId.TryGetValue(aoeSynchronizedState.cardInstanceId, out mapped) && mapped == aoeSynchronizedState)
                        m_statesByCardInstanceId.Remove(aoeSynchronizedState.cardInstanceId);
                }
                // Until this runs the id stays taken, so adding a new object with the same id
                // before Cleanup throws in the Add methods.
                m_fightObjects.Remove(fightObjectSynchronizedState.id);
            }
            m_dirtyFightObjects.Clear();
        }
    }

    public bool IsCellEmptyAt(Coords coords)
    {
        // A cell counts as empty when no unflagged summon and no unflagged dofus stands on it;
        // aoes are not checked, so a cell that holds only an aoe is empty.
        return !GetSummoningAt(coords).HasValue && !GetDofusAt(coords).HasValue;
    }

    public IEnumerable<CardTargetLocationPlayable> GetEmptyAlliedSpawnCellLocations()
    {
        var spawnAreaSize = OmgMain.FightInfo.Allied.spawnAreaSize;
        // The result is the cells BoardHelper selects for the range 1 to the allied spawnAreaSize
        // that hold no unflagged summon, followed by the aoe cells past that column from
        // GetSpawnableBushes.
        return BoardHelper.GetCardTargets(
            c => IsSpawnCellSpawnableAt(c, FightSide.Allied),
            1,
            spawnAreaSize,
            FightSide.Allied
        ).Concat(
            GetSpawnableBushes(isMine: true, afterColumnIndex: spawnAreaSize)
        );
    }

    public IEnumerable<CardTargetLocationPlayable> GetEmptyOpponentSpawnCellLocations()
    {
        var spawnAreaSize = OmgMain.FightInfo.Opponent.spawnAreaSize;
        // Mirrors the allied version, using the opponent's spawnAreaSize and passing isMine false
        // to the column comparison.
        return BoardHelper.GetCardTargets(
            c => IsSpawnCellSpawnableAt(c, FightSide.Opponent),
            1,
            spawnAreaSize,
            FightSide.Opponent
        ).Concat(
            GetSpawnableBushes(isMine: false, afterColumnIndex: spawnAreaSize)
        );
    }

    public IEnumerable<CardTargetLocationPlayable> GetEmptyAlliedDofusCellLocations()
    {
        // Passes 0 rather than 1 as the start argument, and only a cell holding an unflagged dofus
        // is excluded, so a summon on a cell does not block it.
        return BoardHelper.GetCardTargets(
            c => !GetDofusAt(c).HasValue,
            0,
            OmgMain.FightInfo.Allied.spawnAreaSize,
            FightSide.Allied
        );
    }

    public IEnumerable<CardTargetLocationPlayable> GetEmptyOpponentDofusCellLocations()
    {
        return BoardHelper.GetCardTargets(
            c => !GetDofusAt(c).HasValue,
            0,
            OmgMain.FightInfo.Opponent.spawnAreaSize,
            FightSide.Opponent
        );
    }

    protected bool IsSpawnCellSpawnableAt(Coords coords, FightSide side)
    {
        // Only an unflagged summon blocks the cell; aoes and dofus do not.
        return !GetSummoningAt(coords).HasValue;
    }

    protected IEnumerable<CardTargetLocationPlayable> GetSpawnableBushes(bool isMine, int afterColumnIndex)
    {
        foreach (var aoe in m_aoes)
        {
            // Each aoe is tested by column alone, with no isRemoved or occupancy check. The
            // comparison point keeps the aoe's own row: with afterColumnIndex 3, an aoe at (5, 2)
            // is compared with (3, 2) and yielded if BoardHelper counts it strictly greater for
            // that side.
            if (!BoardHelper.IsCellStrictlyGreaterThan(aoe.coords, new Coords(afterColumnIndex, aoe.coords.y), isMine)) continue;
            yield return new CardTargetCell(aoe.coords);
        }
    }

    public bool HasFightObjectAt(Coords coords)
    {
        // Scans every value in the id map, and a dofus flagged destroyed still matches while
        // isRemoved is false.
        return System.Linq.Enumerable.Any<FightObjectSynchronizedState>(m_fightObjects.Values, f => !f.isRemoved && f.coords == coords);
    }

    public Option<FightObjectSynchronizedState> GetFightObjectAt(Coords coords)
    {
        // FirstOrDefault gives null when no unflagged object stands on the cell, and otherwise the
        // first match in the map's enumeration order.
        return System.Linq.Enumerable.FirstOrDefault<FightObjectSynchronizedState>(m_fightObjects.Values, f => !f.isRemoved && f.coords == coords);
    }

    public Option<SummonSynchronizedState> GetSummoningAt(Coords coords)
    {
        // Returns the first unflagged summon on the cell in insertion order, so a later summon on
        // the same cell is not reached.
        return Option.FirstOption(m_summons, s => !s.isRemoved && s.coords == coords);
    }

    public Option<AoeSynchronizedState> GetAoeAt(Coords coords)
    {
        return Option.FirstOption(m_aoes, a => !a.isRemoved && a.coords == coords);
    }

    public Option<DofusSynchronizedState> GetDofusAt(Coords coords)
    {
        return Option.FirstOption(m_dofus, d => !d.isRemoved && d.coords == coords);
    }

    public Option<FightObjectSynchronizedState> GetFightObjectWithCardInstanceId(int cardInstanceId)
    {
        FightObjectSynchronizedState state;
        // Objects flagged by RemoveFightObject stay reachable here until Cleanup drops their
        // mapping.
        if (m_statesByCardInstanceId.TryGetValue(cardInstanceId, out state))
            return Option.Some(state);
        return Option.None<FightObjectSynchronizedState>();
    }

    public IEnumerable<CardTargetLocationPlayable> GetSummonLocations()
    {
        // The location enumerators yield one CardTargetCell per listed object without checking
        // isRemoved, so objects queued for removal still appear until Cleanup. They are lazy, so
        // calling an Add method or Cleanup while one is being enumerated makes the list enumerator
        // throw InvalidOperationException.
        foreach (var s in m_summons)
            yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetSummonLocations(Predicate<SummonSynchronizedState> predicate)
    {
        // Only the predicate decides which summons are included.
        foreach (var s in m_summons)
            if (predicate(s)) yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetTargetableSummonLocations()
    {
        foreach (var s in m_summons)
            yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetTargetableSummonLocations(Predicate<SummonSynchronizedState> predicate)
    {
        foreach (var s in m_summons)
            if (predicate(s)) yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetAOELocations()
    {
        foreach (var s in m_aoes)
            yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetAOELocations(Predicate<AoeSynchronizedState> predicate)
    {
        foreach (var s in m_aoes)
            if (predicate(s)) yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetTargetableAOELocations()
    {
        foreach (var s in m_aoes)
            yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetTargetableAOELocations(Predicate<AoeSynchronizedState> predicate)
    {
        foreach (var s in m_aoes)
            if (predicate(s)) yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetDofusLocations()
    {
        // Dofus are never dropped from m_dofus, so this includes destroyed ones.
        foreach (var s in m_dofus)
            yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetDofusLocations(Predicate<DofusSynchronizedState> predicate)
    {
        foreach (var s in m_dofus)
            if (predicate(s)) yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetTargetableDofusLocations()
    {
        foreach (var s in m_dofus)
            yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetTargetableDofusLocations(Predicate<DofusSynchronizedState> predicate)
    {
        foreach (var s in m_dofus)
            if (predicate(s)) yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetDestroyedDofusLocations()
    {
        // Selects by isDestroyed, the flag these dofus expose.
        foreach (var s in m_dofus)
            if (s.isDestroyed) yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetDestroyedDofusLocations(Predicate<DofusSynchronizedState> predicate)
    {
        foreach (var s in m_dofus)
            if (predicate(s)) yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetTargetableDestroyedDofusLocations()
    {
        foreach (var s in m_dofus)
            if (s.isDestroyed) yield return new CardTargetCell(s.coords);
    }

    public IEnumerable<CardTargetLocationPlayable> GetTargetableDestroyedDofusLocations(Predicate<DofusSynchronizedState> predicate)
    {
        foreach (var s in m_dofus)
            if (predicate(s)) yield return new CardTargetCell(s.coords);
    }
}
