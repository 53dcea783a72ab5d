				
/*
 * Deck-building limits: the maximum number of decks, cards per deck, occurrences per card, and
 * limits on infinite cards and their versions, together with a list of card prices. The class only
 * holds these values. Nothing here checks that they are positive or consistent with each other.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("DeckConfig")]
	public class DeckConfigData
	{		
		private int m_maxDeck;
		private int m_maxCardPerDeck;
		/// <summary>
		/// Set only by the five-argument constructor or by the property; the parameterless
		/// constructor leaves it at its default.
		/// </summary>
		private CardOccurencesData m_maxCardOccurences;
		private int m_maxInfiniteCards;
		private int m_maxInfiniteCardVersions;
		/// <summary>
		/// Starts as an empty list and is not set by either constructor, so prices must be assigned
		/// through CardPrices.
		/// </summary>
		private System.Collections.Generic.List<CardPriceData> m_cardPrices = new System.Collections.Generic.List<CardPriceData>();

		/// <summary>
		/// Leaves every numeric limit at 0 and the price list empty.
		/// </summary>
		public DeckConfigData()
		{		
		}

		public DeckConfigData(int maxDeck, int maxCardPerDeck, CardOccurencesData maxCardOccurences, int maxInfiniteCards, int maxInfiniteCardVersions)
		{
			m_maxDeck = maxDeck;
			m_maxCardPerDeck = maxCardPerDeck;
			m_maxCardOccurences = maxCardOccurences;
			m_maxInfiniteCards = maxInfiniteCards;
			m_maxInfiniteCardVersions = maxInfiniteCardVersions;
		}

		public int MaxDeck
		{
			get { return m_maxDeck; }
			set { m_maxDeck = value; }
		}
		public int MaxCardPerDeck
		{
			get { return m_maxCardPerDeck; }
			set { m_maxCardPerDeck = value; }
		}
		public CardOccurencesData MaxCardOccurences
		{
			get { return m_maxCardOccurences; }
			set { m_maxCardOccurences = value; }
		}
		public int MaxInfiniteCards
		{
			get { return m_maxInfiniteCards; }
			set { m_maxInfiniteCards = value; }
		}
		public int MaxInfiniteCardVersions
		{
			get { return m_maxInfiniteCardVersions; }
			set { m_maxInfiniteCardVersions = value; }
		}
		public System.Collections.Generic.List<CardPriceData> CardPrices
		{
			get { return m_cardPrices; }
			set { m_cardPrices = value; }
		}
	}
}
