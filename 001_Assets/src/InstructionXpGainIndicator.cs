/*
 * Shows XP-gain feedback on the fight object named by an EvolutiveCardXpGainedEvent found in the
 * sequence's context chain. Two optional prefabs are used, each looked up by constant name in the
 * sequence data. The default FX is placed at the target's board coordinates plus an offset. The
 * hit indicator is placed at the target's world position plus an ally or opponent offset, and its
 * FlyingText, if any, shows the XP amount. A missing prefab simply skips its part.
 */
using UnityEngine;

using System.Collections;

using Pelnerix.OMG.Games.Data.Events;



[EditionName("Instantiate Xp Gain Indicator")]
public class InstructionXpGainIndicator : BaseInstruction
{
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_defaultFxPrefab;
    protected Vector3 m_defaultFxOffset;
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_hitIndicatorPrefab;
    protected Vector3 m_hitIndicatorAllyOffset;
    protected Vector3 m_hitIndicatorOpponentOffset;

    public Vector3 DefaultFxOffset { get { return m_defaultFxOffset; } set { m_defaultFxOffset = value; } }
    public string DefaultFxPrefab { get { return m_defaultFxPrefab; } set { m_defaultFxPrefab = value; } }
    public Vector3 HitIndicatorAllyOffset { get { return m_hitIndicatorAllyOffset; } set { m_hitIndicatorAllyOffset = value; } }
    public Vector3 HitIndicatorOpponentOffset { get { return m_hitIndicatorOpponentOffset; } set { m_hitIndicatorOpponentOffset = value; } }
    public string HitIndicatorPrefab { get { return m_hitIndicatorPrefab; } set { m_hitIndicatorPrefab = value; } }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        ScriptContext context = sequence.GetFirstContextWithEvent<EvolutiveCardXpGainedEvent>();
        if (context == null)
        {
            Debug.LogWarning("InstructionXpGainIndicator: Could not find a context matching a EvolutiveCardXpGainedEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The direct cast is safe because the context was found precisely by its trigger being
        // this event type.
        var xpGainEvent = (EvolutiveCardXpGainedEvent)context.trigger;

        FightObject target = OmgMain.Playground.Board.GetFightObject(xpGainEvent.ConcernedFightObject);
        if (null == target)
        {
            // The fight object may no longer be on the board; in that case nothing is shown and no
            // warning is logged.
            yield break;
        }

        GameObject fxPrefab = sequence.data.GetPrefab(m_defaultFxPrefab);
        if (null != fxPrefab)
        {
            InstructionPrefabInBoard.Instantiate(fxPrefab, target.Coords, m_defaultFxOffset);
        }

        GameObject hitPrefab = sequence.data.GetPrefab(m_hitIndicatorPrefab);
        if (null != hitPrefab)
        {
            // The offset is chosen by side: objects marked IsMine use the ally offset, all others
            // use the opponent offset.
            Vector3 offset = target.IsMine ? m_hitIndicatorAllyOffset : m_hitIndicatorOpponentOffset;
            InstructionPrefab.Instantiate(hitPrefab, target.position + offset, (go) =>
            {
                var text = go.GetComponent<FlyingText>();
                if (null != text)
                {
                    // The text is the XP amount followed by "x", so an event with Xp 3 shows "3x".
                    text.SetText(string.Format("{0}x", xpGainEvent.Xp));
                }
                return go;
            });
        }
    }
}
