/*
 * Places a card can be, seen from one player: own or opponent hand, pile and graveyard, plus five
 * other places; Nowhere is zero, so an unset value reads as Nowhere.
 */
namespace com.pelnerix.omg.data
{
	public enum CardLocation
	{
		[EditionName("Nowhere")]
		Nowhere = 0,

		[EditionName("OwnHand")]
		OwnHand,

		[EditionName("OwnPile")]
		OwnPile,

		[EditionName("OwnGraveyard")]
		OwnGraveyard,

		[EditionName("OpponentHand")]
		OpponentHand,

		[EditionName("OpponentPile")]
		OpponentPile,

		[EditionName("OpponentGraveyard")]
		OpponentGraveyard,

		[EditionName("Playground")]
		Playground,

		[EditionName("TemporaryHand")]
		TemporaryHand,

		[EditionName("DeckPreview")]
		DeckPreview,

		[EditionName("DiscardSent")]
		DiscardSent,

		[EditionName("Banned")]
		Banned
	}
}
