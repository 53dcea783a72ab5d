/*
 * Target filter data that names a single SummonFamily to match.
 */
namespace com.pelnerix.omg.data
{

[EditionName("SpecificSummonFamilyFilter")]
public class SpecificSummonFamilyFilterData : TargetFilterData
{
    private SummonFamily m_family;

    /// <summary>
    /// Without an argument, Family stays at its type's default until edited.
    /// </summary>
    public SpecificSummonFamilyFilterData()
    {}

    public SpecificSummonFamilyFilterData(SummonFamily family)
    {
            m_family = family;
    }

    public SummonFamily Family
    {
        get { return m_family; }
        set { m_family = value; }
    }
}

}
