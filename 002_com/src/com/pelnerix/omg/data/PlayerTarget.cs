/*
 * Own, Opponent or Both, with explicit values 0, 1 and 2.
 */
namespace com.pelnerix.omg.data
{
	public enum PlayerTarget
	{
		[EditionName("Own")]
		Own = 0,

		[EditionName("Opponent")]
		Opponent = 1,

		[EditionName("Both")]
		Both = 2,
	}
}
