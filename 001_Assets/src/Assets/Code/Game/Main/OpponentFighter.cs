/*
 * A fighter for the other side, which can be built from a card count alone when its deck is empty
 * and can create card instances from bare ids.
 */
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
	public class OpponentFighter : Fighter
	{
		public OpponentFighter(string nickname, God god, Stats stats, int index, Customisation customization, DeckInstance deck)
			: base(nickname, god, stats, index, customization, deck)
		{
		}

		public OpponentFighter(string nickname, God god, Stats stats, int index, Customisation customization, int pDeckCardCount)
			: base(nickname, god, stats, index, customization, DeckInstance.Empty)
		{
			// The count from the caller replaces the value the base constructor took from
			// DeckInstance.Empty.
			deckCardCount = pDeckCardCount;
		}

		public CardInstance GetUnknownCardInstance(CardInstanceId id)
		{
			// Uses the god-matching asset chosen in the base constructor.
			return new CardInstance(id, m_fakeCardAsset);
		}
	}
}
