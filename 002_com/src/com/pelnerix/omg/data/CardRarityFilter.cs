/*
 * A trading card filter holding a list of card rarities, edited as CardRarityFilter.
 */
using System.Collections.Generic;
using Pelnerix.OMG.Core;

namespace com.pelnerix.omg.data
{
    [EditionName("CardRarityFilter")]
    public class CardRarityFilter : TradingCardsFilter
    {
        /// <summary>
        /// Starts as an empty list, and the setter replaces the whole list.
        /// </summary>
        private List<CardRarity> m_rarity = new List<CardRarity>();

        public List<CardRarity> Rarity { get { return m_rarity; } set { m_rarity = value; } }
    }
}
