/*
 * Six comparison operators numbered from zero, so an unset Comparator reads as Equals.
 */
namespace com.pelnerix.omg.data
{
	public enum Comparator
	{
		[EditionName("Equals")]
		Equals = 0,

		[EditionName("LowerThan")]
		LowerThan,

		[EditionName("GreaterThan")]
		GreaterThan,

		[EditionName("NotEquals")]
		NotEquals,

		[EditionName("LowerEqualsThan")]
		LowerEqualsThan,

		[EditionName("GreaterEqualsThan")]
		GreaterEqualsThan,
	}
}
