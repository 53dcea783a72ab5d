/*
 * Target filter data that compares a target's card rarity to a fixed rarity, using a Comparator.
 */
namespace com.pelnerix.omg.data
{

[EditionName("RarityFilter")]
public class RarityFilterData : TargetFilterData
{
    private Comparator m_comparator;
    private CardRarity m_rarity;

    /// <summary>
    /// Both fields stay at their types' defaults when the object is built without arguments.
    /// </summary>
    public RarityFilterData()
    {}

    public RarityFilterData(Comparator comparator, CardRarity rarity)
    {
            m_comparator = comparator;
            m_rarity = rarity;
    }

    public Comparator Comparator
    {
        get { return m_comparator; }
        set { m_comparator = value; }
    }

    public CardRarity Rarity
    {
        get { return m_rarity; }
        set { m_rarity = value; }
    }
}

}
