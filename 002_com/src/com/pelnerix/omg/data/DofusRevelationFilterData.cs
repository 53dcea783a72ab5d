/*
 * Target filter data holding one DofusRevelationFilterEnum value as its only setting.
 */
namespace com.pelnerix.omg.data
{

[EditionName("DofusRevelationFilter")]
public class DofusRevelationFilterData : TargetFilterData
{
    private DofusRevelationFilterEnum m_value;

    /// <summary>
    /// Without an argument, Value stays at the enum's default member until edited.
    /// </summary>
    public DofusRevelationFilterData()
    {}

    public DofusRevelationFilterData(DofusRevelationFilterEnum value)
    {
            m_value = value;
    }

    public DofusRevelationFilterEnum Value
    {
        get { return m_value; }
        set { m_value = value; }
    }
}

}
