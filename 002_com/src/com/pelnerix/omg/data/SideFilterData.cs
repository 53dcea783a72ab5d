/*
 * Target filter data holding one SideFilterEnum value as its only setting.
 */
namespace com.pelnerix.omg.data
{

[EditionName("SideFilter")]
public class SideFilterData : TargetFilterData
{
    private SideFilterEnum m_value;

    public SideFilterData()
    {}

    public SideFilterData(SideFilterEnum value)
    {
            m_value = value;
    }

    public SideFilterEnum Value
    {
        get { return m_value; }
        set { m_value = value; }
    }
}

}
