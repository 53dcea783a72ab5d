/*
 * Eight kinds from zero; Fake is zero, so an unset value reads as Fake, and Player is seven.
 */
namespace com.pelnerix.omg.data
{
	public enum DofusType
	{
		[EditionName("Fake")]
		Fake,

		[EditionName("Ebony")]
		Ebony,

		[EditionName("Emerald")]
		Emerald,

		[EditionName("Ivory")]
		Ivory,

		[EditionName("Ochre")]
		Ochre,

		[EditionName("CardinalRed")]
		CardinalRed,

		[EditionName("Turquoise")]
		Turquoise,

		[EditionName("Player")]
		Player,
	}
}
