				
/*
 * Definition of a preset deck: its id, name and god, whether it can be selected, whether the deck
 * is unlocked, and the trading card ids it contains.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("DeckPreset")]
	public class DeckPresetData
	{		
		private DeckPresetId m_id;
		private string m_name;
		private God m_god;
		private bool m_selectable;
		private bool m_unlockedDeck;
		/// <summary>
		/// Starts empty and is not filled by either constructor. Being a List, it keeps repeated
		/// ids as separate entries.
		/// </summary>
		private System.Collections.Generic.List<TradingCardId> m_tradingCardIds = new System.Collections.Generic.List<TradingCardId>();

		/// <summary>
		/// Leaves Name null and both flags false.
		/// </summary>
		public DeckPresetData()
		{		
		}

		public DeckPresetData(DeckPresetId id, string name, God god, bool selectable, bool unlockedDeck)
		{
			m_id = id;
			m_name = name;
			m_god = god;
			m_selectable = selectable;
			m_unlockedDeck = unlockedDeck;
		}

		public DeckPresetId Id
		{
			get { return m_id; }
			set { m_id = value; }
		}
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}
		public God God
		{
			get { return m_god; }
			set { m_god = value; }
		}
		public bool Selectable
		{
			get { return m_selectable; }
			set { m_selectable = value; }
		}
		public bool UnlockedDeck
		{
			get { return m_unlockedDeck; }
			set { m_unlockedDeck = value; }
		}
		public System.Collections.Generic.List<TradingCardId> TradingCardIds
		{
			get { return m_tradingCardIds; }
			set { m_tradingCardIds = value; }
		}
	}
}
