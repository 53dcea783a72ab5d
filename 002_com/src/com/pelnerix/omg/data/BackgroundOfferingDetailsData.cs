/*
 * Offering details with no extra members, edited as BackgroundOfferingDetails.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("BackgroundOfferingDetails")]
    public class BackgroundOfferingDetailsData : OfferingDetailsData
    {
    }
}
