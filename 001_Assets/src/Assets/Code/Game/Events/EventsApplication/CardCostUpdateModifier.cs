/*
 * Cost modifier that adds a signed value to the current cost and floors the result at zero.
 */
using com.pelnerix.omg.data;
using System;

namespace Assets.Code.Game.Events.EventsApplication
{
    internal class CardCostUpdateModifier : CardCostModifier
    {
        private readonly int m_value;

        public CardCostUpdateModifier(int id, CardsFilter filter, int value) : base(id, filter)
        {
            m_value = value;
        }

        public override int ApplyModification(int currentCost)
        {
            // For example, a cost of 2 with value -3 gives 0, and a cost of 3 with value 2 gives
            // 5.
            return Math.Max(0, m_value + currentCost);
        }

        public override bool StopsComputation() { return false;  }
    }
}
