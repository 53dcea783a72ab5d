/*
 * Holds the normal and foil selling and buying prices for one card rarity as a plain mutable
 * record, filled either through the full constructor or through the property setters.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("CardPrice")]
    public class CardPriceData
    {
        private CardRarity m_rarity;
        private int m_normalSellingPrice;
        private int m_normalBuyingPrice;
        private int m_foilSellingPrice;
        private int m_foilBuyingPrice;

        /// <summary>
        /// Leaves every price at zero and the rarity at its enum default until the setters fill
        /// them in.
        /// </summary>
        public CardPriceData() { }
        /// <summary>
        /// Prices come in the order normal selling, normal buying, foil selling, foil buying, with
        /// no range check.
        /// </summary>
        public CardPriceData(CardRarity rarity, int normalSellingPrice, int normalBuyingPrice, int foilSellingPrice, int foilBuyingPrice)
        {
            this.m_rarity = rarity;
            this.m_normalSellingPrice = normalSellingPrice;
            this.m_normalBuyingPrice = normalBuyingPrice;
            this.m_foilSellingPrice = foilSellingPrice;
            this.m_foilBuyingPrice = foilBuyingPrice;
        }

        public CardRarity Rarity { get { return m_rarity; } set { m_rarity = value; } }
        public int NormalSellingPrice { get { return m_normalSellingPrice; } set { m_normalSellingPrice = value; } }
        public int NormalBuyingPrice { get { return m_normalBuyingPrice; } set { m_normalBuyingPrice = value; } }
        public int FoilSellingPrice { get { return m_foilSellingPrice; } set { m_foilSellingPrice = value; } }
        public int FoilBuyingPrice { get { return m_foilBuyingPrice; } set { m_foilBuyingPrice = value; } }
    }
}
