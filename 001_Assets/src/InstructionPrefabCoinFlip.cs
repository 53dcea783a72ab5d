/*
 * Spawns a coin-flip effect prefab at a target's world position and sets the cardEffectFailed flag
 * on its animator from the outcome of the triggering coin throw. Execute checks, in order, that
 * the target can give a world position, that a prefab key is set and resolves, that
 * GetWorldPosition finds a position, and that InstructionCoinFlip.GetEventSuccess returns a
 * result. Any failed check logs a warning and ends the coroutine without spawning. The context
 * resolved for the position is reused for the optional scale and sorting-layer lookup, and
 * InitializeInstance runs as the spawn callback.
 */
using System.Collections;
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Instantiate Coin Flip Prefab")]
public class InstructionPrefabCoinFlip : BaseInstruction
{
    /// <summary>
    /// Added to the target position; when the target supplies a scale, the offset first goes
    /// through MulBy with that scale.
    /// </summary>
    protected Vector3 m_offset = new Vector3();
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;
    /// <summary>
    /// Must implement IBaseTargetWithWorldPosition for Execute to spawn anything; implementing
    /// IBaseTargetWithContext or IBaseTargetWithPrefabAffector changes how the context, scale and
    /// sorting layer are found.
    /// </summary>
    protected BaseTarget m_target = new TargetScriptContext();

    public InstructionPrefabCoinFlip()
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
        
        // A null result means no success value was found for this trigger, so nothing spawns. The
        // value is negated in the callbacks, so a successful throw gives cardEffectFailed false.
        var eventSuccess = InstructionCoinFlip.GetEventSuccess(sequence.context.trigger);
        if (null == eventSuccess)
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: context trigger is a DiceThrowEvent but ThrowType is not Coin in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // Prefab-affecting targets supply a scale and sorting layer read from the same context as
        // the position, and the others use the plain overload; the early yield break keeps both
        // overloads from spawning.
        var targetWithPrefabAffector = m_target as IBaseTargetWithPrefabAffector;
        if (null != targetWithPrefabAffector)
        {
            var scale = targetWithPrefabAffector.GetScale(context);
            var sortingLayerId = targetWithPrefabAffector.GetSortingLayerId(context);
            InstructionPrefab.Instantiate(prefab, worldPosition.Value + m_offset.MulBy(scale), scale, sortingLayerId, (GameObject go) => { return InitializeInstance(go, !eventSuccess.Value); });
            yield break;
        }

        InstructionPrefab.Instantiate(prefab, worldPosition.Value + m_offset, (GameObject go) => { return InitializeInstance(go, !eventSuccess.Value); });
    }

    /// <summary>
    /// Uses the target's own context when it implements IBaseTargetWithContext, and logs and
    /// returns null if that context is null. Otherwise it takes the sequence's first
    /// IScriptContextWithTargetCell context and passes it on unchecked. Execute reuses the out
    /// context for scale and sorting layer.
    /// </summary>
    protected Vector3? GetWorldPosition(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if (context == null)
            {
                Debug.LogWarning("InstructionPrefab: Could not find target context in sequence named '" + sequence.data.name + "'.");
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
    /// Spawn callback; a prefab without an Animator is still returned and kept, and only the
    /// warning marks that the outcome flag was not set.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, bool cardEffectFailed)
    {
        var animator = go.GetComponent<Animator>();
        if (null == animator)
        {
            Debug.LogWarning("InstructionPrefabCoinFlip: Called with a Prefab that does not contain an animator component.");
        }
        else
        {
            //here, set all animator attribute needed to trigger the correct immutable anim. The magic will happen in the animator graph    
            animator.SetBool("cardEffectFailed", cardEffectFailed);
        }
        return go;
    }

}
