/*
 * Card data for a spell: it adds a spell type, and CardType always returns Spell whatever spell
 * type is stored.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("SpellCard")]
    public class SpellCardData : CardData
    {
        /// <summary>
        /// Order(21) is metadata attached to this field, and nothing in this class reads it.
        /// </summary>
        [Order(21)]
        private SpellType m_spellType;

        public SpellCardData()
        {
        }

        public SpellCardData(SpellType spellType)
        {
            m_spellType = spellType;
        }

        public override CardType CardType
        {
            get
            {
                return omg.data.CardType.Spell;
            }
        }

        public SpellType SpellType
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
    }
}
