/*
 * Dynamic value defined by a team filter, a per-trap amount and a fixed amount; this class holds
 * only those settings.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("NumberOfTraps")]
    [Description("Number of Traps")]
    public class NumberOfTrapsValue : DynamicValue
    {
        private PlayerTarget m_teamFilter;

        private int m_valuePerTrap;
        private int m_fixedValue;

        public NumberOfTrapsValue()
        {
        }

        /// <summary>
        /// valuePerTrap and fixedValue are both int, so passing them in the wrong order still
        /// compiles. Without arguments, both are 0 and TeamFilter keeps its default.
        /// </summary>
        public NumberOfTrapsValue(PlayerTarget teamFilter, int valuePerTrap, int fixedValue)
        {
            m_teamFilter = teamFilter;
            m_valuePerTrap = valuePerTrap;
            m_fixedValue = fixedValue;
        }

        public PlayerTarget TeamFilter
        {
            get { return m_teamFilter; }
            set { m_teamFilter = value; }
        }

        public int ValuePerTrap
        {
            get { return m_valuePerTrap; }
            set { m_valuePerTrap = value; }
        }

        public int FixedValue
        {
            get { return m_fixedValue; }
            set { m_fixedValue = value; }
        }
    }
}
