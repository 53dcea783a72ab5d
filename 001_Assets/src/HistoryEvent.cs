/*
 * Models one history entry: an author object, a list of target objects, and a type that stays
 * Trigger unless a subclass sets CardPlayed or Fight. TryMergeWith folds another entry with the
 * same author Id into this one, merging targets by Id or appending them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.OMG.Core;

public class HistoryEvent
{
    public enum Type
    {
        Fight,
        CardPlayed,
        Trigger
    }

    protected HistoryObject m_author;
    protected List<HistoryObject> m_targets = new List<HistoryObject>();
    protected Type m_type = Type.Trigger;

    public HistoryEvent(HistoryObject author)
    {
        m_author = author;
    }
    public HistoryEvent(HistoryObject author, HistoryObject target)
    {
        m_author = author;
        // Replaces the default empty list with a one-element list.
        m_targets = new List<HistoryObject>() { target };
    }
    public HistoryEvent(HistoryObject author, List<HistoryObject> targets)
    {
        m_author = author;
        // Stores the caller's list itself, so later changes made through either reference are
        // shared.
        m_targets = targets;
    }

    public HistoryObject Author
    {
        get { return m_author; }
        set { m_author = value; }
    }
    public List<HistoryObject> Targets
    {
        get { return m_targets; }
    }
    public Type EventType
    {
        get { return m_type; }
    }

    /// <summary>
    /// Fails if the author Ids differ or the authors refuse to merge. Each of the giver's targets
    /// is merged into the first target here with the same Id; if there is none, or that merge
    /// fails, it is appended. Example: targets {A} and giver targets {A, B} give {A merged, B}.
    /// Returns true once the authors have merged, even if targets were only appended.
    /// </summary>
    public bool TryMergeWith(HistoryEvent giver)
    {
        if (m_author.Id != giver.Author.Id)
        {
            return false;
        }
        if(!m_author.TryMergeWith(giver.Author))
        {
            return false;
        }
        for(int a = 0; a < giver.Targets.Count; ++a)
        {
            HistoryObject obj = giver.Targets[a];
            bool merged = false;
            for(int b = 0; b < m_targets.Count; ++b)
            {
                if(m_targets[b].Id == obj.Id)
                {
                    merged = m_targets[b].TryMergeWith(obj);
                    break;
                }
            }
            if(!merged)
            {
                m_targets.Add(obj);
            }
        }
        return true;
    }
}

public class HistoryEventCardPlayed : HistoryEvent
{
    public HistoryEventCardPlayed(HistoryObject author) : base(author)
    {
        // Sets the type after the base constructor, which leaves it at the default Trigger.
        m_type = Type.CardPlayed;
    }
}

public class HistoryEventFight : HistoryEvent
{
    public HistoryEventFight(HistoryObject attacker, HistoryObject defender) : base(attacker, defender)
    {
        m_type = Type.Fight;
    }
}
