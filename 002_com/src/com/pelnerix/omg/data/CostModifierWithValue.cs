/*
 * Abstract cost modifier that gives its subclasses a DynamicValue amount.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("CostModifierWith")]
    public abstract class CostModifierWithValue: CostModifier
    {
        /// <summary>
        /// Parameterless construction gets a constant 1, so the value is null only if null is
        /// passed in or assigned.
        /// </summary>
        private DynamicValue m_value = new ConstIntegerValue(1);
        
        public CostModifierWithValue()
            : base()
        {
        }

        public CostModifierWithValue(DynamicValue value)
            : base()
        {
            m_value = value;
        }

        public DynamicValue Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }
}
