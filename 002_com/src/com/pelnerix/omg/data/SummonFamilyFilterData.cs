/*
 * Target filter data holding one SummonFamilyFilterEnum value as its only setting.
 */
namespace com.pelnerix.omg.data
{

[EditionName("SummonFamilyFilter")]
public class SummonFamilyFilterData : TargetFilterData
{
    private SummonFamilyFilterEnum m_value;

    public SummonFamilyFilterData()
    {}

    public SummonFamilyFilterData(SummonFamilyFilterEnum value)
    {
            m_value = value;
    }

    public SummonFamilyFilterEnum Value
    {
        get { return m_value; }
        set { m_value = value; }
    }
}

}
