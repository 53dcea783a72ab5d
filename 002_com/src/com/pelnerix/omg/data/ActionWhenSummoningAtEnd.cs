/*
 * Four end-of-summoning outcomes, each tagged with an EditionName that matches its member name.
 */
namespace com.pelnerix.omg.data
{
	public enum ActionWhenSummoningAtEnd
	{
		[EditionName("None")]
		None,

		[EditionName("ReturnsToHand")]
		ReturnsToHand,

		[EditionName("ShuffledInDeckThenDraw")]
		ShuffledInDeckThenDraw,

		[EditionName("ShuffledInDeck")]
		ShuffledInDeck,
	}
}
