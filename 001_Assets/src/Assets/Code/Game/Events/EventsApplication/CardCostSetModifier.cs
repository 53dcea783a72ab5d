/*
 * Cost modifier that replaces the current cost with a fixed value and ignores what earlier
 * modifiers produced; its immutable flag is reported through both StopsComputation and Immutable.
 */
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Events.EventsApplication
{
    internal class CardCostSetModifier : CardCostModifier
    {
        private readonly int m_value;
        private readonly bool m_immutable;

        public CardCostSetModifier(int id, CardsFilter filter, int value, bool immutable) : base(id, filter)
        {
            m_value = value;
            m_immutable = immutable;
        }

        public override int ApplyModification(int currentCost)
        {
            return m_value;
        }

        public override bool StopsComputation() { return m_immutable; }

        public bool Immutable { get { return m_immutable; } }
    }
}
