/*
 * Holds the settings of a dynamic value tied to a number of cards: an amount per card, a fixed
 * amount, a location to look in and a card filter. The class only stores them and evaluates
 * nothing. Its attributes give it the edit name NumberOfCards and a description.
 */
using System.ComponentModel;


namespace com.pelnerix.omg.data
{
    [EditionName("NumberOfCards")]
    [Description("Number of deck cards")]
    public class NumberOfCardsValue : DynamicValue
    {
        private int m_valuePerCard;

        private int m_fixedValue;

        /// <summary>
        /// Without arguments the value starts with OwnHand as the origin and an AllCardsFilter,
        /// while both amounts start at zero.
        /// </summary>
        private CardLocation m_originFilter = CardLocation.OwnHand;

        private CardsFilter m_cardFilter = new AllCardsFilter();

        public NumberOfCardsValue()
        {
        }

        /// <summary>
        /// The filter is stored as passed, so a null argument replaces the AllCardsFilter default
        /// with null.
        /// </summary>
        public NumberOfCardsValue(int valuePerCard, int fixedValue, CardLocation originFilter, CardsFilter cardFilter)
        {
            m_valuePerCard = valuePerCard;
            m_fixedValue = fixedValue;
            m_originFilter = originFilter;
            m_cardFilter = cardFilter;
        }

        public int ValuePerCard
        {
            get
            {
                return m_valuePerCard;
            }
            set
            {
                m_valuePerCard = value;
            }
        }

        public int FixedValue
        {
            get
            {
                return m_fixedValue;
            }
            set
            {
                m_fixedValue = value;
            }
        }

        public CardLocation OriginFilter
        {
            get
            {
                return m_originFilter;
            }
            set
            {
                m_originFilter = value;
            }
        }

        public CardsFilter CardFilter
        {
            get
            {
                return m_cardFilter;
            }
            set
            {
                m_cardFilter = value;
            }
        }
    }
}
