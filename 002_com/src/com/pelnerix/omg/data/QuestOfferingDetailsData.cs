/*
 * Offering details subtype that adds no fields to its reward-offering base class.
 */
namespace com.pelnerix.omg.data
{

[EditionName("QuestOfferingDetails")]
public class QuestOfferingDetailsData : AbstractRewardOfferingDetailsData
{
    public QuestOfferingDetailsData()
    {}
}

}
