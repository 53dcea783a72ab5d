/*
 * Activates or deactivates the GameObject of a target resolved from the sequence contexts. The
 * inspector target supplies a context, or else the first target-cell context is used. The
 * instruction finishes on its first step without waiting.
 */
using UnityEngine;
using System.Collections;
using Pelnerix.Scripting;

namespace Pelnerix.Scripting
{
    [EditionName("Set Object Active")]
    public class InstructionSetObjectActive : BaseInstruction
    {
        public bool Active
        {
            get { return m_active; }
            set { m_active = value; }
        }

        public override IEnumerator Execute(ScriptSequenceInstance sequence)
        {
            if (!(m_target is IBaseTargetWithTarget))
            {
                Debug.LogWarning("InstructionSetObjectActive: Target doesn't handle targets in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            MonoBehaviour target = GetTarget(sequence);
            if (null == target)
            {
                Debug.LogWarning("InstructionSetObjectActive: Could not find a context with a target in sequence named '" +
                    sequence.data.name + "'.");
                yield break;
            }

            target.gameObject.SetActive(m_active);
        }

        #region Methods

        /// <summary>
        /// Returns null with a warning only when the target's own context is missing. The final
        /// cast depends on the IBaseTargetWithTarget check in Execute.
        /// </summary>
        protected MonoBehaviour GetTarget(ScriptSequenceInstance sequence)
        {
            IScriptContext context = null;
            if (m_target is IBaseTargetWithContext)
            {
                context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
                if (context == null)
                {
                    Debug.LogWarning("InstructionSetObjectActive: Could not find target context in sequence named '" +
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
        /// <summary>
        /// The state Execute writes; false, the default, deactivates the target's GameObject.
        /// </summary>
        [SerializeField]
        protected bool m_active;

        /// <summary>
        /// Must implement IBaseTargetWithTarget, or Execute logs a warning and does nothing.
        /// </summary>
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
