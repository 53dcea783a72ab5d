/*
 * Configures a dynamic value for remaining life, with a single flag choosing whether the target's
 * or the source's life is read.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("RemainingLife")]
    [System.ComponentModel.Description("Remaining life (armor is not taken in account)")]
    public class RemainingLife : DynamicValue
    {
        private bool m_lifeOfTargetInsteadOfSource;
        /// <summary>
        /// The flag starts false, so the source is used.
        /// </summary>
        public RemainingLife() { }
        public RemainingLife(bool lifeOfTargetInsteadOfSource)
        {
            m_lifeOfTargetInsteadOfSource = lifeOfTargetInsteadOfSource;
        }
        public bool LifeOfTargetInsteadOfSource { get { return m_lifeOfTargetInsteadOfSource; } set { m_lifeOfTargetInsteadOfSource = value; } }
    }
}
