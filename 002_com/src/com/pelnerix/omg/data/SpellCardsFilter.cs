/*
 * A trading card filter with two optional criteria, a spell type and a rarity, each nullable so
 * that it can be left unset.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("SpellCardsFilter")]
    public class SpellCardsFilter : TradingCardsFilter
    {
        private SpellType? m_spellType;

        private CardRarity? m_rarity;

        /// <summary>
        /// Without arguments both criteria are null. The second constructor stores whatever it
        /// receives, nulls included.
        /// </summary>
        public SpellCardsFilter()
        {
        }

        public SpellCardsFilter(SpellType? spellType, CardRarity? rarity)
        {
            m_spellType = spellType;
            m_rarity = rarity;
        }

        public SpellType? SpellType
        {
            get
            {
                return m_spellType;
            }
            set
            {
                m_spellType = value;
            }
        }

        public CardRarity? Rarity
        {
            get
            {
                return m_rarity;
            }
            set
            {
                m_rarity = value;
            }
        }
    }
}
