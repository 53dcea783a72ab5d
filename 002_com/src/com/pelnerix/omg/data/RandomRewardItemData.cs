/*
 * Describes a reward item made of a quantity and a pool of other reward items. It only stores
 * them, and its attribute names it RandomRewardItem for editing.
 */
using System.Collections.Generic;


namespace com.pelnerix.omg.data
{
    [EditionName("RandomRewardItem")]
    public class RandomRewardItemData : AbstractRewardItemData
    {
        /// <summary>
        /// The quantity starts at one unless the second constructor passes another value. The pool
        /// starts as an empty list under both constructors and becomes null only if the setter
        /// assigns null.
        /// </summary>
        private int m_quantity = 1;

        private List<AbstractRewardItemData> m_availableItems = new List<AbstractRewardItemData>();

        public RandomRewardItemData()
        {
        }

        public RandomRewardItemData(int quantity)
        {
            m_quantity = quantity;
        }

        public int Quantity
        {
            get
            {
                return m_quantity;
            }
            set
            {
                m_quantity = value;
            }
        }

        public List<AbstractRewardItemData> AvailableItems
        {
            get
            {
                return m_availableItems;
            }
            set
            {
                m_availableItems = value;
            }
        }
    }
}
