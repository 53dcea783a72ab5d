using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// One level of an evolutive card; the default constructor leaves the trading card id at its
    /// default value and the offerings list empty.
    /// </summary>
    [EditionName("EvolutiveCardLevel")]
    public class EvolutiveCardLevelData
    {
        // Level of the evolutionLevel
        private int m_level;
        // TradingCardId of the related AspectCard (fusion of options base and reward)
        [EditionClass("TradingCardSelectorGUI")]
        private TradingCardId m_relatedTradingCardId;
        // Effectively available offerings to validate an evolution step
        [EditionClass("OfferingSelectorGUI")]
        private List<OfferingId> m_offerings = new List<OfferingId>();

        #region Getters / Setters
        public EvolutiveCardLevelData() {}
        public EvolutiveCardLevelData(int level, TradingCardId relatedTradingCardId)
        {
            m_level = level;
            m_relatedTradingCardId = relatedTradingCardId;
        }

        public int Level { get { return m_level; } set { m_level = value; } }
        public TradingCardId RelatedTradingCardId { get { return m_relatedTradingCardId; } set { m_relatedTradingCardId = value; } }
        /// <summary>
        /// The setter replaces the whole list, so assigning null removes the empty default list.
        /// </summary>
        public List<OfferingId> Offerings { get { return m_offerings; } set { m_offerings = value; } }
        #endregion
    }
}
