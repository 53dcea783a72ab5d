/*
 * Twelve slots from zero: Pedestal, Trophy, then Chat0 to Chat5 at 2 to 7 and Emote0 to Emote3 at
 * 8 to 11.
 */
namespace com.pelnerix.omg.data
{
	public enum CustomisationSlotType : int
	{
		[EditionName("Pedestal")]
		Pedestal,

		[EditionName("Trophy")]
		Trophy,

		[EditionName("Chat0")]
		Chat0,

		[EditionName("Chat1")]
		Chat1,

		[EditionName("Chat2")]
		Chat2,

		[EditionName("Chat3")]
		Chat3,

		[EditionName("Chat4")]
		Chat4,

		[EditionName("Chat5")]
		Chat5,

		[EditionName("Emote0")]
		Emote0,

		[EditionName("Emote1")]
		Emote1,

		[EditionName("Emote2")]
		Emote2,

		[EditionName("Emote3")]
		Emote3,
	}
}
