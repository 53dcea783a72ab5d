/*
 * Five ways to count AP, from Remaining at zero to Missing at four.
 */
namespace com.pelnerix.omg.data
{
	public enum NumberOfAPQuantity
	{
		[EditionName("Remaining")]
		Remaining = 0,

		[EditionName("Used")]
		Used,

		[EditionName("Max")]
		Max,

		[EditionName("Lost")]
		Lost,

		[EditionName("Missing")]
		Missing,
	}
}
