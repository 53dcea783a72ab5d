/*
 * An abstract base with no members for the offering details types, edited as OfferingDetails.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("OfferingDetails")]
    public abstract class OfferingDetailsData
    {
    }
}
