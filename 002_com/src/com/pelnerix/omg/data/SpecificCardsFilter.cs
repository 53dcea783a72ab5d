/*
 * A trading card filter that names one card by its TradingCardId. The EditionClass attribute on
 * the field ties it to TradingCardSelectorGUI.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("SpecificCardsFilter")]
    public class SpecificCardsFilter : TradingCardsFilter
    {
        [EditionClass("TradingCardSelectorGUI")]
        private TradingCardId m_tradingCardId;

        /// <summary>
        /// Without an argument the id keeps the struct's default value.
        /// </summary>
        public SpecificCardsFilter()
        {
        }

        public SpecificCardsFilter(TradingCardId tradingCardId)
        {
            m_tradingCardId = tradingCardId;
        }

        public TradingCardId TradingCardId
        {
            get
            {
                return m_tradingCardId;
            }
            set
            {
                m_tradingCardId = value;
            }
        }
    }
}
