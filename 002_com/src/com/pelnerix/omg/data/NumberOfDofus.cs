using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Dynamic Value referring to the number of dofus revealed or unrevealed, real, fake or not destroyed
    /// </summary>
    [EditionName("NumberOfDofus")]
    [Description("Number of Dofus (dofus counts if at least one criterion is valid)")]
    public class NumberOfDofus : DynamicValue
    {
        /// <summary>
        /// The four flags are alternatives. Per the class Description, a dofus counts when any one
        /// of them matches it.
        /// </summary>
        private bool m_unrevealed;
        /// <summary>
        /// This Description sits on the field, not on the Revealed property. Revealed dofus count
        /// only while not destroyed.
        /// </summary>
        [Description("revealed, not destroyed")]
        private bool m_revealed;
        bool m_destroyedReal;
        bool m_destroyedFake;
        /// <summary>
        /// Chooses whose dofus are counted.
        /// </summary>
        PlayerTarget m_teamFilter;
        int m_valuePerDofus;
        int m_fixedValue;
        /// <summary>
        /// Leaves every flag false and both values 0, so no dofus matches until a flag is set.
        /// </summary>
        public NumberOfDofus() { }
        public NumberOfDofus(bool unrevealed, bool revealed, bool destroyedReal, bool destroyedFake, PlayerTarget teamFilter, int valuePerDofus, int fixedValue)
        {
            m_unrevealed = unrevealed;
            m_revealed = revealed;
            m_destroyedReal = destroyedReal;
            m_destroyedFake = destroyedFake;
            m_teamFilter = teamFilter;
            m_valuePerDofus = valuePerDofus;
            m_fixedValue = fixedValue;
        }

        /// <summary>
        /// Revealed, true or false dofus
        /// </summary>
        public bool Unrevealed { get { return m_unrevealed; } set { m_unrevealed = value; } }
        /// <summary>
        /// true dofs
        /// </summary>
        public bool Revealed { get { return m_revealed; } set { m_revealed = value; } }
        /// <summary>
        /// true destroyed dofus
        /// </summary>
        public bool DestroyedReal { get { return m_destroyedReal; } set { m_destroyedReal = value; } }
        /// <summary>
        /// fake destroyed dofus
        /// </summary>
        public bool DestroyedFake { get { return m_destroyedFake; } set { m_destroyedFake = value; } }
        /// <summary>
        /// Is the player or the opponent concerned by this dofus
        /// </summary>
        public PlayerTarget TeamFilter { get { return m_teamFilter; } set { m_teamFilter = value; } }
        /// <summary>
        /// the value to use per Dofus
        /// </summary>
        public int ValuePerDofus { get { return m_valuePerDofus; } set { m_valuePerDofus = value; } }
        /// <summary>
        /// The value to apply on top of the valuePerDofus
        /// </summary>
        public int FixedValue { get { return m_fixedValue; } set { m_fixedValue = value; } }
    }
}
