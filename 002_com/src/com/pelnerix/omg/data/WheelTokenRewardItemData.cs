/*
 * Reward item that grants wheel tokens, with a quantity bounded by a minimum and a maximum.
 */
namespace com.pelnerix.omg.data
{

[EditionName("WheelTokenRewardItem")]
public class WheelTokenRewardItemData : AbstractRewardItemData
{
    /// <summary>
    /// Both quantities default to 1; the two-argument constructor stores the pair as given, without
    /// comparing the minimum to the maximum.
    /// </summary>
    private int m_minQuantity = 1;
    private int m_maxQuantity = 1;

    public WheelTokenRewardItemData()
    {}

    public WheelTokenRewardItemData(int minQuantity, int maxQuantity)
    {
            m_minQuantity = minQuantity;
            m_maxQuantity = maxQuantity;
    }

    public int MinQuantity
    {
        get { return m_minQuantity; }
        set { m_minQuantity = value; }
    }

    public int MaxQuantity
    {
        get { return m_maxQuantity; }
        set { m_maxQuantity = value; }
    }
}

}
