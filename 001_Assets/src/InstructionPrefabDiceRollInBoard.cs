/*
 * Spawns a dice-roll effect prefab on a board cell picked by the target and writes the thrown
 * value into its EcaFxDiceValueHolder. Execute checks the target type, the prefab key and its
 * lookup, the cell from GetCell, and a context holding a DiceThrowEvent, ending with a warning at
 * the first failure. The cell is truncated to Coords and passed to
 * InstructionPrefabInBoard.Instantiate, which parents the instance under that board cell and then
 * invokes InitializeInstance.
 */
using System.Collections;
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Instantiate Dice Roll Prefab In Board")]
public class InstructionPrefabDiceRollInBoard : BaseInstruction
{
    /// <summary>
    /// Local offset from the cell, applied unscaled by InstructionPrefabInBoard.Instantiate.
    /// </summary>
    protected Vector3 m_offset = new Vector3();
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;
    /// <summary>
    /// Must implement IBaseTargetWithLocation for Execute to proceed.
    /// </summary>
    protected BaseTarget m_target = new TargetScriptContext();

    public InstructionPrefabDiceRollInBoard()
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
        if (!(m_target is IBaseTargetWithLocation))
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Target doesn't handle cell positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        // Look for the instruction's target cell position
        IScriptContext context;
        Vector3? cellOption = GetCell(sequence, out context);
        if (null == cellOption)
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Context doesn't have a cell position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // Looked up across the sequence separately from the cell context; a null result stops
        // Execute before spawning.
        ScriptContext diceThrowContext = sequence.GetFirstContextWithEvent<DiceThrowEvent>();
        if (diceThrowContext == null)
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Could not find any context matching a DiceThrowEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        DiceThrowEvent diceThrowEvent = (DiceThrowEvent)diceThrowContext.trigger;
        // Kept in a local for the callback, so a roll of 6, for example, ends up as DiceValue 6 on
        // the spawned instance.
        int diceValue = diceThrowEvent.Value;

        Vector3 cellPosition = cellOption.Value;
        // The int casts on x and y truncate, so (1.9, 4.0, z) gives Coords (1, 4); z is ignored.
        Coords coords = new Coords((int)cellPosition.x, (int)cellPosition.y);

        // If no board cell exists at these coords, Instantiate logs and returns null without
        // calling the callback.
        InstructionPrefabInBoard.Instantiate(prefab, coords, m_offset, (GameObject go) => { return InitializeInstance(go, diceValue); });
    }

    /// <summary>
    /// Uses the target's own context when it provides one and returns null if that fails; otherwise
    /// it takes the first IScriptContextWithTargetCell context. The location itself comes from the
    /// target.
    /// </summary>
    protected Vector3? GetCell(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if (context == null)
            {
                Debug.LogWarning("InstructionPrefabDiceRollInBoard: Could not find target context in sequence named '" + sequence.data.name + "'.");
                return null;
            }
        }
        else
        {
            context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
        }
        return ((IBaseTargetWithLocation)m_target).GetLocation(context);
    }

    /// <summary>
    /// A missing holder is only logged; the instance stays in the scene.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, int diceValue)
    {
        EcaFxDiceValueHolder diceValueHolder = go.GetComponent<EcaFxDiceValueHolder>();
        if (null == diceValueHolder)
        {
            Debug.LogWarning("InstructionPrefabDiceRollInBoard: Called with a Prefab that does not contain a EcaFxDiceValueHolder component.");
        }
        else
        {
            diceValueHolder.DiceValue = diceValue;
        }
        return go;
    }
}
