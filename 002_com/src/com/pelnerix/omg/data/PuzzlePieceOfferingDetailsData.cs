/*
 * Offering details with no extra members, edited as PuzzlePieceOfferingDetails.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("PuzzlePieceOfferingDetails")]
    public class PuzzlePieceOfferingDetailsData : OfferingDetailsData
    {
    }
}
