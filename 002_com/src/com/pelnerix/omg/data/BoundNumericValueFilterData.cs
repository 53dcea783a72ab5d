/*
 * Abstract base for target filters that bound a numeric quantity with two DynamicValue limits,
 * both inclusive by name.
 */
namespace com.pelnerix.omg.data
{

[EditionName("BoundNumericValueFilter")]
public abstract class BoundNumericValueFilterData : TargetFilterData
{
    /// <summary>
    /// Both bounds default to a constant 1, giving the range 1..1 until edited; the two-argument
    /// constructor stores whatever pair it receives.
    /// </summary>
    private DynamicValue m_minInclusive = new ConstIntegerValue(1);
    private DynamicValue m_maxInclusive = new ConstIntegerValue(1);

    public BoundNumericValueFilterData()
    {}

    public BoundNumericValueFilterData(DynamicValue minInclusive, DynamicValue maxInclusive)
    {
            m_minInclusive = minInclusive;
            m_maxInclusive = maxInclusive;
    }

    public DynamicValue MinInclusive
    {
        get { return m_minInclusive; }
        set { m_minInclusive = value; }
    }

    public DynamicValue MaxInclusive
    {
        get { return m_maxInclusive; }
        set { m_maxInclusive = value; }
    }
}

}
