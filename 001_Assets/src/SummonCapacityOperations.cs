/*
 * Adds or removes capacities on a summon, choosing the kind from the type of the event that
 * triggered the script. Each instruction resolves its context either through the configured target
 * or, failing that, from the nearest context with a target. It then reads that context's trigger
 * and asks the target for the object, keeping it only if it is a SummonController. The trigger is
 * matched against a fixed list of event types in order, and the first match applies its change and
 * ends the instruction. Reconnection replays the same logic, so capacities are rebuilt when a
 * fight is rejoined.
 */
using UnityEngine;

using System.Collections;

using com.pelnerix.omg.data;

using Pelnerix.OMG.Games.Data.Events;



[EditionName("Add Summon Capacity")]
public class InstructionSummonCapacityAdd : BaseInstruction
{
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;
    protected BaseTarget m_target = new TargetScriptContext();

    public string Prefab { get { return m_prefab; } set { m_prefab = value; } }
    public BaseTarget Target { get { return m_target; } set { m_target = value; } }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // The checks run in order: target support, prefab name, prefab lookup, then summon
        // resolution. Each failure logs a warning and ends the instruction without changing the
        // summon.
        if (!(m_target is IBaseTargetWithTarget))
        {
            Debug.LogWarning("InstructionSummonCapacityAdd: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionSummonCapacityAdd: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionSummonCapacityAdd: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        GameEvent trigger;
        // Resolves the context, target and trigger together; see GetTarget for where the context
        // comes from.
        SummonController summon = GetTarget(sequence, out trigger);
        if (null == summon)
        {
            Debug.LogWarning("InstructionSummonCapacityAdd: Context target is not a SummonController in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        {
            // Each type test sits in its own block so every branch can reuse the name evt; the
            // first matching type adds its capacity and stops.
            var evt = trigger as NewTriggerableCapacityEvent;
            if (evt != null)
            {
                summon.Capacities.Add(evt.UniqueId, evt.TriggerId, prefab);
                yield break;
            }
        }

        {
            var evt = trigger as ResistanceEvent;
            if (evt != null)
            {
                summon.Capacities.AddResistance(prefab);
                yield break;
            }
        }

        {
            var evt = trigger as DamageReflectionRegistrationEvent;
            if (evt != null)
            {
                // If the summon's id equals FightObjectProtecting, it receives the bodyguard
                // capacity; otherwise it receives the protection capacity, with the same prefab
                // either way.
                if (summon.Id == evt.FightObjectProtecting)
                {
                    summon.Capacities.AddBodyGuard(prefab);
                }
                else
                {
                    summon.Capacities.AddProtection(prefab);
                }
                yield break;
            }

        }

        {
            FightObjectSilencedEvent evt = trigger as FightObjectSilencedEvent;
            if (evt != null)
            {
                summon.Capacities.AddSilenced(prefab);
                yield break;
            }
        }

        // Reached when the trigger matches none of the four handled event types, including when it
        // is null.
        Debug.LogWarning("InstructionSummonCapacityAdd: Context trigger " + trigger + " is not handled in sequence named '" + sequence.data.name + "'.");
    }

    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        // Reconnection applies capacities exactly as a live event would.
        yield return Execute(sequence);
    }

    protected SummonController GetTarget(ScriptSequenceInstance sequence, out GameEvent trigger)
    {
        IScriptContext context;
        // A target that supplies its own context is used in preference to the chain. If it finds
        // none, a warning is logged. Otherwise the nearest context exposing a target is taken from
        // the sequence's chain.
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if (context == null)
            {
                Debug.LogWarning("InstructionSummonCapacityAdd: Could not find target context in sequence named '" + sequence.data.name + "'.");
                trigger = null;
                return null;
            }
        }
        else
        {
            context = sequence.GetFirstContext<IScriptContextWithTarget>();
        }

        // Catches the case where the chain lookup found nothing; unlike the branch above, this
        // returns without a warning.
        if (context == null)
        {
            trigger = null;
            return null;
        }

        trigger = context.trigger;
        // The trigger is reported even when the target turns out not to be a SummonController, in
        // which case null is returned alongside it.
        return ((IBaseTargetWithTarget)m_target).GetTarget(context) as SummonController;
    }
}



[EditionName("Remove Summon Capacity")]
public class InstructionSummonCapacityRemove : BaseInstruction
{
    protected BaseTarget m_target = new TargetScriptContext();

    public BaseTarget Target { get { return m_target; } set { m_target = value; } }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // Same checks as the add instruction, except that no prefab is needed for removal.
        if (!(m_target is IBaseTargetWithTarget))
        {
            Debug.LogWarning("InstructionSummonCapacityRemove: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        GameEvent trigger;
        SummonController summon = GetTarget(sequence, out trigger);
        if (null == summon)
        {
            // A null trigger means no context was found, or the context had no trigger, so the
            // warning is logged only then. A context whose target simply isn't a summon ends the
            // instruction silently.
            if (trigger == null)
            {
                Debug.LogWarning("InstructionSummonCapacityRemove: Context target is not a SummonController in sequence named '" + sequence.data.name + "'.");
            }
            yield break;
        }

        {
            // Removal is keyed on the capacity's UniqueId, the same id the add instruction stores
            // from NewTriggerableCapacityEvent.
            var evt = trigger as TriggerableCapacityEndedEvent;
            if (evt != null)
            {
                summon.Capacities.Remove(evt.UniqueId);
                yield break;
            }
        }

        {
            var evt = trigger as ResistanceEvent;
            if (evt != null)
            {
                summon.Capacities.RemoveResistance();
                yield break;
            }
        }

        {
            var evt = trigger as DamageReflectionRegistrationEvent;
            if (evt != null)
            {
                if (summon.Id == evt.FightObjectProtecting)
                {
                    summon.Capacities.RemoveBodyGuard();
                }
                else
                {
                    summon.Capacities.RemoveProtection();
                }
                yield break;
            }
        }

        // Triggers other than the three handled types reach this warning and leave the summon
        // unchanged.
        Debug.LogWarning("InstructionSummonCapacityRemove: Context trigger " + trigger + " is not handled in sequence named '" + sequence.data.name + "'.");
    }

    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        yield return Execute(sequence);
    }

    protected SummonController GetTarget(ScriptSequenceInstance sequence, out GameEvent trigger)
    {
        IScriptContext context;
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if (context == null)
            {
                Debug.LogWarning("InstructionSummonCapacityRemove: Could not find target context in sequence named '" + sequence.data.name + "'.");
                trigger = null;
                return null;
            }
        }
        else
        {
            context = sequence.GetFirstContext<IScriptContextWithTarget>();
        }

        if (context == null)
        {
            trigger = null;
            return null;
        }

        trigger = context.trigger;
        return ((IBaseTargetWithTarget)m_target).GetTarget(context) as SummonController;
    }
}
