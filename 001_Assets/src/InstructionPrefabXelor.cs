/*
 * Spawns a prefab at a target's world position and tells its XelFXSwitch whether the fighter
 * playing the card has at least a threshold of action points in reserve. Execute validates the
 * target type, the prefab key and its lookup, the position from GetWorldPosition, and the presence
 * of a ScriptContextCardToBePlayed context, stopping with a warning at the first failure. The
 * fighter is fetched from OmgMain.FightInfo using the card event's ConcernedFighter, and the
 * comparison result is captured for the spawn callback. The prefab is instantiated through
 * InstructionPrefab, with scale and sorting layer when the target supplies them.
 */
using System.Collections;
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;

[EditionName("Instantiate Xelor Prefab")]
public class InstructionPrefabXelor : BaseInstruction
{
    /// <summary>
    /// Added to the world position; it is scaled via MulBy only when the target is a prefab
    /// affector.
    /// </summary>
    protected Vector3 m_offset = new Vector3();
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;
    /// <summary>
    /// Inclusive lower bound on the fighter's action point reserve; with the default of 5, a
    /// reserve of 5 counts as reached and 4 does not.
    /// </summary>
    protected int m_paThreshold = 5;
    protected BaseTarget m_target = new TargetScriptContext();

    public InstructionPrefabXelor()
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

    public int paThreshold
    {
        get { return m_paThreshold; }
        set { m_paThreshold = value; }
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
            Debug.LogWarning("InstructionPrefabXelor: Target doesn't handle world positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabXelor: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabXelor: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        Vector3? worldPosition = GetWorldPosition(sequence, out context);
        if (null == worldPosition)
        {
            Debug.LogWarning("InstructionPrefabXelor: Context doesn't have a position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // Found by context type, independently of the context used for the position.
        ScriptContextCardToBePlayed cardToBePlayeContext = sequence.GetFirstContextWithType<ScriptContextCardToBePlayed>();
        if (cardToBePlayeContext == null)
        {
            Debug.LogWarning("InstructionPrefabXelor: Could not find any context of type ScriptContextCardToBePlayed in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // Assumes the trigger of this context type is a CardToBePlayedEvent; the explicit cast
        // throws otherwise.
        CardToBePlayedEvent cardToBePlayedEvent = (CardToBePlayedEvent)cardToBePlayeContext.trigger;
        var concernedFighter = OmgMain.FightInfo.GetFighter(cardToBePlayedEvent.ConcernedFighter);
        // Evaluated once here and captured by both callback lambdas.
        var paThresholdReached = concernedFighter.actionPointReserve >= m_paThreshold;

        // When the target affects prefabs, scale and sorting layer are read from the same context
        // as the position; the yield break keeps the plain overload from also spawning.
        var targetWithPrefabAffector = m_target as IBaseTargetWithPrefabAffector;
        if (null != targetWithPrefabAffector)
        {
            var scale = targetWithPrefabAffector.GetScale(context);
            var sortingLayerId = targetWithPrefabAffector.GetSortingLayerId(context);
            InstructionPrefab.Instantiate(prefab, worldPosition.Value + m_offset.MulBy(scale), scale, sortingLayerId, (GameObject go) => { return InitializeInstance(go, paThresholdReached); });
            yield break;
        }

        InstructionPrefab.Instantiate(prefab, worldPosition.Value + m_offset, (GameObject go) => { return InitializeInstance(go, paThresholdReached); });
    }

    /// <summary>
    /// Uses the target's own context when available, and logs and returns null if it finds none;
    /// otherwise it takes the first IScriptContextWithTargetCell context. Execute reuses the out
    /// context for scale and sorting layer.
    /// </summary>
    protected Vector3? GetWorldPosition(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if (context == null)
            {
                Debug.LogWarning("InstructionPrefabXelor: Could not find target context in sequence named '" + sequence.data.name + "'.");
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
    /// A prefab lacking XelFXSwitch still spawns; only the flag assignment is skipped.
    /// </summary>
    protected GameObject InitializeInstance(GameObject go, bool paThresholdReached)
    {
        XelFXSwitch xelorFxSwitch = go.GetComponent<XelFXSwitch>();
        if (null == xelorFxSwitch)
        {
            Debug.LogWarning("InstructionPrefabXelor: Called with a Prefab that does not contain a XelFXSwitch component.");
        }
        else
        {
            xelorFxSwitch.paThresholdReached = paThresholdReached;
        }
        return go;
    }
}
