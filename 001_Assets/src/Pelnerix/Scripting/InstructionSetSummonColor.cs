/*
 * Changes a SummonController's ColorModifier, either at once or by tweening it over Duration
 * seconds while the sequence waits each frame for LeanTween to finish. The target is resolved
 * through the inspector-set BaseTarget. Execute stops with a warning when the target type cannot
 * supply one, none is found, or the result is not a summon.
 */
using UnityEngine;
using System.Collections;
using Pelnerix.Scripting;

namespace Pelnerix.Scripting
{
    [EditionName("Set Summon Color")]
    public class InstructionSetSummonColor : BaseInstruction
    {
        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }
        protected Color m_color;

        public float Duration
        {
            get { return m_duration; }
            set { m_duration = value; }
        }
        protected float m_duration;

        public override IEnumerator Execute(ScriptSequenceInstance sequence)
        {
            if (!(m_target is IBaseTargetWithTarget))
            {
                Debug.LogWarning("InstructionSetSummonColor: Target doesn't handle targets in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            MonoBehaviour target = GetTarget(sequence);
            if (null == target)
            {
                Debug.LogWarning("InstructionSetSummonColor: Could not find a context with a target in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            SummonController summon = target as SummonController;

            if (null == summon)
            {
                Debug.LogWarning("InstructionSetSummonColor: Context in sequence named '" + sequence.data.name + "' doesn't target a Summon.");
                yield break;
            }

            // A zero or negative duration assigns the colour immediately with no waiting.
            if (m_duration > 0)
            {
                // Tweens from the summon's current ColorModifier and writes each step back through
                // the lambda. Polling isTweening on the tween id keeps the instruction paused
                // until the tween completes.
                var lt = LeanTween.value(summon.gameObject, c => { summon.ColorModifier = c; }, summon.ColorModifier, m_color, m_duration);
                while ( LeanTween.isTweening(lt.id))
                {
                    yield return null;
                }
            }
            else
            {
                summon.ColorModifier = m_color;
            }
        }

        #region Methods

        /// <summary>
        /// Returns null with a warning when the target's own context is missing. Unlike the Dofus
        /// and object-active instructions, the fallback here is the first iso-object context, not a
        /// target-cell context.
        /// </summary>
        protected MonoBehaviour GetTarget(ScriptSequenceInstance sequence)
        {
            IScriptContext context = null;
            if (m_target is IBaseTargetWithContext)
            {
                context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
                if (context == null)
                {
                    Debug.LogWarning("InstructionSetSummonColor: Could not find target context in sequence named '" +
                        sequence.data.name + "'.");
                    return null;
                }
            }
            else
            {
                context = sequence.GetFirstContext<IScriptContextWithIsoObject>();
            }

            return ((IBaseTargetWithTarget)m_target).GetTarget(context);
        }

        #endregion

        #region Inspector
        [SerializeField]
        protected BaseTarget m_target = new TargetScriptContext();

        public BaseTarget Target
        {
            get { return m_target; }
            set { m_target = value; }
        }
        #endregion Inspector

    }
}
