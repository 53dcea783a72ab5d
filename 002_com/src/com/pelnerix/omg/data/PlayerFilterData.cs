/*
 * Target filter data holding one PlayerFilterEnum value as its only setting.
 */
namespace com.pelnerix.omg.data
{

[EditionName("PlayerFilter")]
public class PlayerFilterData : TargetFilterData
{
    private PlayerFilterEnum m_value;

    public PlayerFilterData()
    {}

    public PlayerFilterData(PlayerFilterEnum value)
    {
            m_value = value;
    }

    public PlayerFilterEnum Value
    {
        get { return m_value; }
        set { m_value = value; }
    }
}

}
