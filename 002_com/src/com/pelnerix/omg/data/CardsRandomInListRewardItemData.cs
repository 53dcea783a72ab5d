/*
 * Card reward that holds a quantity and a list of trading card ids.
 */
using System.Collections.Generic;



namespace com.pelnerix.omg.data
{
    [EditionName("CardsRandomInListRewardItem")]
    public class CardsRandomInListRewardItemData : AbstractCardRewardItemData
    {
        /// <summary>
        /// The parameterless constructor leaves this at 1. The other constructor stores its
        /// argument as given, with no check of its sign or against the list's length.
        /// </summary>
        private int m_quantity = 1;

        [EditionClass("TradingCardSelectorGUI")]
        private List<TradingCardId> m_tradingCardIds = new List<TradingCardId>();

        public CardsRandomInListRewardItemData()
        {

        }

        /// <summary>
        /// This constructor only sets the quantity; the id list still starts empty.
        /// </summary>
        public CardsRandomInListRewardItemData(int quantity)
        {
            m_quantity = quantity;
        }

        public int Quantity
        {
            get { return m_quantity; }
            set { m_quantity = value; }
        }

        public List<TradingCardId> TradingCardIds
        {
            get { return m_tradingCardIds; }
            set { m_tradingCardIds = value; }
        }
    }
}
