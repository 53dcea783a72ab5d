/*
 * Offering details subtype that adds no fields to OfferingDetailsData.
 */
namespace com.pelnerix.omg.data
{

[EditionName("EliacubeOfferingDetails")]
public class EliacubeOfferingDetailsData : OfferingDetailsData
{
    public EliacubeOfferingDetailsData()
    {}
}

}
