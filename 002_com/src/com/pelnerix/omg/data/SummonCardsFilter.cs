/*
 * A trading card filter with one optional criterion, a summon family. The family is nullable and
 * starts as null when no argument is given.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("SummonCardsFilter")]
    public class SummonCardsFilter : TradingCardsFilter
    {
        private SummonFamily? m_summonFamily;

        public SummonCardsFilter()
        {
        }

        public SummonCardsFilter(SummonFamily? summonFamily)
        {
            m_summonFamily = summonFamily;
        }

        public SummonFamily? SummonFamily
        {
            get
            {
                return m_summonFamily;
            }
            set
            {
                m_summonFamily = value;
            }
        }
    }
}
