/*
 * Base for board objects that carry an id, an owner flag, a silenced flag, a list of summon
 * properties and at most one attached persistent effect. The owner flag gives the FightSide, and
 * the object's Coords give its card target location as a cell. Subclasses supply the highlighting.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Game.Main;
using UnityEngine;

public abstract class FightObject : IsoObject, WithCardTargetLocation, WithProperty, TeamMembership
{
    protected int m_id;

    private bool m_isSilenced;

    protected bool m_isMine;

    /// <summary>
    /// Works as a multiset: SetProperty adds a property even if it is already present, and
    /// UnsetProperty removes every copy, so one unset undoes two sets.
    /// </summary>
    protected readonly List<com.pelnerix.omg.data.SummonProperty> m_properties = new List<com.pelnerix.omg.data.SummonProperty>();

    public int Id
    {
        get { return m_id; }
    }

    public bool IsSilenced
    {
        get { return m_isSilenced; }
        set { m_isSilenced = value; }
    }

    public bool IsMine
    {
        get { return m_isMine; }
    }

    public FightSide FightSide => m_isMine ? FightSide.Allied : FightSide.Opponent;

    public bool HasProperty(com.pelnerix.omg.data.SummonProperty property)
    {
        return m_properties.Contains(property);
    }

    public void SetProperty(com.pelnerix.omg.data.SummonProperty property)
    {
        m_properties.Add(property);
    }

    public void UnsetProperty(com.pelnerix.omg.data.SummonProperty property)
    {
        m_properties.RemoveAll(p => p == property);
    }

    public Assets.Code.Game.Main.CardTargetLocation GetCardTargetLocation()
    {
        return new Assets.Code.Game.Main.CardTargetCell(Coords);
    }

    public FightObjectPersistentFx AttachedPersistentFx { get; private set; }

    public void AttachPersistentFx(FightObjectPersistentFx cardInstance)
    {
        // Only one persistent effect can be attached; a second attach is logged and ignored, and
        // the first one stays.
        if(AttachedPersistentFx != null)
        {
            Debug.Log("FightObject already contains a persistent fx: " + AttachedPersistentFx.Effect);
            return;
        }
        AttachedPersistentFx = cardInstance;
    }

    public void DetachPersistentFx(FightObjectPersistentFxEffect effect)
    {
        if(AttachedPersistentFx != null)
        {
            // The attached effect is cleared only when its Effect matches the one given; a
            // mismatch, or having nothing attached, just logs a warning.
            if (effect == AttachedPersistentFx.Effect)
            {
                AttachedPersistentFx = null;
            }
            else
            {
                Debug.LogWarning("FightObject attached PersistentFx effect (" + AttachedPersistentFx.Effect + ") does not match effect to detach: " + effect);
            }
        }
        else
        {
            Debug.LogWarning("Tried to detach a PersistentFx effect but the fight object has none.");    
        }
    }

    public abstract void SetTargetHighlight(Color color, bool target);

    public abstract void Highlight(bool value, FightObjectTooltipParameters parameters);
}
