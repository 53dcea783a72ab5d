/*
 * Removes an effect from the object a target resolves to, using a key that is computed per
 * sequence. Execute requires the target to implement IBaseTargetWithTarget, resolves the object
 * through GetTarget, and calls RemoveFx with the key. ExecuteReconnection runs the same steps.
 */
using System.Collections;
using UnityEngine;
using Assets.Code.Core.Graphics;
using Assets.Code.Game.Main;

[EditionName("Detach Prefab")]
public class InstructionPrefabDetach : BaseInstruction
{
    /// <summary>
    /// Evaluated against the running sequence on each Execute, so the removed key can differ
    /// between runs.
    /// </summary>
    protected DynamicFxKey m_fxKey = new FxKeySummonProperty();
    protected BaseTarget m_target = new TargetScriptContext();

    public InstructionPrefabDetach()
    {
    }

    public DynamicFxKey FxKey
    {
        get { return m_fxKey; }
        set { m_fxKey = value; }
    }

    public BaseTarget Target
    {
        get { return m_target; }
        set { m_target = value; }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (!(m_target is IBaseTargetWithTarget))
        {
            Debug.LogWarning("InstructionPrefabDetach: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // Null covers both a missing context and a resolved object that is not a WithFxHandler.
        WithFxHandler target = GetTarget(sequence);
        if (target == null)
        {
            Debug.LogWarning("InstructionPrefabDetach: Could not find a target or it doesn't implement WithFxHandler in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var fxKey = m_fxKey.GetValue(sequence);
        target.RemoveFx(fxKey);
    }

    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        yield return Execute(sequence);
    }

    /// <summary>
    /// Uses the target's own context when it implements IBaseTargetWithContext, otherwise the first
    /// IScriptContextWithTarget context. The as cast turns a result that is not a WithFxHandler
    /// into null.
    /// </summary>
    protected Assets.Code.Core.Graphics.WithFxHandler GetTarget(ScriptSequenceInstance sequence)
    {
        IScriptContext context;
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if (context == null)
            {
                Debug.LogWarning("InstructionPrefabDetach: Could not find target context in sequence named '" + sequence.data.name + "'.");
                return null;
            }
        }
        else
        {
            context = sequence.GetFirstContext<IScriptContextWithTarget>();
        }
        return ((IBaseTargetWithTarget)m_target).GetTarget(context) as Assets.Code.Core.Graphics.WithFxHandler;
    }
}
