/*
 * Cost modifier that forces the cost to the inherited Value and holds a flag for whether later
 * modifications are allowed.
 */
using System.ComponentModel;



namespace com.pelnerix.omg.data
{
    [EditionName("SetCostModifier")]
    [Description("Force le cout de la carte")]
    public class SetCostModifier : CostModifierWithValue
    {
        [Description("If true, no more modifications will be allowed after this one")]
        private bool m_finalModification;

        public SetCostModifier()
            : base()
        {
        }

        /// <summary>
        /// Calls the parameterless base constructor, so Value is also the constant 1 default here.
        /// FinalModification is false unless it is passed in or set.
        /// </summary>
        public SetCostModifier(bool finalModification)
            : base()
        {
            m_finalModification = finalModification;
        }

        public bool FinalModification
        {
            get { return m_finalModification; }
            set { m_finalModification = value; }
        }
    }
}
