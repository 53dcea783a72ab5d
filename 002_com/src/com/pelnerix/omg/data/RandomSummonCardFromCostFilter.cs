/*
 * Summon card filter that picks by AP cost, given as a DynamicValue, with an option to leave out
 * the caster.
 */
namespace com.pelnerix.omg.data
{

[EditionName("RandomSummonCardFromCostFilter")]
public class RandomSummonCardFromCostFilter : SummonCardFilter
{
    /// <summary>
    /// The cost defaults to a constant 1 and the caster is excluded by default; the two-argument
    /// constructor replaces both values.
    /// </summary>
    private DynamicValue m_apCost = new ConstIntegerValue(1);
    private bool m_excludeCaster = true;

    public RandomSummonCardFromCostFilter()
    {}

    public RandomSummonCardFromCostFilter(DynamicValue apCost, bool excludeCaster)
    {
            m_apCost = apCost;
            m_excludeCaster = excludeCaster;
    }

    public DynamicValue ApCost
    {
        get { return m_apCost; }
        set { m_apCost = value; }
    }

    public bool ExcludeCaster
    {
        get { return m_excludeCaster; }
        set { m_excludeCaster = value; }
    }
}

}
