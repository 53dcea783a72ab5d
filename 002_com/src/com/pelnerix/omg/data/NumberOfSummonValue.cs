/*
 * Holds the settings of a dynamic value tied to a number of summons: a family filter, a team
 * filter, an amount per summon, a fixed amount and a wounded-only flag. It stores them without
 * evaluating anything, and its attributes name it NumberOfSummon for editing.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("NumberOfSummon")]
    [Description("Number of Summons")]
    public class NumberOfSummonValue : DynamicValue
    {
        private SummonFamily m_familyFilter;

        private PlayerTarget m_teamFilter;

        private int m_valuePerSummon;

        private int m_fixedValue;

        private bool m_woundedOnly;

        /// <summary>
        /// Every field keeps its default here: both amounts are zero, WoundedOnly is false and both
        /// filters hold their type's default value.
        /// </summary>
        public NumberOfSummonValue()
        {
        }

        /// <summary>
        /// Arguments are stored exactly as given with no range check, so a negative or zero amount
        /// is kept as is.
        /// </summary>
        public NumberOfSummonValue(SummonFamily familyFilter, PlayerTarget teamFilter, int valuePerSummon, int fixedValue, bool woundedOnly)
        {
            m_familyFilter = familyFilter;
            m_teamFilter = teamFilter;
            m_valuePerSummon = valuePerSummon;
            m_fixedValue = fixedValue;
            m_woundedOnly = woundedOnly;
        }

        public SummonFamily FamilyFilter
        {
            get
            {
                return m_familyFilter;
            }
            set
            {
                m_familyFilter = value;
            }
        }

        public PlayerTarget TeamFilter
        {
            get
            {
                return m_teamFilter;
            }
            set
            {
                m_teamFilter = value;
            }
        }

        public int ValuePerSummon
        {
            get
            {
                return m_valuePerSummon;
            }
            set
            {
                m_valuePerSummon = value;
            }
        }

        public int FixedValue
        {
            get
            {
                return m_fixedValue;
            }
            set
            {
                m_fixedValue = value;
            }
        }

        public bool WoundedOnly
        {
            get
            {
                return m_woundedOnly;
            }
            set
            {
                m_woundedOnly = value;
            }
        }
    }
}
