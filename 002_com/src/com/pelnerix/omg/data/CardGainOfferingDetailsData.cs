/*
 * Offering details that name one trading card; the editor picks the card through the
 * TradingCardSelectorGUI edition class.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("CardGainOfferingDetails")]
    public class CardGainOfferingDetailsData : OfferingDetailsData
    {
        // Trading card gained with this offering
        [EditionClass("TradingCardSelectorGUI")]
        private TradingCardId m_tradingCardId;

        #region Getters / Setters
        /// <summary>
        /// Leaves m_tradingCardId at TradingCardId's default value until the property is set.
        /// </summary>
        public CardGainOfferingDetailsData() {}
        public CardGainOfferingDetailsData(TradingCardId tradingCardId)
        {
            m_tradingCardId = tradingCardId;
        }

        public TradingCardId TradingCardId { get { return m_tradingCardId; } set { m_tradingCardId = value; } }
        #endregion
    }
}
