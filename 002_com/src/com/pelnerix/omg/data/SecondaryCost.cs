/*
 * Abstract base for secondary costs such as CardCost, with no members beyond a constructor.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("SecondaryCost")]
	public abstract class	SecondaryCost
	{
		public SecondaryCost()
		{
		}
	}
}
