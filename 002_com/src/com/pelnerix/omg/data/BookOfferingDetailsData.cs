/*
 * Offering details with no extra members, edited as BookOfferingDetails.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("BookOfferingDetails")]
    public class BookOfferingDetailsData : OfferingDetailsData
    {
    }
}
