/*
 * Target filter data holding one WoundsFilterEnum value as its only setting.
 */
namespace com.pelnerix.omg.data
{

[EditionName("WoundsFilter")]
public class WoundsFilterData : TargetFilterData
{
    private WoundsFilterEnum m_value;

    public WoundsFilterData()
    {}

    public WoundsFilterData(WoundsFilterEnum value)
    {
            m_value = value;
    }

    public WoundsFilterEnum Value
    {
        get { return m_value; }
        set { m_value = value; }
    }
}

}
