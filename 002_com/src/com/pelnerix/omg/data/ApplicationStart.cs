/*
 * Two start points, WhenPlayed at zero and WhenEnteringHand at one.
 */
namespace com.pelnerix.omg.data
{
	public enum ApplicationStart
	{
		[EditionName("WhenPlayed")]
		WhenPlayed = 0,

		[EditionName("WhenEnteringHand")]
		WhenEnteringHand,
	}
}
