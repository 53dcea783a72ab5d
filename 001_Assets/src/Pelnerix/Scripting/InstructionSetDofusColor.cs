/*
 * Changes a DofusView's ColorModifier, either at once or by tweening it over Duration seconds with
 * LeanTween while the instruction waits. GetTarget resolves a MonoBehaviour through the
 * inspector-set target. Execute stops with a warning if the target type cannot supply one, nothing
 * is found, or the result is not a DofusView.
 */
using UnityEngine;
using System.Collections;
using Pelnerix.Scripting;

namespace Pelnerix.Scripting
{
    [EditionName("Set Dofus Color")]
    public class InstructionSetDofusColor : BaseInstruction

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
                Debug.LogWarning("InstructionSetDofusColor: Target doesn't handle targets in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            MonoBehaviour target = GetTarget(sequence);
            if (null == target)
            {
                Debug.LogWarning("InstructionSetDofusColor: Could not find a context with a target in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            DofusView dofus = target as DofusView;

            if (null == dofus)
            {
                Debug.LogWarning("InstructionSetDofusColor: Context in sequence named '" + sequence.data.name + "' doesn't target a Dofus.");
                yield break;
            }

            // A zero or negative duration skips the tween and assigns the colour immediately.
            if (m_duration > 0)
            {
                // The tween starts from the current ColorModifier, so a later call starts from
                // wherever the previous one left the colour. The loop then yields one frame at a
                // time until LeanTween stops reporting this tween id as active.
                var lt = LeanTween.value(dofus.gameObject, c => { dofus.ColorModifier = c; }, dofus.ColorModifier, m_color, m_duration);
                while (LeanTween.isTweening(lt.id))
                {
                    yield return null;
                }
            }
            else
            {
                dofus.ColorModifier = m_color;
            }
        }

        #region Methods

        /// <summary>
        /// Uses the target's own context when it offers one, and returns null with a warning if
        /// that context is missing. Otherwise it falls back to the first context carrying a target
        /// cell. The final cast relies on Execute having checked for IBaseTargetWithTarget.
        /// </summary>
        protected MonoBehaviour GetTarget(ScriptSequenceInstance sequence)
        {
            IScriptContext context = null;
            if (m_target is IBaseTargetWithContext)
            {
                context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
                if (context == null)
                {
                    Debug.LogWarning("InstructionSetDofusColor: Could not find target context in sequence named '" +
                        sequence.data.name + "'.");
                    return null;
                }
            }
            else
            {
                context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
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
