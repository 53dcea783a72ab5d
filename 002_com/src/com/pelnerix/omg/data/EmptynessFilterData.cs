/*
 * Target filter data holding one EmptynessFilterEnum value as its only setting.
 */
namespace com.pelnerix.omg.data
{

[EditionName("EmptynessFilter")]
public class EmptynessFilterData : TargetFilterData
{
    private EmptynessFilterEnum m_value;

    /// <summary>
    /// Without an argument, Value stays at the enum's default member.
    /// </summary>
    public EmptynessFilterData()
    {}

    public EmptynessFilterData(EmptynessFilterEnum value)
    {
            m_value = value;
    }

    public EmptynessFilterEnum Value
    {
        get { return m_value; }
        set { m_value = value; }
    }
}

}
