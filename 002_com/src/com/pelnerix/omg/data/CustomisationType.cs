/*
 * Four customisation kinds, Pedestal at zero through ChatEmote at three.
 */
namespace com.pelnerix.omg.data
{
	public enum CustomisationType : int
	{
		[EditionName("Pedestal")]
		Pedestal,

		[EditionName("Trophy")]
		Trophy,

		[EditionName("ChatDialog")]
		ChatDialog,

		[EditionName("ChatEmote")]
		ChatEmote,
	}
}
