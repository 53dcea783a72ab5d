/*
 * A dynamic value carrying one flag, RelativeToTargetInstedOfOwner, edited as
 * NumberOfCardsToFillHand.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("NumberOfCardsToFillHand")]
    [Description("Number of cards needed to fill a player hand")]
    public class NumberOfCardsToFillHandValue : DynamicValue
    {
        private bool m_relativeToTargetInstedOfOwner;
        /// <summary>
        /// Leaves the flag at false, so only the second constructor or the setter can turn it on.
        /// </summary>
        public NumberOfCardsToFillHandValue() {}
        public NumberOfCardsToFillHandValue(bool relativeToTargetInstedOfOwner)
        {
            m_relativeToTargetInstedOfOwner = relativeToTargetInstedOfOwner;
        }

        public bool RelativeToTargetInstedOfOwner { get { return m_relativeToTargetInstedOfOwner; } set { m_relativeToTargetInstedOfOwner = value; } }
    }
}
