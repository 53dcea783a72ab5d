/*
 * Two filter values, Revealed at zero and NotRevealed at one.
 */
namespace com.pelnerix.omg.data
{
	public enum DofusRevelationFilterEnum
	{
		[EditionName("Revealed")]
		Revealed = 0,

		[EditionName("NotRevealed")]
		NotRevealed,
	}
}
