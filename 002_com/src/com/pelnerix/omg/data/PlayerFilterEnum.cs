/*
 * Six player filters with explicit values 0 to 5, each named filter paired with its negation or
 * opponent form.
 */
namespace com.pelnerix.omg.data
{
	public enum PlayerFilterEnum
	{
		[EditionName("Current")]
		Current = 0,
		
		[EditionName("NotCurrent")]
		NotCurrent = 1,
		
		[EditionName("Owner")]
		Owner = 2,
		
		[EditionName("NotOwner")]
		NotOwner = 3,

		[EditionName("TriggererOwner")]
		TriggererOwner = 4,

		[EditionName("TriggererOwnerOpponent")]
		TriggererOwnerOpponent = 5,
	}
}
