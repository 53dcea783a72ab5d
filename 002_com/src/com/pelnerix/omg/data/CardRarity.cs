/*
 * Five rarity tiers numbered upward, from Common at zero to Infinite at four.
 */
namespace com.pelnerix.omg.data
{
	public enum CardRarity
	{
		[EditionName("Common")]
		Common = 0,

		[EditionName("Silver")]
		Silver,

		[EditionName("Gold")]
		Gold,

		[EditionName("Krosmic")]
		Krosmic,

		[EditionName("Infinite")]
		Infinite,
	}
}
