/*
 * Three values: Empty at zero, NonEmpty at one, EmptyAndWithoutAoe at two.
 */
namespace com.pelnerix.omg.data
{
	public enum EmptynessFilterEnum
	{
		[EditionName("Empty")]
		Empty = 0,

		[EditionName("NonEmpty")]
		NonEmpty,

		[EditionName("EmptyAndWithoutAoe")]
		EmptyAndWithoutAoe,
	}
}
