
/*
 * Abstract base for summon filters such as SpecificSummonCardFilter and
 * RandomSummonCardFromFamilyFilter; it declares only a constructor.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("SummonCardFilter")]
	public abstract class	SummonCardFilter
	{
		public SummonCardFilter()
		{
		}
	}
}
