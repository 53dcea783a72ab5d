/*
 * Target filter data that names one summon card, by its CardDataId, to match.
 */
namespace com.pelnerix.omg.data
{

[EditionName("SpecificSummonFilter")]
public class SpecificSummonFilterData : TargetFilterData
{
    /// <summary>
    /// The EditionClass attribute names the selector GUI used to pick this card id when editing.
    /// </summary>
    [EditionClass("SummonCardSelectorGUI")]
    private CardDataId m_summonCardId;

    public SpecificSummonFilterData()
    {}

    public SpecificSummonFilterData(CardDataId summonCardId)
    {
            m_summonCardId = summonCardId;
    }

    public CardDataId SummonCardId
    {
        get { return m_summonCardId; }
        set { m_summonCardId = value; }
    }
}

}
