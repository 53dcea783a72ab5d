/*
 * Reward offering details with no extra members, edited as TreasureOfferingDetails.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("TreasureOfferingDetails")]
    public class TreasureOfferingDetailsData : AbstractRewardOfferingDetailsData
    {
    }
}
