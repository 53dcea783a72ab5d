/*
 * Card reward that holds an explicit list of trading card ids. The list starts empty rather than
 * null. The setter stores whatever reference it is given, including null, without copying it.
 */
using System.Collections.Generic;



namespace com.pelnerix.omg.data
{
    [EditionName("CardListRewardItem")]
    public class CardListRewardItemData : AbstractCardRewardItemData
    {
        [EditionClass("TradingCardSelectorGUI")]
        private List<TradingCardId> m_tradingCardIds = new List<TradingCardId>();

        public CardListRewardItemData()
        {

        }

        public List<TradingCardId> TradingCardIds
        {
            get { return m_tradingCardIds; }
            set { m_tradingCardIds = value; }
        }
    }
}
