/*
 * A secondary cost type with no members, edited as AllAPConsumption.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("AllAPConsumption")]
    public class AllAPConsumption : SecondaryCost
    {
    }
}
