/*
 * Spawns a dice-roll effect prefab at a target's world position and stores the rolled value on its
 * EcaFxDiceValueHolder component. Execute validates the target type, the prefab key and its
 * lookup, the position from GetWorldPosition, and the presence of a context whose event is a
 * DiceThrowEvent, logging and stopping at the first failure. The value is read from that context's
 * trigger. The prefab is instantiated through InstructionPrefab, with scale and sorting layer when
 * the target supplies them, and InitializeInstance runs as the callback.
 */
using System.Collections;
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Instantiate Dice Roll Prefab")]
public class InstructionPrefabDiceRoll : BaseInstruction
{
    /// <summary>
    /// Added to the world position; it is scaled through MulBy only on the prefab-affector path.
    /// </summary>
    protected Vector3 m_offset = new Vector3();
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;
    /// <summary>
    /// The default target reads the script context; it must implement IBaseTargetWithWorldPosition.
    /// </summary>
    protected BaseTarget m_target = new TargetScriptContext();

    public InstructionPrefabDiceRoll()
    {
    }

    public Vector3 Offset
    {
        get { return m_offset; }
        set { m_offset = value; }
    }

    public string Prefab
    {
        get { return m_prefab; }
        set { m_prefab = value; }
    }

    public BaseTarget Target
    {
        get { return m_target; }
        set { m_target = value; }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (!(m_target is IBaseTargetWithWorldPosition))
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: Target doesn't handle world positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        Vector3? worldPosition = GetWorldPosition(sequence, out context);
        if (null == worldPosition)
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: Context doesn't have a position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // Searches the sequence for the first context carrying a DiceThrowEvent, independently of
        // the context used for the position, so the value can come from a different context than
        // the target.
        ScriptContext diceThrowContext = sequence.GetFirstContextWithEvent<DiceThrowEvent>();
        if (diceThrowContext == null)
        {
            Debug.LogWarning("InstructionPrefabDiceRoll: Could not find any context matching a DiceThrowEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        // The cast relies on GetFirstContextWithEvent having matched a DiceThrowEvent on this
        // context.
        DiceThrowEvent diceThrowEvent = (DiceThrowEvent)diceThrowContext.trigger;
        // Captured in a local so the spawn callbacks pass this roll's value; for example, a throw
        // of 4 sets DiceValue to 4.
        int diceValue = diceThrowEvent.Value;

        // Only one branch spawns, because the yield break after the affector call keeps the plain
        // overload from running as well.
        var targetWithPrefabAffector = m_target as IBaseTargetWithPrefabAffector;
        if (null != targetWithPrefabAffector)
        {
            var scale = targetWithPrefabAffector.GetScale(context);
            var sortingLayerId = targetWithPrefabAffector.GetSortingLayerId(context);
            InstructionPrefab.Instantiate(prefab, worldPosition.Value + m_offset.MulBy(scale), scale, sortingLayerId, (GameObject go) => { return InitializeInstance(go, diceValue); });
            yield break;
        }

        InstructionPrefab.Instantiate(prefab, worldPosition.Value + m_offset, (GameObject go) => { return InitializeInstance(go, diceValue); });
    }

    /// <summary>
    /// Returns null and logs when a context-providing target finds no context. Otherwise it falls
    /// back to the first IScriptContextWithTargetCell context and lets the target compute the
    /// position. The out context feeds the scale and sorting-layer lookups in Execute.
    /// </summary>
    protected Vector3? GetWorldPosition(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if (context == null)
            {
                Debug.LogWarning("InstructionPrefabDiceRoll: Could not find target context in sequence named '" + sequence.data.name + "'.");
                return null;
            }
        }
        else
        {
            context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
        }
        return ((IBaseTargetWithWorldPosition)m_target).GetWorldPosition(context);
    }

    /// <summary>
    /// A prefab without the holder still spawns; only the value assignment is skipped.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, int diceValue)
    {
        EcaFxDiceValueHolder diceValueHolder = go.GetComponent<EcaFxDiceValueHolder>();
        if (null == diceValueHolder)
        {
            Debug.LogWarning("InstructionPrefabDiceRoll: Called with a Prefab that does not contain a EcaFxDiceValueHolder component.");
        }
        else
        {
            diceValueHolder.DiceValue = diceValue;
        }
        return go;
    }

}
