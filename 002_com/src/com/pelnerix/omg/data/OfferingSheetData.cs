/*
 * Editable offering sheet made of an id, a completion reward and the list of offering ids it
 * contains.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{

[EditionName("OfferingSheet")]
public class OfferingSheetData
{
    private OfferingSheetId m_id;
    /// <summary>
    /// The completion reward defaults to a KamaRewardItemData constructed with (10, 10); the
    /// two-argument constructor replaces it with the argument as is.
    /// </summary>
    private AbstractRewardItemData m_completionReward = new KamaRewardItemData(10, 10);

    /// <summary>
    /// Offerings start as an empty list that neither constructor fills; entries are added through
    /// the list or by assigning a new list to the property.
    /// </summary>
    [EditionClass("OfferingSelectorGUI")]
    private List<OfferingId> m_offerings = new List<OfferingId>();

    public OfferingSheetData()
    {}

    public OfferingSheetData(OfferingSheetId id, AbstractRewardItemData completionReward)
    {
            m_id = id;
            m_completionReward = completionReward;
    }

    public OfferingSheetId Id
    {
        get { return m_id; }
        set { m_id = value; }
    }

    public AbstractRewardItemData CompletionReward
    {
        get { return m_completionReward; }
        set { m_completionReward = value; }
    }

    public List<OfferingId> Offerings
    {
        get { return m_offerings; }
        set { m_offerings = value; }
    }
}

}
