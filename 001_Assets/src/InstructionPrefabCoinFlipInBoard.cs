/*
 * Spawns a coin-flip effect prefab on a board cell chosen by the target and sets the
 * cardEffectFailed flag on its animator from the outcome of the triggering coin throw. Execute
 * validates the target type, the prefab key and its lookup, the cell returned by GetCell, and the
 * result of InstructionCoinFlip.GetEventSuccess. It stops with a warning at the first failure. The
 * cell is truncated to integer Coords and handed to InstructionPrefabInBoard.Instantiate, which
 * parents the instance under that cell and then calls InitializeInstance.
 */
using System.Collections;
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Instantiate Coin Flip Prefab in Board")]
public class InstructionPrefabCoinFlipInBoard : BaseInstruction
{
    /// <summary>
    /// Applied unscaled in the cell's local space by InstructionPrefabInBoard.Instantiate.
    /// </summary>
    protected Vector3 m_offset = new Vector3();
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;
    /// <summary>
    /// Must implement IBaseTargetWithLocation; its location is read as a cell, not as a world
    /// position.
    /// </summary>
    protected BaseTarget m_target = new TargetScriptContext();

    public InstructionPrefabCoinFlipInBoard()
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
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: Target doesn't handle cell positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        // Look for the instruction's target cell position
        IScriptContext context;
        Vector3? cellOption = GetCell(sequence, out context);
        if (null == cellOption)
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: Context doesn't have a cell position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }


        // Null means no success value exists for this trigger. The value is negated below, so a
        // failed throw sets cardEffectFailed true.
        var eventSuccess = InstructionCoinFlip.GetEventSuccess(sequence.context.trigger);
        if (null == eventSuccess)
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: context trigger is a DiceThrowEvent but ThrowType is not Coin in sequence named '" + sequence.data.name + "'.");
            yield break;
        }


        Vector3 cellPosition = cellOption.Value;
        // Only x and y are used, and the int casts truncate toward zero: a location of (3.7, 2.2,
        // 0) becomes cell (3, 2), and z is dropped.
        Coords coords = new Coords((int)cellPosition.x, (int)cellPosition.y);

        InstructionPrefabInBoard.Instantiate(prefab, coords, m_offset, (GameObject go) => { return InitializeInstance(go, !eventSuccess.Value); });
    }

    /// <summary>
    /// Chooses the context the same way as the world-position instructions but asks the target for
    /// its location; a null target context logs and returns null, which Execute treats as no cell.
    /// </summary>
    protected Vector3? GetCell(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if (context == null)
            {
                Debug.LogWarning("InstructionPrefabCoinFlipInBoard: Could not find target context in sequence named '" + sequence.data.name + "'.");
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
    /// The returned instance is kept even without an Animator; only the warning marks the missing
    /// outcome flag.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, bool cardEffectFailed)
    {
        var animator = go.GetComponent<Animator>();
        if (null == animator)
        {
            Debug.LogWarning("InstructionPrefabCoinFlipInBoard: Called with a Prefab that does not contain an animator component.");
        }
        else
        {
            //here, set all animator attribute needed to trigger the correct immutable anim. The magic will happen in the animator graph    
            animator.SetBool("cardEffectFailed", cardEffectFailed);
        }
        return go;
    }
}
